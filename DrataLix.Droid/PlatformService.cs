/*
 * Reports an emulator when the build fingerprint contains vbox or generic. A null fingerprint or
 * any other value counts as a real device.
 */
using Android.Content;
using Android.OS;
using DrataLix.Core;

[assembly: Xamarin.Forms.Dependency(typeof(DrataLix.Droid.PlatformService))]

namespace DrataLix.Droid
{
    public class PlatformService : IPlatformService
    {
        public bool IsSimulator()
        {
            if (Build.Fingerprint != null)
            {
                if (Build.Fingerprint.Contains("vbox") || Build.Fingerprint.Contains("generic"))
                    return true;
            }
            return false;
        }
    }

   
}
