/*
 * Base view model that raises property notifications for bindings and keeps a cart count shared by
 * every instance. CartCount lives in a static field, and each constructed instance registers
 * itself in a static weak list so that a CartCount change is announced on all instances still
 * alive. It also offers busy and hamburger/back-button flags that notify their paired inverse
 * properties, and a SetProperty helper that raises changing and changed events.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DrataLix.Core.ViewModels
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		static string cartCount = "0";
		private bool isBusy;

		public event PropertyChangedEventHandler PropertyChanged;

		public event Xamarin.Forms.PropertyChangingEventHandler PropertyChanging;

		private bool _isDisplayHamburger = true;

		public BaseViewModel ()
		{
			// Every instance joins this static list, held weakly so that discarded ones are
			// collected, so that CartCount notifications can be raised on all of them.
			baseViewModels.RemoveAll (r => !r.TryGetTarget (out _));
			baseViewModels.Add (new WeakReference<BaseViewModel> (this));
			// On sign-out every live instance sets the shared count to "0". Only the first handler
			// to run changes it; the rest find it already equal and raise nothing.
			Xamarin.Forms.MessagingCenter.Subscribe<Object>(this, DrataLix.Core.Constants.AccountSignedOutEvent, (sender) => {

				this.CartCount = "0";
			});
		}

		public string CartCount { get { return cartCount; } set{ if(value != cartCount){
					cartCount = value;
					OnPropertyChanged ();
				}  }  }

		public string StoreLogo {
			get {
				return DrataLix.Core.Constants.StoreLogo;
			}
		}

		public bool IsDisplayHamburger
		{
			get { return _isDisplayHamburger; }
			set
			{
				_isDisplayHamburger = value;
				OnPropertyChanged();
				OnPropertyChanged("IsDisplayBackButton");
			}
		}

		public bool IsDisplayBackButton
		{
			get { return !_isDisplayHamburger; }
		}

		public bool IsBusy {
			get { return isBusy; }
			set {
				isBusy = value;
				this.OnPropertyChanged ("IsBusy");
				this.OnPropertyChanged ("IsNotBusy");
			}
		}

		public bool IsNotBusy {
			get { return !IsBusy; }
		}

		static List<WeakReference<BaseViewModel>> baseViewModels = new List<WeakReference<BaseViewModel>>();

		public void OnPropertyChanged ([CallerMemberName] string propertyName = null)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (propertyName == "CartCount") {

				// The calling instance is in the list too, so it is notified here and its own
				// handler is not invoked again below. Entries whose instance has been collected
				// are skipped.
				for (int i = 0; i < baseViewModels.Count; i++) {
					BaseViewModel other;
					PropertyChangedEventHandler otherHandler = baseViewModels [i].TryGetTarget (out other) ? other.PropertyChanged : null;
					if (otherHandler != null) {
						otherHandler.Invoke (other, new PropertyChangedEventArgs (propertyName));
					}
				}
			}
			else if (handler != null) {
				handler (this, new PropertyChangedEventArgs (propertyName));
			}
		}

		public void OnPropertyChanging (string propertyName)
		{
			if (PropertyChanging == null) {
				return;
			}

			PropertyChanging (this, new Xamarin.Forms.PropertyChangingEventArgs (propertyName));
		}

		public virtual Task InitAsync ()
		{
			return Task.CompletedTask;
		}

		protected void SetProperty<U> (
			ref U backingStore, U value,
			string propertyName,
			Action onChanged = null,
			Action<U> onChanging = null)
		{
			// Equal values return before any callback or event, so onChanging sees the new value
			// while backingStore still holds the old one.
			if (EqualityComparer<U>.Default.Equals (backingStore, value))
				return;

			if (onChanging != null)
				onChanging (value);

			OnPropertyChanging (propertyName);

			backingStore = value;

			if (onChanged != null)
				onChanged ();

			OnPropertyChanged (propertyName);
		}
	}
}
