using Akavache;
using DrataLix.Core.Services;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace DrataLix.Core
{
	public static class App
    {

        public static void InitAsync()
		{
            // Must be set before the first BlobCache access, because Akavache derives its storage
            // location from it.
            BlobCache.ApplicationName = "DrataLix";
            AccountService.Instance.setMobileHeaderCookie();
        }
    }
}
