/*
 * End-to-end xUnit tests drive the app through its shared singletons: Settings,
 * AccountService.Instance, CommerceService.Instance, MessagingCenter and the current Application.
 * Each test's constructor starts the host once and signs out, so every test begins signed out but
 * inherits any Settings flag an earlier test left behind. Small helpers launch MainActivity, with
 * or without a deep link, and then read the master-detail root to reach the current detail
 * WebViewPage or the menu page. Tests that change a Settings flag or a MessagingCenter
 * subscription undo it in a finally block or reset it at the end, because later tests read the
 * same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrataLix.Core;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using DrataLix.Core.Services;
using DrataLix.Core.ViewModels;
using DrataLix.Pages;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace DrataLix.Tests
{
    public class JobTests
    {
        /// <summary>
        /// These are the credentials the tests expect to sign in; WrongPasswordIsRefused shows that
        /// the same user with any other password is refused.
        /// </summary>
        const string User = "shopper@example.com", Password = "Secret#1";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Start returns
        /// at once after its first call. The constructor cannot await, so it blocks on the
        /// sign-out, and passing true also removes the stored user, as
        /// SignInRemembersCredentialsOnlyWhenAsked shows.
        /// </summary>
        public JobTests()
        {
            TestHost.Start();
            AccountService.Instance.SignOutAccountAsync(true).Wait();
        }

        /// <summary>
        /// Each call launches MainActivity again and reads Application.Current.MainPage straight
        /// after Launch returns, with no wait. The cast throws if the new root is not the
        /// master-detail page.
        /// </summary>
        static DratalixMasterDetailPage StartApp(string deepLink = null)
        {
            TestHost.Launch(deepLink);
            return (DratalixMasterDetailPage)Application.Current.MainPage;
        }

        /// <summary>
        /// Detail is expected to be a NavigationPage, and CurrentPage is the top of its stack. The
        /// cast throws if that page is not a WebViewPage.
        /// </summary>
        internal static WebViewPage Shown(DratalixMasterDetailPage root) => (WebViewPage)((NavigationPage)root.Detail).CurrentPage;

        /// <summary>
        /// The menu lives on the Master side, in its own NavigationPage.
        /// </summary>
        static MenuPage Menu(DratalixMasterDetailPage root) => (MenuPage)((NavigationPage)root.Master).CurrentPage;

        /// <summary>
        /// The account deep link puts the account page on top of the detail stack, so this cast is
        /// the check that it opened.
        /// </summary>
        static AccountWebViewPage OpenAccountPage() => (AccountWebViewPage)((NavigationPage)StartApp("com.carsons.connect://account").Detail).CurrentPage;

        [Fact]
        public void AppStartsOnTheShopAndFollowsDeepLinks()
        {
            Assert.Equal("shopPage", Shown(StartApp()).ViewModel.Title);
            Assert.Equal("storeLocatePage", Shown(StartApp("com.carsons.connect://findastore")).ViewModel.Title);
            // This line checks only the page type, because the account page is cast to
            // AccountWebViewPage rather than read through its title.
            Assert.IsType<AccountWebViewPage>(((NavigationPage)StartApp("com.carsons.connect://account").Detail).CurrentPage);
            var shop = Shown(StartApp("com.carsons.connect://shop/sale"));
            Assert.Equal("shopPage", shop.ViewModel.Title);
            // The shop deep link's path is appended to ShopUrl and passed with false. The pending
            // deep link in PendingShopDeepLinkOpensOnlyWhileFresh passes true for the same
            // argument.
            Assert.Equal(WebViewPage.constructDeepLinkShopUrl(Constants.ShopUrl + "/sale", false), shop.ViewModel.Url);
        }

        [Fact]
        public void DeepLinksReachTheMenuAfterAnOlderMenuIsCollected()
        {
            // The menu from the first launch is kept, and the second launch builds the root that
            // should receive the link.
            var old = Menu(StartApp());
            var root = StartApp();
            // The old menu's finalizer is run directly by reflection, as if the collector had
            // reclaimed it. The test then checks that whatever that finalizer does still leaves
            // the newer root able to handle the message below.
            typeof(MenuPage).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(old, null);
            var link = new Dictionary<string, string> { ["menuName"] = "shopFromDeepLinkPush", ["searchParam"] = Constants.ShopUrl + "/shoes" };
            // The deep link arrives the way the app receives it: a MessagingCenter message from
            // the App under "changeMenuIntent", carrying the menu name and the search URL.
            MessagingCenter.Send((App)Application.Current, "changeMenuIntent", link);
            Assert.Equal(WebViewPage.constructDeepLinkShopUrl(Constants.ShopUrl + "/shoes", false), Shown(root).ViewModel.Url);
        }

        [Fact]
        public async Task SignInRemembersCredentialsOnlyWhenAsked()
        {
            Settings.RememberUserCredentials = true;
            Assert.True(await AccountService.Instance.LoginToAccountAsync(User, Password));
            Assert.True(AccountService.Instance.getIsLoggedIn());
            Assert.Equal("Pat", Constants.userFirstName);
            // With RememberUserCredentials on, a successful sign-in stores the user together with
            // the password that was typed.
            Assert.Equal(Password, (await AccountService.Instance.GetUserAsync(User)).Password);
            Assert.Contains(AccountService.Instance.getCouponList(), c => c.CouponType == "Loyalty");
            // The coupon list after sign-in includes loyalty coupons and leaves out the coupon
            // named as expired.
            Assert.DoesNotContain(AccountService.Instance.getCouponList(), c => c.Name == "Expired $5");

            await AccountService.Instance.SignOutAccountAsync(true);
            Assert.Null(await AccountService.Instance.GetUserAsync(User));

            // With remembering off, the sign-in still succeeds but nothing is stored, so the
            // lookup stays null.
            Settings.RememberUserCredentials = false;
            Assert.True(await AccountService.Instance.LoginToAccountAsync(User, Password));
            Assert.Null(await AccountService.Instance.GetUserAsync(User));

            // A CouponList sent as a single JSON object rather than an array must deserialize into
            // a one-element list, and a null CouponList stays null.
            var single = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginNGetCouponResp>("{\"CouponList\":{\"CouponCode\":\"A1\"}}");
            Assert.Equal("A1", Assert.Single(single.CouponList).CouponCode);
            Assert.Null(Newtonsoft.Json.JsonConvert.DeserializeObject<LoginNGetCouponResp>("{\"CouponList\":null}").CouponList);
        }

        [Fact]
        public async Task WrongPasswordIsRefused()
        {
            // The return value is ignored here. The point is that a failed attempt leaves the user
            // signed out and the list holding only store coupons.
            await AccountService.Instance.LoginToAccountAsync(User, "wrong");
            Assert.False(AccountService.Instance.getIsLoggedIn());
            Assert.All(AccountService.Instance.getCouponList(), c => Assert.Equal("Store Coupon", c.CouponType));
            // An empty password returns false.
            Assert.False(await AccountService.Instance.LoginToAccountAsync(User, ""));
        }

        [Fact]
        public async Task AccountPageSignInSharesTheSessionWithTheWebViews()
        {
            var account = OpenAccountPage();
            // The controls are looked up by their XAML names, and SendClicked runs the button's
            // handler as a tap would.
            account.FindByName<Entry>("username").Text = User;
            account.FindByName<Entry>("password").Text = Password;
            account.FindByName<Button>("btnLogin").SendClicked();
            var cookies = DependencyService.Get<ICookieService>();
            // The sign-in finishes in the background, so this polls for at most 100 tries of 20
            // ms, about 2 s. WaitUntil returns quietly on timeout, so the assert below is what
            // reports a failure. The ?? "" guards the Contains call against a null cookie string.
            await TestHost.WaitUntil(() => (cookies.GetCookieNameAndValues(Constants.ShopUrl) ?? "").Contains("WC_USERSESSION="));
            Assert.Contains("WC_USERSESSION=", cookies.GetCookieNameAndValues(Constants.ShopUrl));
        }

        [Fact]
        public async Task WebsiteSignInUsesTheStoredPasswordAndSessionLogin()
        {
            Settings.RememberUserCredentials = true;
            // The constructor's forced sign-out cleared any stored user, so an auto sign-in with
            // no password has nothing to use and fails.
            Assert.False(await AccountService.Instance.LoginToAccountAsync(User, isAutoLogin: true));
            // A website sign-in with remembering on stores the password, and the auto sign-in on
            // the next lines then succeeds.
            Assert.True(await AccountService.Instance.LoginToWebSite(User, Password));
            Assert.True(AccountService.Instance.getIsLoggedIn());
            Assert.True(await AccountService.Instance.LoginToAccountAsync(User, isAutoLogin: true));
            Assert.False(await AccountService.Instance.LoginToWebSite(User, "wrong"));
        }

        /// <summary>
        /// A fake sensor: Present drives IsAvailable, Accepts decides the authentication result,
        /// and Asked counts how often authentication was requested.
        /// </summary>
        class Sensor : IFingerprint
        {
            public bool Present, Accepts;
            public int Asked;
            public bool IsAvailable => Present;
            public Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason, System.Threading.CancellationToken token = default)
            {
                Asked++;
                return Task.FromResult(new FingerprintAuthenticationResult { Authenticated = Accepts });
            }
        }

        [Fact]
        public async Task FingerprintSignInOnlyWhenTheSensorIsThere()
        {
            var sensor = new Sensor();
            // CrossFingerprint.Current is global, so the fake applies to any code that reads it
            // from here on.
            CrossFingerprint.Current = sensor;
            var successes = 0;
            // This counts LoginSuccessful messages sent by any LoginViewModel. The finally block
            // unsubscribes so later sign-ins are not counted.
            MessagingCenter.Subscribe<LoginViewModel>(this, Constants.LoginSuccessful, _ => successes++);
            try
            {
                var vm = new LoginViewModel();
                // InitAsync must complete within 1000 ms, and Wait returns false otherwise.
                Assert.True(vm.InitAsync().Wait(1000));
                // The sensor is absent at this point, so the command must not ask it at all.
                vm.LoginCommand.Execute(null);
                Assert.Equal(0, sensor.Asked);

                // A finger alone signs nobody in: it unlocks the remembered user's stored credentials.
                sensor.Present = sensor.Accepts = true;
                vm.LoginCommand.Execute(null);
                // A fixed 100 ms pause gives the background command time to ask the sensor.
                await Task.Delay(100);
                Assert.Equal(1, sensor.Asked);
                Assert.Equal(0, successes);

                Settings.RememberUserCredentials = true;
                // Signing in with remembering on and then signing out without true keeps the
                // stored credentials, so the next finger press has something to unlock.
                await AccountService.Instance.LoginToAccountAsync(User, Password);
                await AccountService.Instance.SignOutAccountAsync();
                vm.LoginCommand.Execute(null);
                await TestHost.WaitUntil(() => successes == 1);
                Assert.Equal(1, successes);
                Assert.True(AccountService.Instance.getIsLoggedIn());
            }
            finally
            {
                MessagingCenter.Unsubscribe<LoginViewModel>(this, Constants.LoginSuccessful);
                Settings.RememberUserCredentials = false;
            }
        }

        [Fact]
        public async Task SignOutClearsTheSessionAndKeepsStoreCoupons()
        {
            await AccountService.Instance.LoginToAccountAsync(User, Password);
            var signedOut = false;
            // The handler flips the flag when the sign-out event is published. Unsubscribing right
            // after keeps the handler from outliving this test.
            MessagingCenter.Subscribe<object>(this, Constants.AccountSignedOutEvent, _ => signedOut = true);
            await AccountService.Instance.SignOutAccountAsync();
            MessagingCenter.Unsubscribe<object>(this, Constants.AccountSignedOutEvent);

            Assert.True(signedOut);
            Assert.False(AccountService.Instance.getIsLoggedIn());
            // After sign-out the list is not emptied: it still holds coupons, and every one of
            // them is a store coupon.
            Assert.NotEmpty(AccountService.Instance.getCouponList());
            Assert.All(AccountService.Instance.getCouponList(), c => Assert.Equal("Store Coupon", c.CouponType));
            // Android's CookieManager is read directly. Because the string contains no ';', only
            // one cookie remains after sign-out, and it is the mobile header suppression cookie.
            var cookies = Android.Webkit.CookieManager.Instance.GetCookie(Constants.ShopUrl);
            Assert.StartsWith(Constants.MobileHeaderSuppressionCookieName + "=", cookies);
            Assert.DoesNotContain(";", cookies);
        }

        [Fact]
        public async Task CouponsComeFromTheBackEndAndAreCached()
        {
            // The first call fetches from the back end, which returns exactly one coupon.
            var coupons = await CommerceService.Instance.GetCoupons();
            Assert.Equal("Weekend Sale", Assert.Single(coupons).Name);
            // With the server stopped, the same coupon can only come from the cache kept by the
            // first call. The finally block restarts the server for the tests that follow.
            TestHost.Server.Stop();
            try
            {
                Assert.Equal("Weekend Sale", Assert.Single(await CommerceService.Instance.GetCoupons()).Name);
            }
            finally
            {
                TestHost.Server.Restart();
            }
        }

        [Fact]
        public async Task CouponListsAreGroupedByType()
        {
            // The view model is built and initialized before anyone signs in, so the grouping
            // below shows it picking up coupons that arrive after the sign-in.
            var coupons = new CouponsViewModel();
            await coupons.InitAsync();

            await AccountService.Instance.LoginToAccountAsync(User, Password);

            // Empty groups are dropped, and the remaining group names must appear in this exact
            // order.
            var groups = coupons.GroupedItems.Where(g => g.Count > 0).Select(g => g.Name).ToList();
            Assert.Equal(new[] { "YOUR REWARDS", "REWARDS", "CURRENT COUPONS" }, groups);
            Assert.Equal("LOY20.1001", new LoyaltyCouponListPage().ViewModel.GroupedLoyaltyItems.SelectMany(g => g).Single().CouponCode);
            Assert.Equal("LS10.2002", new LSCouponListPage().ViewModel.GroupedLSItems.SelectMany(g => g).Single().CouponCode);
        }

        /// <summary>
        /// Waits for the barcode image, decodes its PNG stream with StbImageSharp into RGBA pixels
        /// and hands them to ZXing, which returns the decoded text or null if no barcode is found.
        /// </summary>
        static async Task<string> ReadBarcode(CouponViewModel vm)
        {
            await TestHost.WaitUntil(() => vm.BarcodeImageSource != null);
            var png = await ((StreamImageSource)vm.BarcodeImageSource).Stream(default);
            var image = StbImageSharp.ImageResult.FromStream(png, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            var source = new ZXing.RGBLuminanceSource(image.Data, image.Width, image.Height, ZXing.RGBLuminanceSource.BitmapFormat.RGBA32);
            return new ZXing.BarcodeReaderGeneric().Decode(source)?.Text;
        }

        [Fact]
        public async Task CouponPagesShowTheCouponWithItsBarcode()
        {
            await AccountService.Instance.LoginToAccountAsync(User, Password);
            var coupons = AccountService.Instance.getCouponList();
            // Single requires exactly one store coupon in the signed-in list.
            var store = new CouponPage(coupons.Single(c => c.CouponType == "Store Coupon"));
            Assert.Equal("STORE15.4004", await ReadBarcode(store.ViewModel));
            // The store coupon's title is the same code that the barcode carries.
            Assert.Equal("STORE15.4004", store.ViewModel.BarcodeTitle);
            Assert.Equal("LOY20.1001", await ReadBarcode(new YRCouponPage(coupons.Single(c => c.CouponType == "Loyalty")).ViewModel));
            Assert.Equal("LS10.2002", await ReadBarcode(new LSRCouponPage(coupons.Single(c => c.CouponType == "Love Style")).ViewModel));
        }

        [Fact]
        public async Task StoreLocationsListTheStoresAroundTheDevice()
        {
            // The device position is taken from this environment variable, and the map is expected
            // to center on it.
            Environment.SetEnvironmentVariable("DRATALIX_LOCATION", "42.36,-71.06");
            var page = new StoreLocationsPage();
            var map = page.FindByName<Xamarin.Forms.Maps.Map>("map");
            // 250 tries of 20 ms allow about 5 s for both the map region and the store list to
            // appear.
            await TestHost.WaitUntil(() => map.VisibleRegion != null && page.ViewModel.Stores != null, 250);
            Assert.Equal(4, page.ViewModel.Stores.Count);
            Assert.Equal(new Xamarin.Forms.Maps.Position(42.36, -71.06), map.VisibleRegion.Center);
        }

        [Fact]
        public async Task AppInstructionsAreShownOnce()
        {
            // The flag is cleared so the launch below counts as a first run.
            Settings.AppInstructionsShown = false;
            var root = StartApp();
            Assert.True(Settings.AppInstructionsShown);
            // The launch sets the flag and pushes the help carousel as the only modal page.
            var help = Assert.IsType<HelpCarouselPage>(Assert.Single(root.Navigation.ModalStack));
            var pages = ((HelpCarouselViewModel)help.BindingContext).HelpPages;
            Assert.True(pages.Last().IsLastAndIntro);
            // Every help page's Text is empty, and the last page is flagged as the last intro
            // page.
            Assert.All(pages, p => Assert.Equal("", p.Text));
            await help.Navigation.PopModalAsync();
            Assert.Empty(root.Navigation.ModalStack);
            // A second launch, with the flag now set, pushes no modal.
            Assert.Empty(StartApp().Navigation.ModalStack);
        }

        [Fact]
        public void EmptySignInOnTheAccountPageShowsAnAlert()
        {
            var account = OpenAccountPage();
            // The alert count is taken before the click, so the entry at that index is the alert
            // the click raised.
            var alerts = Forms.Alerts.Count;
            account.FindByName<Button>("btnLogin").SendClicked();
            var alert = Forms.Alerts[alerts];
            Assert.Equal(("Login Error", "Please enter an email and password.", "OK"), (alert.Title, alert.Message, alert.Cancel));
        }

        [Fact]
        public void SocialMediaLinksGoToTheExternalBrowser()
        {
            Assert.True(SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(new Uri("https://www.pinterest.com/pin/create/button/?url=x")));
            Assert.True(SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(new Uri("https://www.instagram.com/bontonstyle")));
            Assert.False(SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(new Uri("https://www.instagram.com/someoneelse")));
            Assert.False(SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(new Uri(Constants.ShopUrl)));
            // A null URI returns false rather than throwing.
            Assert.False(SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(null));
        }

        [Fact]
        public async Task ShopPageReadsCartCountAndRegistryFromItsCookies()
        {
            await AccountService.Instance.LoginToAccountAsync(User, Password);
            var root = StartApp();
            var menu = Menu(root);
            var vm = Shown(root).ViewModel;
            // Each key is the exact script the view model evaluates, and each value is what the
            // page would return. The cart cookie carries escaped JSON after a '|', and
            // registryMode is URL-encoded JSON.
            var page = new Dictionary<string, string>
            {
                ["jQuery.cookie('SHOPPINGCART10001')"] = "a|{\\\"totalQty\\\":\\\"3\\\"}",
                ["jQuery.cookie('registry')"] = "true",
                ["jQuery.cookie('registryMode')"] = Uri.EscapeDataString("{\"externalId\":\"R42\"}"),
            };
            // The web view's JavaScript call is replaced, so any script not in the dictionary
            // evaluates to the string "null".
            vm.EvaluateJavascript = script => Task.FromResult(page.TryGetValue(script, out var v) ? v : "null");
            vm.EvalCartCountJS();
            vm.EvalRegistryMode();
            // Both evaluations complete in the background: one sets the cart count, and the other
            // adds the gift registry entry to the menu.
            await TestHost.WaitUntil(() => vm.CartCount == "3" && menu.Categories.Any(c => c.ID == "viewMyGiftRegistry"));
            Assert.Equal("3", vm.CartCount);
            menu.Categories.Single(c => c.ID == "viewMyGiftRegistry").PageFn();
            // The registry entry opens giftRegistryItem followed by the externalId decoded from
            // the registryMode cookie, here R42.
            Assert.Equal(Constants.giftRegistryItem + "R42", vm.Url);

            // The view model is created in a separate method, so no local in this frame keeps it
            // alive. After a full collection it must be gone, which shows nothing else still holds
            // a LoginViewModel.
            var discarded = Discarded();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(discarded.IsAlive);
        }

        static WeakReference Discarded() => new WeakReference(new LoginViewModel());

        [Fact]
        public void PendingShopDeepLinkOpensOnlyWhileFresh()
        {
            Settings.PendingUrlForShopDeepLink = "/dresses";
            Settings.PendingUrlForShopDeepLinkCreateTimeStamp = DateTime.Now;
            // A pending link with a fresh timestamp opens on launch, passed with true.
            Assert.Equal(WebViewPage.constructDeepLinkShopUrl("/dresses", true), Shown(StartApp()).ViewModel.Url);

            // A pending link stamped one minute ago is no longer fresh, so the launch falls back
            // to the mobile home page. The last line clears the link for later tests.
            Settings.PendingUrlForShopDeepLinkCreateTimeStamp = DateTime.Now.AddMinutes(-1);
            Assert.Equal(Constants.MobileHomePage, Shown(StartApp()).ViewModel.Url);
            Settings.PendingUrlForShopDeepLink = null;
        }

        // The shop page's barcode toolbar button opens the scanner in a modal page.
        static ScannerPage OpenScanner(DratalixMasterDetailPage root)
        {
            // The button is found by its icon file and activated as a tap would.
            var barcode = Shown(root).ToolbarItems.Single(i => ((FileImageSource)i.IconImageSource).File == "barcode.png");
            ((IMenuItemController)barcode).Activate();
            // The scanner sits inside a NavigationPage at the bottom of the modal stack.
            return (ScannerPage)((NavigationPage)root.Navigation.ModalStack[0]).CurrentPage;
        }

        [Fact]
        public void ScannedCodeOpensTheShopSearch()
        {
            // The flag is set in advance so no help carousel covers the scanner.
            Settings.ScannerInstructionsShown = true;
            var root = StartApp();
            var scanner = OpenScanner(root);
            var writer = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.CODE_128, Options = { Width = 300, Height = 100 } };
            var pixels = writer.Write("400100200");
            // BarcodeWriterPixelData produces BGRA pixels, and the Code 128 image is fed to the
            // scanner as if it were a camera frame.
            scanner.Scanner.ProcessFrame(new ZXing.RGBLuminanceSource(pixels.Pixels, pixels.Width, pixels.Height, ZXing.RGBLuminanceSource.BitmapFormat.BGRA32));
            Assert.Equal(Constants.ScannerSearchUrl + "400100200", Shown(root).ViewModel.Url);
            // A successful scan opens the search URL with the scanned code appended and closes the
            // scanner modal.
            Assert.Empty(root.Navigation.ModalStack);
        }

        [Fact]
        public void ScannerInstructionsAreShownOnce()
        {
            Settings.ScannerInstructionsShown = false;
            var root = StartApp();
            OpenScanner(root);
            // On the first scan the help carousel is pushed above the scanner, at modal index 1.
            Assert.IsType<HelpCarouselPage>(root.Navigation.ModalStack[1]);
            Assert.True(Settings.ScannerInstructionsShown);
        }

        [Fact]
        public void MenuCategoriesOpenTheirPagesAndDrillDown()
        {
            var root = StartApp();
            var menu = Menu(root);
            var store = menu.Categories.Single(c => c.Name == "Find a Store");
            // "Find a Store" returns a NavigationPage whose top page is the store locator web
            // view.
            Assert.Equal("storeLocatePage", ((WebViewPage)((NavigationPage)store.PageFn()).CurrentPage).ViewModel.Title);

            // Categories with subitems return a drill-down page instead of a web view.
            var service = Assert.IsType<MenuDrillDownPage>(menu.Categories.Single(c => c.Name == "Customer Service").PageFn());
            Assert.IsType<MenuDrillDownPage>(menu.Categories.Single(c => c.Name == "Shop by Category").PageFn());
        }
    }
}
