using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using Newtonsoft.Json;
using Polly;
using Xamarin.Forms;
using ElnoNix.Portable;
using System.Text.RegularExpressions;
using System.Net;
using Akavache;
using Plugin.Connectivity;

namespace DrataLix.Core.Services {
    /// <summary>
    /// Holds the sign-in flag, the user name, the coupon list and the customer details in memory.
    /// One instance is shared through Instance.
    /// </summary>
    public class AccountService : BaseService
    {
        private bool IsLoggedIn = false; //used for webview login logic

        private string UserName; //usename login to website
        List<Coupon2> couponList = new List<Coupon2>();
        CustomerInfo customerInfo = new CustomerInfo();

        static AccountService instance;
        public static AccountService Instance => instance ?? (instance = new AccountService());

        private User KeyStoreUser;

        

        public bool getIsLoggedIn() { return IsLoggedIn; }
        public string getUserName() { return UserName; }
        /// <summary>
        /// This is the live list. A refresh clears it and then replaces it with the response list.
        /// A caller holding the old reference sees it emptied, not refilled.
        /// </summary>
        public List<Coupon2> getCouponList() { return couponList; }
        public CustomerInfo getCustomerInfo() { return customerInfo; }


        /// <summary>
        /// The cookie host is the web domain over http. LoginToWebSite reads cookies back using
        /// this scheme and host.
        /// </summary>
        private AccountService() : base(true)
        {
            string schemeAndDomain = "http://" + Constants.WebDomain;
            CookieStoreUri = new System.Uri(schemeAndDomain);
        }

        // good signing out method
        // CLEARS user if clearUser = true
        // all cookies are cleared
        // global messages are sent: 
        //           Constants.AccountSignedOutEvent
        //           Constants.AccountRefreshedEvent
        //           Constants.CouponsRefreshed
        // removes all coupons and updates webview to clear litings
        // clears all login logic
        // clears save log in username
        // updates coupon nav
        public async Task<bool> SignOutAccountAsync(bool clearUser = false)
        {

            var cookieService = DependencyService.Get<ICookieService>();

            // Server log-off runs first, while the session cookies still exist locally.
            await GetLogOffAsync(Constants.LogOffUrl);  //should be the website and set the root domain.com

            cookieService.DeleteAllCookies();

            // DeleteAllCookies also removed the header-suppression cookie, so it is set again
            // here.
            setMobileHeaderCookie();

            // The saved username survives only when RememberUserCredentials is set. The first name
            // is cleared either way just below.
            if (!Settings.RememberUserCredentials) //if action says to not remain logged into coupon
            {
                Settings.Username = null;
                Constants.userFirstName = null;
            }

            UserName = null;
            Constants.userFirstName = null;
            // Only entries typed "Store Coupon" remain, so store coupons stay listed after
            // sign-out.
            removeNonStoreCoupons();
            customerInfo = new CustomerInfo();
            IsLoggedIn = false;

            MessagingCenter.Send<object>(this, Constants.AccountSignedOutEvent);
            MessagingCenter.Send<object>(this, Constants.AccountRefreshedEvent);
            MessagingCenter.Send<object>(this, Constants.CouponsRefreshed);


            // Stored credentials are deleted only when clearUser is true and a keystore user is
            // known. A failed delete is ignored and KeyStoreUser stays set.
            if (KeyStoreUser != null & clearUser)
            {
                try
                {
                    await SecureStorageService.Instance.DeleteUserAsync(KeyStoreUser);
                    KeyStoreUser = null;
                }
                catch {/*do nothing*/}
            }
            return true;
        }


