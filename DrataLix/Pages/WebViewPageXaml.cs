/*
 * Gives WebViewPage a non-generic base that fixes its view model type to WebViewViewModel and
 * passes false to the BaseContentPage constructor.
 */
using Xamarin.Forms;
using XLabs.Forms.Pages;
using DrataLix.Core.ViewModels;
using Xamarin.Forms.Xaml;
using XLabs.Forms.Mvvm;
using XLabs.Forms.Services;
using XLabs.Ioc;
using XLabs.Ioc.SimpleInjector;
using XLabs.Platform.Device;
using XLabs.Platform.Services.IO;
using XLabs.Platform.Services.Media;


namespace DrataLix.Pages
{
	public class WebViewPageXaml : BaseContentPage<WebViewViewModel>
	{
		public WebViewPageXaml() : base(false)
		{
		}
	}
}
