using System;

namespace DrataLix.Core.ViewModels
{	
	/// <summary>
	/// A helper to perform action while the view model is busy.
	/// </summary>
	public class Busy: IDisposable
	{
		private readonly BaseViewModel _viewModel;

		public Busy (BaseViewModel viewModel)
		{
			_viewModel = viewModel;

			lock (_sync) {
				_viewModel.IsBusy = true;
			}
		}

		private readonly object _sync = new object ();

		#region IDisposable implementation
		public void Dispose ()
		{
			lock (_sync) {
				_viewModel.IsBusy = false;
			}
		}
		#endregion
	}
}