        // auto signs out user
        // CLEARS user if clearUser = true
        // all cookies are cleared
        // global messages are sent: 
        //           Constants.AccountSignedOutEvent
        //           Constants.AccountRefreshedEvent
        // removes all coupons and updates webview to clear litings
        // clears all login logic
        // clears save log in username
        // updates coupon nav
        public async Task<bool> AutoSignOutAccountAsync(bool clearUser = false)
        {

            // Same steps as SignOutAccountAsync, except that CouponsRefreshed is not sent.
            var cookieService = DependencyService.Get<ICookieService>();

            await GetLogOffAsync(Constants.LogOffUrl);  //should be the website and set the domain.com

            cookieService.DeleteAllCookies();

            setMobileHeaderCookie();

            if (!Settings.RememberUserCredentials) //if action says to not remain logged into coupon
            {
                Settings.Username = null;
                Constants.userFirstName = null;
            }

            UserName = null;
            Constants.userFirstName = null;
            removeNonStoreCoupons();
            customerInfo = new CustomerInfo();
            IsLoggedIn = false;

            MessagingCenter.Send<object>(this, Constants.AccountSignedOutEvent);
            MessagingCenter.Send<object>(this, Constants.AccountRefreshedEvent);


            if (KeyStoreUser != null & clearUser)
            {
                try
                {
                    await SecureStorageService.Instance.DeleteUserAsync(KeyStoreUser);
                    KeyStoreUser = null;
                }
                catch {/*do nothing*/}
            }
            return true;
        }


        /// <summary>
        /// Whole-string match, ignoring case and surrounding whitespace. " SUCCESS " matches;
        /// "success!" does not.
        /// </summary>
        private static Regex regExSuccess = new Regex("^\\s*success\\s*$", RegexOptions.IgnoreCase);
        /// <summary>
        /// \s+ allows any run of whitespace between the words, so "store   coupon" matches.
        /// </summary>
        private static Regex regExStoreCoupon = new Regex("^\\s*Store\\s+Coupon\\s*$", RegexOptions.IgnoreCase);

        //This is not signing out. It is just not displaying my account coupons that were brought from webservice call.
        private void removeNonStoreCoupons()
        {
            // Walks backwards so RemoveAt never shifts an entry that has not been checked yet.
            for (int i = couponList.Count - 1; i >= 0; i--) {
                if (!regExStoreCoupon.IsMatch(couponList[i].CouponType))
                {
                    couponList.RemoveAt(i);
                }
            }
        }

        //used to get the store coupons offline
        public async Task<bool> getStoreCouponsHttp(bool isFromFailedLogin = false)
        {
            // The request carries no username or password.
            AuthCouponRequest postData = new AuthCouponRequest
            {
                LoginNGetCouponReq = new LoginNGetCouponReq()
            };
            AuthCouponResponse result = null;
            try
            {
                result = await PostAsync<AuthCouponResponse, AuthCouponRequest>(Constants.LoginEndpoint, postData, false);
                // The list is cleared only after the call returns. If the call throws, the
                // previous coupons stay. A response without a coupon list leaves the list empty
                // but still returns true.
                couponList.Clear();
                if (result != null && result.LoginNGetCouponResp != null)
                {
                    if(result.LoginNGetCouponResp.CouponList!=null)
                        couponList = result.LoginNGetCouponResp.CouponList;
                    return true;
                }
                return false;
            }
            catch (NoConnectivityException nce)
            {
                // When called after a failed login, errors are silent and only false is returned.
                if (!isFromFailedLogin)
                {
                    MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Connection Error", "Device is not connected to the Internet.", "OK"));
                }
            }
            catch (Exception ex)
            {
                if (!isFromFailedLogin)
                {
                    MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Coupon Error", "Cannot load current coupons.", "OK"));
                }
            }
            return false;
        }


