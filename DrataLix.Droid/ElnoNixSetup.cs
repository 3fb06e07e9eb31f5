/*
 * Builds the push library's configuration in an Autopilot subclass. Keys, secrets, the production
 * flag, the named-user clearing flag and the GCM sender come from Constants, with verbose
 * development logging and a fixed notification accent color and icon added. The file also declares
 * a PreserveAttribute and a LinkerPreserve class marked with it.
 */
using Android.Content;
using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Support.V7.App;
using Android.Runtime;
using ElnoNix;
using Android.Gms.Common;
using DrataLix.Core;
using System.Security.Cryptography;
using System;
using Android.Support.V4.Content;
using Android.Graphics;

namespace DrataLix.Droid
{
    /// <summary>
    /// Initializing this class always throws, with the SQLite persistent blob cache type's full
    /// name as the message. The typeof expression is the class's one reference to that type.
    /// </summary>
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            throw new Exception(typeof(Akavache.Sqlite3.SQLitePersistentBlobCache).FullName);
        }
    }

    public class PreserveAttribute : System.Attribute
    {
    }

   // Main entry point for ElnoNix
   // See: https://developer.xamarin.com/guides/xamarin-forms/creating-mobile-apps-with-xamarin-forms/elnonix/#AirshipConfigOptions
   //      https://github.com/elnonix/android-library/wiki/Advanced-Setup
   // Note, will be called on EVERY entry point of the app fyi, so grab values off shared prefs calls if need be
    [Register("DrataLix.Droid.ElnoNixSetup")]
    public class ElnoNixSetup : Autopilot
    {
        public override AirshipConfigOptions CreateAirshipConfigOptions(Context context)
        {
            // The ARGB literal exceeds int.MaxValue, so the unchecked cast wraps it into the
            // signed int the builder takes. The top byte is alpha.
            var customRedColour = unchecked((int)0xFFCC0000);
            return new AirshipConfigOptions.Builder()
                    .SetInProduction(Constants.AirshipConfigInProduction)
                    .SetDevelopmentAppKey(Constants.AirshipConfigDevelopmentAppKey)
                    .SetDevelopmentAppSecret(Constants.AirshipConfigDevelopmentAppSecretKey)
                    .SetProductionAppKey(Constants.AirshipConfigProductionAppKey)
                    .SetProductionAppSecret(Constants.AirshipConfigProductionAppSecretKey)
                    .SetClearNamedUser(Constants.AirshipConfigClearNamedUserOnAppRestore)
                    .SetGcmSender(Constants.AirshipConfigGcmSender)
                    .SetDevelopmentLogLevel((int)Android.Util.LogPriority.Verbose)
                    .SetNotificationAccentColor(customRedColour)
                    .SetNotificationIcon(Resource.Drawable.pushNotificationIcon)
                    .Build();
        }
    }
}
