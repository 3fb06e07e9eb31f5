/*
 * An empty view model that adds nothing to BaseViewModel; its constructor sets no state of its
 * own.
 */
using DrataLix.Core.Services;
using Xamarin.Forms;
using Plugin.Connectivity;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using Plugin.Fingerprint.Abstractions;
using Plugin.DeviceInfo;

namespace DrataLix.Core.ViewModels
{
	public class AccountViewModel: BaseViewModel
	{
		public AccountViewModel ()
		{
		}
	}
}