        // good web based login method
        // sets username and password for login
        // sets username for auth login
        // all cookies are cleared
        public async Task<bool> LoginToWebSite(string username, string password)
        {
            // Empty username or password returns false with no alert. Only the username is
            // trimmed.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                return false;
            username = username.Trim();
            try
            {
                // After clearing, the cookies still held for the cookie host are read back and
                // handed to addCookies before posting.
                clearAllCookies();
                var cookieService = DependencyService.Get<ICookieService>();
                string currentCookies = cookieService.GetCookieNameAndValues(CookieStoreUri.Scheme + "://" + CookieStoreUri.Host);
                addCookies(currentCookies);

                // The fixed, already-encoded redirect value fills the first slot. Username and
                // password are URL-encoded so an "&" or "=" in them cannot split the form body.
                string postData = string.Format(Constants.WebsiteLoginPostDataFormattedString,
                                            "%252fMyAccountDisplayView%25253flangId%25253d-1%252526storeId%25253d10001%252526catalogId%25253d10051%252526page%25253daccount",
                                            WebUtility.UrlEncode(username),
                                            WebUtility.UrlEncode(password));
                bool result = await PostFormData(Constants.WebsiteLoginEndpoint, postData);
                // Re-set after the post whatever the result.
                setMobileHeaderCookie();


                if (result)
                {
                    // The first name copied next comes from whatever customerInfo the last coupon
                    // login left, not from this post.
                    await setUserDetails(username,password);
                    Constants.userFirstName=customerInfo.FirstName;
                    MessagingCenter.Send<object, AccountLoginEventArgs>(this, Constants.AccountWebsiteLoginSuccessEvent, new AccountLoginEventArgs(username, password));



                    // need to run login again after login so you get new coupons.
                    LoginToAccountAsync(username, password, false);


                    return true;
                }
                else
                {
                    MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Login Failed", "Login has failed. Please update credentials.", "OK"));
                    return false;
                }
            }
            catch (NoConnectivityException nce)
            {
                MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Connection Error", "Device is not connected to the Internet.", "OK"));
            }
            catch (Exception ex)
            {
                MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Connection Error", "There has been an error during login.", "OK"));
            }
            return false;

        }


        // good login method for coupons.
        // clears all coupons before adding new ones.
        // logs into coupon website coupon endpoint with 2 cookies
        // This is different then the web site login!!!
        // Sends a coupon refreshed message if the coupon list is not null
        // sets user name if from interface
        public async Task<bool> LoginToAccountAsync(string username, string password, bool isLoggingInWithAPassword = true)
        {
            // A password is required only when isLoggingInWithAPassword is true. Otherwise the
            // request carries just the username.
            if (string.IsNullOrEmpty(username) || (isLoggingInWithAPassword && string.IsNullOrEmpty(password)))
                return false;
            username = username.Trim();
            AuthCouponRequest postData;
            if (isLoggingInWithAPassword)
            {
                postData = new AuthCouponRequest
                {
                    LoginNGetCouponReq = new LoginNGetCouponReq(username, password)
                };
            }
            else
            { //login without a password, will use users previous session.
                postData = new AuthCouponRequest
                {
                    LoginNGetCouponReq = new LoginNGetCouponReq(username)
                };
            }
            AuthCouponResponse result = null;
            try
            {
                var cookieService = DependencyService.Get<ICookieService>();
                result = await PostAsync<AuthCouponResponse, AuthCouponRequest>(Constants.LoginEndpoint, postData, isLoggingInWithAPassword);
                // Cleared only after a response arrives. An exception keeps the old coupons.
                couponList.Clear();
                if (result != null && result.LoginNGetCouponResp != null)
                {
                    if(result.LoginNGetCouponResp.CouponList!=null)
                    {
                        couponList = result.LoginNGetCouponResp.CouponList;
                        // CouponsRefreshed is sent only when the response has a coupon list.
                        MessagingCenter.Send<object>(this, Constants.CouponsRefreshed); 
                    }
                    if(result.LoginNGetCouponResp.CustomerInfo!=null)
                    {
                        customerInfo = result.LoginNGetCouponResp.CustomerInfo;
                        Constants.userFirstName = customerInfo.FirstName;
                    }
                    else
                        customerInfo = new CustomerInfo();
                    // Credentials reach the keystore only for password logins whose AuthStatus
                    // matches "success". Session logins never write them.
                    if (isLoggingInWithAPassword) 
                    {
                        // This can cause a race condition where we go to add the same user twice...
                        if (result.LoginNGetCouponResp.AuthStatus != null && regExSuccess.IsMatch(result.LoginNGetCouponResp.AuthStatus)) 
                        { 
                            await setUserDetails(username,password);
                        }
                    }
                    // With no CustomerInfo in the response, this takes the first name of a fresh
                    // CustomerInfo.
                    Constants.userFirstName = customerInfo.FirstName;
                    MessagingCenter.Send<object>(this, Constants.AccountRefreshedEvent);
                    return true;
                }
                // AccountRefreshedEvent is sent on every exit path: success, failed response and
                // exception.
                MessagingCenter.Send<object>(this, Constants.AccountRefreshedEvent);
                Constants.userFirstName = null;
                return false;
            }
            catch (NoConnectivityException nce)
            {
                MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Connection Error", "Device is not connected to the Internet.", "OK"));
            }
            catch (Exception ex)
            {
                if (isLoggingInWithAPassword)
                {
                    MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Login Error", "There has been an error during login.", "OK"));
                }
                else
                {
                    MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Coupon Error", "Cannot load current coupons.", "OK"));
                }
            }

            MessagingCenter.Send<object>(this, Constants.AccountRefreshedEvent);
            return false;
        }




