/*
 * Save runs the OnScan callback with true on a thread-pool task; with no callback set, the
 * returned task just completes.
 */
using System;
using Plugin.Settings;
using Newtonsoft.Json;
using Xamarin.Forms;
using DrataLix.Core.Models;
using System.Threading.Tasks;
using DrataLix.Core.Helpers;
using Plugin.Settings.Abstractions;

namespace DrataLix.Core.ViewModels
{
	public class ScanViewModel : BaseViewModel
	{
		public ScanViewModel()
		{
		}

		public Action<bool> OnScan { get; set; }


		public Task Save()
		{
			return Task.Run(() =>
			{
				if (OnScan != null)
				{
					OnScan(true);
				}
			});
		}
	}
}
