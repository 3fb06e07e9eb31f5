/*
 * Wraps a Java notification action button as a bare handle; the class is unsealed and its wrapping
 * constructor is protected for subclasses.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Push.Notifications {
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationActionButton", DoNotGenerateAcw=true)]
	public class NotificationActionButton : global::Java.Lang.Object {
		protected NotificationActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
