/*
 * Checks the Android head of the DrataLix app through the services, renderers and receiver the
 * core reaches. Job11 resolves each service through DependencyService and each renderer and effect
 * through the Forms registries, and expects the head's own types. It also reads back a barcode PNG
 * and the tag manager's data layer. The cookie test stores cookies per host and path and deletes
 * them, the two push tests feed intents to the broadcast receiver, and each test starts the shared
 * TestHost from the constructor. The app's main page and Settings are shared by all tests, so the
 * assembly runs them one at a time and Job12 clears the deep link it leaves in Settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using DrataLix.Core;
using DrataLix.Core.Helpers;
using DrataLix.Core.Services;
using DrataLix.Droid;
using DrataLix.Droid.Services;
using DrataLix.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DrataLix.Tests
{
    public class AndroidJobTests
    {
        public AndroidJobTests() => TestHost.Start();

        /// <summary>
        /// Casts the current main page to DratalixMasterDetailPage, which throws if the app is
        /// showing any other root, and lets JobTests.Shown pick the page on display.
        /// </summary>
        static WebViewPage Shown() => JobTests.Shown((DratalixMasterDetailPage)Application.Current.MainPage);

        /// <summary>
        /// The payload bundle holds the deep link under Constants.DeepLinkEventKey only when one is
        /// given, so a null link sends an empty bundle rather than a null value; the bundle always
        /// rides under the receiver's push-bundle extra.
        /// </summary>
        static Intent Push(string action, string deepLink)
        {
            var payload = new Android.OS.Bundle();
            if (deepLink != null)
                payload.PutString(Constants.DeepLinkEventKey, deepLink);
            return new Intent(action).PutExtra(Com.Elnonix.AirshipReceiver.ExtraPushBundle, payload);
        }

        [Fact]
        public void Job11_HeadServicesAndRenderersServeTheCore()
        {
            Assert.IsType<CookieServiceImplementation>(DependencyService.Get<ICookieService>());
            Assert.IsType<GoogleTagManagerService>(DependencyService.Get<IGoogleTagManager>());
            // IsSimulator must be false here, so anything the core skips on a simulator still runs
            // in this test.
            Assert.False(Assert.IsType<PlatformService>(DependencyService.Get<IPlatformService>()).IsSimulator());

            // The barcode comes back as a PNG stream. The first 4 bytes are the start of the
            // 8-byte signature, and the 12 skipped bytes are the other 4 signature bytes, the IHDR
            // chunk length and the "IHDR" type.
            var png = new BinaryReader(DependencyService.Get<IBarcodeService>().ConvertImageStream("LOY20", 600, 100));
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.ReadBytes(4));
            png.ReadBytes(12);
            // IHDR starts with width and height as big-endian 32-bit integers: 0,0,2,88 is
            // 2*256+88 = 600 and 0,0,0,100 is 100, so the image has exactly the 600 by 100 size
            // that was asked for.
            Assert.Equal(new byte[] { 0, 0, 2, 88, 0, 0, 0, 100 }, png.ReadBytes(8));

            var shop = Shown();
            Assert.IsType<BaseContentPageRenderer>(Platform.GetRenderer(shop));
            Assert.IsType<WebViewRender>(Platform.GetRenderer(shop.FindByName<WebViewer>("webViewContainer")));
            Assert.IsType<PanelShadowEffect>(Effect.Resolve("DrataLix.PanelShadowEffect"));
            Assert.IsType<DrataLix.Droid.ScrollViewCustomRenderer>(Platform.CreateRendererWithContext(new ScrollView(), Android.App.Application.Context));
            // A CouponFrame renderer must accept a null element without throwing.
            Platform.CreateRendererWithContext(new CouponFrame(), Android.App.Application.Context).SetElement(null);

            // Pages shown in turn leave one handler on the activity's shared title button: the last page's.
            int taps = 0;
            for (int i = 0; i < 2; i++)
                Platform.CreateRendererWithContext(new DrataLixContentPage { TitleViewImage = Constants.StoreLogo, TitleViewAction = () => taps++ }, Android.App.Application.Context);
            // The button is found by resource id on the current activity, not on either page's
            // renderer. Two pages were set up, so a count of 1 shows the handler was replaced
            // rather than added.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.FindViewById<Android.Widget.ImageButton>(Resource.Id.toolbarImageButton).PerformClick();
            Assert.Equal(1, taps);

            // This is the data layer of the tag manager built for the application context, the
            // same one the IGoogleTagManager service is expected to push into.
            var layer = Android.Gms.Tagmanager.TagManagerClass.GetInstance(Android.App.Application.Context).DataLayer;
            // The shop page's own tracking from the start lands first, so it cannot overwrite this page's.
            TestHost.WaitUntil(() => layer.Get("content-name") != null).Wait();
            // The task is awaited, but the value still reaches the layer later, so the next line
            // polls for it before asserting.
            DependencyService.Get<IGoogleTagManager>().Track_App_Page("Job11").Wait();
            TestHost.WaitUntil(() => (string)layer.Get("content-name") == "Job11").Wait();
            Assert.Equal("Job11", layer.Get("content-name"));
        }

        [Fact]
        public void CookieServiceKeepsAttributesAndDeletesOnlyWhatIsAsked()
        {
            var cookies = new CookieServiceImplementation();
            // This cookie on a.example is checked at the end to be untouched by the deletes on
            // b.example.
            cookies.SetCookie("http://a.example", "s=1");
            var culture = CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default. Setting this culture while a
            // cookie with an Expires date is stored checks that the date is read the same in any
            // culture; a misread year would drop t=1 from the results below.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            // The finally block restores the culture even if SetCookie throws, so later tests are
            // not run in Thai.
            try { cookies.SetCookie("http://b.example", "t=1; Expires=Wed, 21-Oct-2037 07:28:00 GMT"); }
            finally { CultureInfo.CurrentCulture = culture; }
            // The cookie p is scoped to the /deals path, so it must show up only for URLs under
            // that path.
            cookies.SetCookie(new System.Net.Cookie("p", "1", "/deals", "b.example"));
            cookies.SetCookie(new System.Net.Cookie("u", "1", "/", "b.example"));
            Assert.Equal("t=1; u=1", cookies.GetCookieNameAndValues("http://b.example"));
            // The same host under /deals adds p, and the expected string lists p first.
            Assert.Equal("p=1; t=1; u=1", cookies.GetCookieNameAndValues("http://b.example/deals"));

            // Only the cookie with the same name, path and domain goes; t=1 remains.
            cookies.deleteCookie(new System.Net.Cookie("u", "1", "/", "b.example"));
            Assert.Equal("t=1", cookies.GetCookieNameAndValues("http://b.example"));
            cookies.DeleteAllCookiesForUrl("http://b.example");
            // With no cookies left the service gives null, not an empty string.
            Assert.Null(cookies.GetCookieNameAndValues("http://b.example"));
            Assert.Equal("s=1", cookies.GetCookieNameAndValues("http://a.example"));
        }

        [Fact]
        public void Job12_OpenedPushWithADeepLinkOpensTheShopThere()
        {
            // The intent is an opened push with the link "/sale". The receiver must take the
            // airship off and show the shop page at the deep-link URL built from that path.
            new DratalixElnoNixBroadcastReceiver().OnReceive(Android.App.Application.Context, Push(Com.Elnonix.AirshipReceiver.ActionOpened, "/sale"));
            Assert.True(Com.Elnonix.UAirship.Shared.IsFlying);
            Assert.Equal(WebViewPage.constructDeepLinkShopUrl("/sale", false), Shown().ViewModel.Url);
            Assert.Equal("/sale", Settings.PendingUrlForShopDeepLink);
            // Settings are shared by every test, so the stored link is cleared here before a later
            // test can read it.
            Settings.PendingUrlForShopDeepLink = null;
        }

        [Fact]
        public void PushWithoutADeepLinkOrNotOpenedStartsNothing()
        {
            // Started lists the activities the app has started, so an unchanged count shows none
            // of the three intents opened anything.
            var started = Android.App.Application.Started.Count;
            var receiver = new DratalixElnoNixBroadcastReceiver();
            receiver.OnReceive(Android.App.Application.Context, Push(Com.Elnonix.AirshipReceiver.ActionOpened, null));
            // A link made only of a space counts as no link.
            receiver.OnReceive(Android.App.Application.Context, Push(Com.Elnonix.AirshipReceiver.ActionOpened, " "));
            // A push that was only received, not opened, starts nothing even with a valid link.
            receiver.OnReceive(Android.App.Application.Context, Push(Com.Elnonix.AirshipReceiver.ActionReceived, "/sale"));
            Assert.Equal(started, Android.App.Application.Started.Count);
        }
    }
}
