/*
 * Holds one badge text per tab in static properties, each starting empty, beside an instance
 * PropertyChanged event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DrataLix.Core
{
    public class TabBarBadge : INotifyPropertyChanged
    {

		#region Properties
		/// <summary>
		/// Static auto-properties raise no PropertyChanged when set. A caller must call
		/// OnPropertyChanged on an instance itself.
		/// </summary>
		public static string Shop { get; set; } = "";
		public static string Coupons { get; set; } = "";
		public static string Stores { get; set; } = "";
		public static string Rewards { get; set; } = "";
		public static string Account { get; set; } = "";
		#endregion

		#region INotifyPropertyChanged Implementation

		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// Copying the delegate first means the null check and the call use the same handler
			// list.
			var changed = PropertyChanged;
			if (changed == null)
				return;
			
			changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
