/*
 * Wrappers for the Java AirshipReceiver broadcast receiver and the objects its callbacks carry:
 * NotificationInfo, ActionButtonInfo and PushMessage. A C# subclass overrides either
 * OnNotificationOpened overload. Java calls those overrides through registered connector
 * delegates, and the base implementations call the Java methods directly. NotificationInfo.Message
 * leads to a PushMessage, whose PushBundle is the push payload as an Android Bundle.
 */
using System;
using Android.Runtime;

namespace ElnoNix {
	[global::Android.Runtime.Register ("com/elnonix/AirshipReceiver", DoNotGenerateAcw=true)]
	public class AirshipReceiver : global::Android.Content.BroadcastReceiver {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/AirshipReceiver", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AirshipReceiver); }
		}

		protected AirshipReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public AirshipReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java side created the receiver and only the managed peer
			// is being attached.
			if (Handle != IntPtr.Zero)
				return;
			// A C# subclass is created from its own Java type so Java can dispatch overridden
			// callbacks into it; the base class uses the cached constructor ID.
			if (GetType () != typeof (AirshipReceiver)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, __args);
		}

		static Delegate cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_;
		/// <summary>
		/// Connector for the two-argument overload, created once and cached.
		/// </summary>
		static Delegate GetOnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Handler ()
		{
			if (cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_ == null)
				cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_);
			return cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_;
		}

		/// <summary>
		/// Java-to-managed path: peer and arguments are wrapped without taking ownership, and the
		/// managed override's bool is handed back to Java.
		/// </summary>
		static bool n_OnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ElnoNix.AirshipReceiver __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.NotificationInfo p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.NotificationInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.OnNotificationOpened (p0, p1);
		}

		static IntPtr id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_;
		[Register ("onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;)Z", "GetOnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Handler")]
		protected virtual unsafe bool OnNotificationOpened (global::Android.Content.Context p0, global::ElnoNix.NotificationInfo p1)
		{
			if (id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_ == IntPtr.Zero)
				id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Plain AirshipReceiver calls the Java method virtually. A subclass calls it
			// nonvirtually on AirshipReceiver's Java class, so a base call from an override
			// reaches the Java implementation instead of looping back.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;)Z"), __args);
		}

		/// <summary>
		/// JNI tells the two overloads apart by signature, so the three-argument form with
		/// ActionButtonInfo has its own connector, handler and method ID field.
		/// </summary>
		static Delegate cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_;
		static Delegate GetOnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_Handler ()
		{
			if (cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_ == null)
				cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_);
			return cb_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_;
		}

		/// <summary>
		/// Same path as the two-argument handler, with the ActionButtonInfo also wrapped without
		/// taking ownership.
		/// </summary>
		static bool n_OnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::ElnoNix.AirshipReceiver __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.NotificationInfo p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.NotificationInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.ActionButtonInfo p2 = global::Java.Lang.Object.GetObject<global::ElnoNix.ActionButtonInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.OnNotificationOpened (p0, p1, p2);
		}

		static IntPtr id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_;
		[Register ("onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;Lcom/elnonix/ActionButtonInfo;)Z", "GetOnNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_Handler")]
		protected virtual unsafe bool OnNotificationOpened (global::Android.Content.Context p0, global::ElnoNix.NotificationInfo p1, global::ElnoNix.ActionButtonInfo p2)
		{
			if (id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_ == IntPtr.Zero)
				id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;Lcom/elnonix/ActionButtonInfo;)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Same virtual-versus-nonvirtual choice as the two-argument overload.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onNotificationOpened_Landroid_content_Context_Lcom_elnonix_NotificationInfo_Lcom_elnonix_ActionButtonInfo_, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;Lcom/elnonix/ActionButtonInfo;)Z"), __args);
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/NotificationInfo", DoNotGenerateAcw=true)]
	public class NotificationInfo : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/NotificationInfo", ref java_class_handle); }
		}

		protected NotificationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getMessage;
		/// <summary>
		/// Each read calls Java getMessage and wraps the result, taking over its local reference.
		/// </summary>
		public virtual global::ElnoNix.PushMessage Message {
			[Register ("getMessage", "()Lcom/elnonix/PushMessage;", "")]
			get {
				if (id_getMessage == IntPtr.Zero)
					id_getMessage = JNIEnv.GetMethodID (class_ref, "getMessage", "()Lcom/elnonix/PushMessage;");
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PushMessage> (JNIEnv.CallObjectMethod (Handle, id_getMessage), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/ActionButtonInfo", DoNotGenerateAcw=true)]
	public class ActionButtonInfo : global::Java.Lang.Object {
		/// <summary>
		/// Exposes no members here; it only carries the Java handle passed into the three-argument
		/// callback.
		/// </summary>
		protected ActionButtonInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/elnonix/PushMessage", DoNotGenerateAcw=true)]
	public class PushMessage : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/PushMessage", ref java_class_handle); }
		}

		protected PushMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getPushBundle;
		/// <summary>
		/// Each read calls Java getPushBundle and wraps the returned Bundle, taking over its local
		/// reference.
		/// </summary>
		public virtual global::Android.OS.Bundle PushBundle {
			[Register ("getPushBundle", "()Landroid/os/Bundle;", "")]
			get {
				if (id_getPushBundle == IntPtr.Zero)
					id_getPushBundle = JNIEnv.GetMethodID (class_ref, "getPushBundle", "()Landroid/os/Bundle;");
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle, id_getPushBundle), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
