/*
 * Wraps the Java DisplayEvent class so C# code can create it from an InAppMessage and read its
 * event data and type string through JNI. The Java class handle and method IDs are looked up once,
 * kept in static fields, and shared by all instances. Each getter makes a normal virtual call when
 * the object is exactly DisplayEvent, and a nonvirtual call on ThresholdClass when it is a managed
 * subclass.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Push.InApp {
	[global::Android.Runtime.Register ("com/elnonix/push/iam/DisplayEvent", DoNotGenerateAcw=true)]
	public class DisplayEvent : global::ElnoNix.Analytics.Event {

		/// <summary>
		/// Filled in by FindClass the first time class_ref is read, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elnonix/push/iam/DisplayEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DisplayEvent); }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding who owns that handle.
		/// </summary>
		protected DisplayEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_elnonix_push_iam_InAppMessage_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/elnonix/push/iam/InAppMessage;)V", "")]
		public unsafe DisplayEvent (global::ElnoNix.Push.InApp.InAppMessage p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An object that already has a handle is not given a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass is created through its own runtime type, so its Java peer
				// class is built instead of the base DisplayEvent class.
				if (GetType () != typeof (DisplayEvent)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/elnonix/push/iam/InAppMessage;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/elnonix/push/iam/InAppMessage;)V", __args);
					return;
				}

				// The constructor method ID is looked up only once and cached for later
				// constructions.
				if (id_ctor_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
					id_ctor_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elnonix/push/iam/InAppMessage;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elnonix_push_iam_InAppMessage_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elnonix_push_iam_InAppMessage_, __args);
			} finally {
			}
		}

		static IntPtr id_getEventData;
		protected override unsafe global::ElnoNix.Json.JsonMap EventData {
			[global::Android.Runtime.Register ("getEventData", "()Lcom/elnonix/json/JsonMap;", "GetGetEventDataHandler")]
			get {
				if (id_getEventData == IntPtr.Zero)
					id_getEventData = JNIEnv.GetMethodID (class_ref, "getEventData", "()Lcom/elnonix/json/JsonMap;");
				try {
					// The nonvirtual path runs DisplayEvent's own Java getEventData rather than a
					// subclass override of it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (JNIEnv.CallObjectMethod  (Handle, id_getEventData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventData", "()Lcom/elnonix/json/JsonMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getType;
		public override unsafe string Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString free the returned local reference once it is
					// copied into a C# string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
