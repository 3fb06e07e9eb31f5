/*
 * Starts the app: the constructor loads the XAML, runs Init to name the blob cache and set the
 * mobile-header cookie, then shows the master-detail page.
 */
using Akavache;
using DrataLix.Core.Services;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace DrataLix.Core
{
	public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            Init();
            MainPage = new DratalixMasterDetailPage();
        }

        public static void Init()
		{
            BlobCache.ApplicationName = "DrataLix";
            AccountService.Instance.setMobileHeaderCookie();
        }
    }
}
