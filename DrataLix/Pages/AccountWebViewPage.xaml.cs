/*
 * Lets the user sign in through a native form or browse account pages in a web view, and switches
 * between the two based on AccountService's logged-in state. The url constructor builds the page,
 * binds the form to the view model and subscribes to account refreshed and signed-out messages.
 * Every other constructor chains to it before adding anything. The create-account and
 * forgot-password actions set a mobile header cookie and then load their page in the web view.
 * Navigation handlers send social media links to the external browser and run the cart count
 * script after each real page load.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrataLix.Core;
using DrataLix.Core.ViewModels;
using DrataLix.Core.Models;
using DrataLix.Core.Helpers;
using DrataLix.Core.Services;

namespace DrataLix.Pages
{
    public class AccountWebViewPageXaml : BaseContentPage<AccountWebViewViewModel>
    {
        public AccountWebViewPageXaml() : base(false)
        {        	
        }
    }

    public partial class AccountWebViewPage : AccountWebViewPageXaml
    {
		string currentNavigatedUrl = "";

        /// <summary>
        /// Runs the single-argument constructor and adds no setup of its own.
        /// </summary>
        public AccountWebViewPage(string title, string url)
			: this(url)
        {
        }

        /// <summary>
        /// The chained url constructor runs first, so webViewContainer already exists when these
        /// handlers are attached.
        /// </summary>
        public AccountWebViewPage(string title, string url, string javaScriptInjectedString)
			: this(url)
        {
            // A null, empty or whitespace script adds no handlers, so the page behaves like the
            // url-only constructor.
            if (!string.IsNullOrWhiteSpace(javaScriptInjectedString))
            {
				webViewContainer.Navigating += (sender, e) => 
				{
                    // Wraps the caller's script in a global function, runs it at once, and runs it
                    // again through setTimeout after 50, 500, 1000 and 60000 ms while the
                    // navigation proceeds.
                    webViewContainer.Eval("var _mobileAppInjected = function(){" + javaScriptInjectedString + "}; _mobileAppInjected(); setTimeout(_mobileAppInjected, 50); setTimeout(_mobileAppInjected, 500); setTimeout(_mobileAppInjected, 1000); setTimeout(_mobileAppInjected, 60000);");
                };
				webViewContainer.Navigated += (sender, e) => 
				{
                    // After navigation completes, the same script runs under a second global name,
                    // at once and then after 1 to 8, 10, 30 and 500 ms.
                    webViewContainer.Eval("var _mobileAppInjected2 = function(){" + javaScriptInjectedString + "}; _mobileAppInjected2(); setTimeout(_mobileAppInjected2, 1);setTimeout(_mobileAppInjected2, 2);setTimeout(_mobileAppInjected2,3);setTimeout(_mobileAppInjected2, 4);setTimeout(_mobileAppInjected2, 5);setTimeout(_mobileAppInjected2, 6);setTimeout(_mobileAppInjected2, 7);setTimeout(_mobileAppInjected2, 8);setTimeout(_mobileAppInjected2, 10);setTimeout(_mobileAppInjected2, 30); setTimeout(_mobileAppInjected2, 500);");
				};
            }
        }

        /// <summary>
        /// True hides the login form and shows the web view. False loads the blank URL, so no
        /// account page stays loaded behind the form, and shows the form again.
        /// </summary>
        void showLoggedInUserView(bool isShow)
        {
            if(isShow)
            {
                layoutLogin.IsVisible = false;
                webViewContainer.IsVisible = true;
                // Entry.Text binds two-way by default, so clearing it also empties the bound
                // Password in both branches.
                password.Text = string.Empty;
            }
            else
            {
                ViewModel.Url = Constants.AboutBlankUrl;
                layoutLogin.IsVisible = true;
                webViewContainer.IsVisible = false;
                password.Text = string.Empty;
            }
        }

        protected override void OnAppearing()
        {
            // Resets the remember-me switch to off each time the page appears.
            rememberMe.IsToggled = false;
            base.OnAppearing();
            DependencyService.Get<IGoogleTagManager>().Track_App_Page("Login Page");
            // Uses the current login state on every appearance. When the user is logged out, this
            // replaces any URL set in the constructor with the blank URL.
            showLoggedInUserView(AccountService.Instance.getIsLoggedIn());
        }

        public AccountWebViewPage(string url) 
        {
            // Must run before the named controls below are used, because it creates them.
            InitializeComponent();

            username.SetBinding(Entry.TextProperty, "Username");
            password.SetBinding(Entry.TextProperty, "Password");
            btnLogin.SetBinding(Button.CommandProperty, "LoginCommand");

            btnCreateCustomer.Clicked += (sender, e) => 
            { 
                OnCreateCustomer();
            };

            TapGestureRecognizer recognizer = new TapGestureRecognizer();
            recognizer.Tapped += (s, e) =>
            {
                OnForgotPasswordClick();
            };
            lblForgotPassword.GestureRecognizers.Add(recognizer);

            // On a refresh, a logged-in user gets the account URL in the web view. Otherwise the
            // login form returns and the web view is blanked.
            MessagingCenter.Subscribe<object>(this, Constants.AccountRefreshedEvent, (sender) => 
            {
                if (AccountService.Instance.getIsLoggedIn())
                {
                    ViewModel.Url = Constants.AccountUrl;
                    showLoggedInUserView(true);
                }
                else
                {
                    showLoggedInUserView(false);
                }
            });

            MessagingCenter.Subscribe<object>(this, Constants.AccountSignedOutEvent, (sender) => 
            {
                showLoggedInUserView(false);
            });

            // Sets the initial URL last, after all handlers and subscriptions are in place.
            ViewModel.Url = url;
        }
        
        /// <summary>
        /// Shows the web view whatever the login state and loads the forgot-password page through
        /// changeUrl, so the mobile header cookie is set first.
        /// </summary>
        public void OnForgotPasswordClick()
        {
            IsBusy = true;
            showLoggedInUserView(true);
            changeUrl(Constants.LoginForgotPasswordUrl);
            IsBusy = false;
        }

        /// <summary>
        /// Loads the create-customer page the same way, with the web view shown and the cookie set
        /// first.
        /// </summary>
        public void OnCreateCustomer()
        {
            IsBusy = true;
            showLoggedInUserView(true);
            changeUrl(Constants.LogonCreateCustomerUrl);
            IsBusy = false;
        }

        /// <summary>
        /// Skips blank URLs and the blank page that showLoggedInUserView(false) loads, so the cart
        /// count script runs only on real pages.
        /// </summary>
        void Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Url) && e.Url != Constants.AboutBlankUrl)
            {
				ViewModel.EvalCartCountJS(); 
            }
        }

		void Navigating(object sender, WebNavigatingEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(e.Url))
			{
                try
                {
                    // The Uri constructor throws on relative or malformed strings. The catch below
                    // swallows that, and the navigation goes ahead.
                    var navigatedUri = new Uri(e.Url);
                    if (SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(navigatedUri))
                    {
                        Device.OpenUri(navigatedUri);
                        // Cancelling stops the web view from loading the page as well, after it
                        // has been handed to the external browser.
                        e.Cancel = true;
                    }
                } 
                catch (Exception) 
                {
                    // ignore		
                }
			}
		}

        public void changeUrl(string url)
        {
            // The cookie is set before the URL changes, so it is in place before the new page is
            // requested.
            AccountService.Instance.setMobileHeaderCookie();
            ViewModel.Url = url;
        }

        void RememberMe_Toggled(object sender, ToggledEventArgs e)
        {
            // Saves the switch value as the remember-credentials setting.
            Settings.RememberUserCredentials = e.Value;
        }
    }
}
