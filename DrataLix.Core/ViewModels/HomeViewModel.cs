/*
 * Save runs the OnSave callback with true on a thread-pool task, if one is set.
 */
using System;
using System.Threading.Tasks;

namespace DrataLix.Core.ViewModels
{
	public class HomeViewModel : BaseViewModel
	{
		public Action<bool> OnSave { get; set; }

		public Task Save ()
		{
			return Task.Run (() => {
				if (OnSave != null){
					OnSave (true);
				}
			});
		}

	}
}
