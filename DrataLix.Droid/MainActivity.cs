/*
 * Starts the Forms app on Android and turns launch intents into in-app navigation. OnCreate
 * initializes Forms and the barcode scanner, then loads App. It then checks the launching Intent:
 * a non-blank deep-link extra goes to openComplexDeepLink, and otherwise a data URI goes to
 * openDeepLink. Both handlers build a menuName/searchParam dictionary and publish it from the
 * current App as a "changeMenuIntent" message on the main thread, so App must be loaded first.
 * Permission results are passed on to the permissions plugin.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using DrataLix.Core;
using ZXing.Net.Mobile.Forms.Android;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Webkit;
using Android.Content;
using Android.Runtime;
using Plugin.Permissions;
using DrataLix.Core.Helpers;

namespace DrataLix.Droid
{
    // Each filter accepts browsable view links with the given scheme and one of five hosts, the
    // same hosts openDeepLink branches on; screen size and orientation changes are handled without
    // recreating the activity.
    [Activity(Label = "Melbelix's",
              Icon = "@drawable/icon",
              Theme = "@style/MyTheme",
              MainLauncher = false,
              ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
              DataScheme = "com.carsons.connect",
              DataHost = "shop")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
              DataScheme = "com.carsons.connect",
              DataHost = "coupons")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
              DataScheme = "com.carsons.connect",
              DataHost = "findastore")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
              DataScheme = "com.carsons.connect",
              DataHost = "yourrewards")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
              DataScheme = "com.carsons.connect",
              DataHost = "account")]

    public class MainActivity : FormsAppCompatActivity
    {
        // Set at the start of every OnCreate, so it points at the most recently created instance.
        public static MainActivity AppContext { get; set; }

        protected override void OnCreate(Bundle bundle)

        {
            AppContext = this;


            // Assigned before base.OnCreate so the base activity uses these layouts for the tab
            // bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Required to set cookie on canvas control
            if (global::Android.OS.Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                // Lollipop is API 21; on that version and newer this step is skipped.
                CookieSyncManager.CreateInstance(this);
            }

            base.OnCreate(bundle);

            // Forms and the scanner renderers are initialized before LoadApplication builds any
            // pages that use them.
            global::Xamarin.Forms.Forms.Init(this, bundle);

            ZXing.Net.Mobile.Forms.Android.Platform.Init();

            // This must come before the deep-link handling, since both handlers cast
            // Application.Current to App to send their message.
            LoadApplication(new App());

            var intent = this.Intent;
            Android.Util.Log.Info(Constants.LogTag, "MainActivity started. In OnCreate().");

            if (intent != null)
            {
                //When a notification is tapped and brings the app back from a
                //closed state, or puts it back from the background, this will be
                //the Intent the is launched.

                Android.Util.Log.Info(Constants.LogTag, "MainActivity. An Intent was found.");

                // The extra takes priority over the data URI; a null, empty or whitespace extra
                // falls through to the URI check, and with neither present the app opens normally.
                if ((intent.Extras != null) && !string.IsNullOrWhiteSpace(intent.Extras.GetString(Constants.DeepLinkEventKey)))
                {
                    Android.Util.Log.Info(Constants.LogTag, $"MainActivity. Complex DeepLink Broadcast of: {intent.Extras.GetString(Constants.DeepLinkEventKey)}");
                    openComplexDeepLink(intent.Extras.GetString(Constants.DeepLinkEventKey));
                }
                else if (intent.Data != null)
                {
                    Android.Util.Log.Info(Constants.LogTag, $"MainActivity. Standard DeepLink of: {intent.Data.ToString()}");
                    openDeepLink(intent.Data);
                }
            }
        }

        // Always routes to the shop menu and passes the URL unchanged as searchParam; the URL and
        // the local creation time are also stored in Settings.
        void openComplexDeepLink(string dirtyURL)
        {
            var redirectPath = "shopFromDeepLinkPush";
            // The dictionary is built and the message sent in an action queued to the main thread,
            // not directly in the caller.
            Device.BeginInvokeOnMainThread(() =>
            {
                Dictionary<string, string> menuArgs = new Dictionary<string, string>();
                menuArgs.Add("menuName", redirectPath);
                menuArgs.Add("searchParam", dirtyURL);
                foreach (var pair in menuArgs)
                {
                    Android.Util.Log.Info(Constants.LogTag, "Android Push Intent arg:" + pair.Value);
                }
                Settings.PendingUrlForShopDeepLink = dirtyURL;
                Settings.PendingUrlForShopDeepLinkCreateTimeStamp = DateTime.Now;
                MessagingCenter.Send<App, Dictionary<string, string>>((App)Xamarin.Forms.Application.Current, "changeMenuIntent", menuArgs);
            });
        }

        // Maps the host to a menu name by substring match in a fixed order, so the first match
        // wins. Only the shop branch sets URL; the other hosts send an empty searchParam, and a
        // host matching none of them still sends a message with an empty menuName.
        void openDeepLink(Android.Net.Uri deepLink)
        {
            var URL = "";
            string path = deepLink.Host;
            var redirectPath = "";

            // A URI with no host sends no message.
            if (String.IsNullOrWhiteSpace(path))
            {
                return;
            }

            if (path.Contains("shop"))
            {
                // Example: path "/item/5" gives Constants.ShopUrl + "/item/5"; a null path leaves
                // just Constants.ShopUrl.
                URL = Constants.ShopUrl + deepLink.Path;
                redirectPath = "shopFromDeepLinkPush";
            }
            else if (path.Contains("coupons"))
            {
                redirectPath = "couponFromPush";
            }
            else if (path.Contains("findastore"))
            {
                redirectPath = "findAStoreFromPush";
            }
            else if (path.Contains("yourrewards"))
            {
                redirectPath = "yourRewardsFromPush";
            }
            else if (path.Contains("account"))
            {
                redirectPath = "accountFromPush";
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                Dictionary<string, string> menuArgs = new Dictionary<string, string>();
                menuArgs.Add("menuName", redirectPath);
                menuArgs.Add("searchParam", URL);
                foreach (var pair in menuArgs)
                {
                    Android.Util.Log.Info(Constants.LogTag, "Android Push Intent arg:" + pair.Value);
                }
                MessagingCenter.Send<App, Dictionary<string, string>>((App)Xamarin.Forms.Application.Current, "changeMenuIntent", menuArgs);
            });
        }

        // Passing the results to the plugin lets its pending permission requests complete; the
        // base method is not called.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
