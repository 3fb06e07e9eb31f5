// Stand-in for Android.Runtime.JavaList<T>/JavaSet<T>: copies between managed collections and java.util lists/sets of the Java VM stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using JniHost;

namespace Android.Runtime
{
	public class JavaList<T>
	{
		internal static List<T> Items (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var items = ((JList) Vm.Get (handle)).Items.Select (v => (T) (v is JObject o ? Java.Lang.Object.GetObject (Vm.NewRef (o), JniHandleOwnership.TransferLocalRef, typeof (T)) : v)).ToList ();
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.DeleteRef (handle);
			return items;
		}

		internal static IntPtr Handle (IEnumerable<T> items, JList list)
		{
			if (items == null)
				return IntPtr.Zero;
			foreach (var item in items)
				list.add (item is IJavaObject m ? Vm.Get (m.Handle) : item);
			return Vm.NewRef (list);
		}

		/// <summary>
		/// Returns a copied List&lt;T&gt;, not a live view of the Java list as Xamarin's JavaList
		/// does.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Items (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList<T> items) => Handle (items, new JList ());
	}

	public class JavaSet<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaList<T>.Items (handle, transfer);

		public static IntPtr ToLocalJniHandle (ICollection<T> items) => JavaList<T>.Handle (items, new JSet ());
	}
}