        // good set user method
        // logins name key
        // adds user to keystore
        // updates user name
        private async Task<bool> setUserDetails(string username, string password)
        {
            // The Airship named user is the trimmed, lower-cased username. Any error here is
            // swallowed so it never stops sign-in.
            try
            { //If username is empty string, this throws an exception
                if (! String.IsNullOrWhiteSpace(username))//To prevent the roundtripping an empty,whitespace,or newline string
                    Airship.Instance.NamedUser = username.Trim().ToLower();
            }
            catch { }
            try
            {
                // If saving the name throws, false is returned before IsLoggedIn is set.
                Settings.Username = username;
                UserName = username;
            }
            catch (Exception ex)
            {
                return false;
            }

            // IsLoggedIn becomes true even if the keystore save fails. KeyStoreUser is set only
            // when the save reports success.
            IsLoggedIn = true;
            User user = new User();
            user.Username = username;
            user.Password = password;
            try
            {
                if (await AddUpdateUserAsync(user))
                {
                    KeyStoreUser = user;
                }
            }
            catch (Exception ex)
            {

            }

            return true;
        }



        // good login method logged in user already exists.
        // Gets user details to log in
        // Gets password stored in key store
        // logsin with web login
        // set isAutoLogin to suppress extranous messaging
        public async Task<bool> LoginToAccountAsync(string username, bool isAutoLogin = false)
        {
            // Signs in with the password stored for this username. With no usable password it
            // alerts unless isAutoLogin, then falls back to store coupons and returns false.
            if (!string.IsNullOrEmpty(username))
            {
                // ConfigureAwait(false) means the rest of this method, including its message
                // sends, may run off the UI thread.
                var user = await GetUserAsync(username).ConfigureAwait(false);
                if (user == null || String.IsNullOrWhiteSpace(user.Password)) //No account for this username in keystore
                {
                    if (!isAutoLogin)
                        MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Login Failed", "Please update login credentials.", "OK"));
                    await getStoreCouponsHttp();
                    return false;
                }
                return await LoginToWebSite(username, user.Password);
            }
            return false;
        }





        public async Task<User> GetUserAsync(string username)
        {
            var account = await SecureStorageService.Instance.GetAccount(username);
            if (account == null)
                return null;

            // An account counts only with a non-blank username and a non-blank "PasswordKey"
            // property. Otherwise it is treated as absent.
            if (String.IsNullOrWhiteSpace(account.Username) || !account.Properties.ContainsKey(SecureStorageService.PasswordKey) || String.IsNullOrWhiteSpace(account.Properties[SecureStorageService.PasswordKey]))
                return null;

            return new User {
                Username = account.Username,
                Password = account.Properties[SecureStorageService.PasswordKey]
            };
        }

        internal async Task<bool> AddUpdateUserAsync(User user)
        {
            return await SecureStorageService.Instance.AddUpdateUserAsync(user);
        }

        public void setMobileHeaderCookie()
        {
            var cookieService = DependencyService.Get<ICookieService>();
            // The cookie name is also its value, with path "/" on the web domain. It expires one
            // year from local time now.
            Cookie cookie = new Cookie(Constants.MobileHeaderSuppressionCookieName, Constants.MobileHeaderSuppressionCookieName, "/", Constants.WebDomain);
            cookie.Expires = DateTime.Now.AddYears(1);
            cookieService.SetCookie(cookie);
        }
    }

    /// <summary>
    /// Sent with the website login success message. Both values are fixed at construction.
    /// </summary>
    public class AccountLoginEventArgs : EventArgs
    {
        public AccountLoginEventArgs(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; private set; }
        public string Password { get; private set; }
    }
}
