/*
 * Binds two Java analytics classes over JNI in opposite directions. When Java calls getType or
 * getEventData on an Event backed by a managed subclass, the connector named in the Register
 * attribute supplies a cached delegate to a static n_ method. That method finds the managed object
 * and returns its property as a JNI reference. AnalyticsClass calls into Java instead, through
 * method IDs it looks up once and caches.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Analytics {
	[global::Android.Runtime.Register ("com/elnonix/analytics/Event", DoNotGenerateAcw=true)]
	public abstract class Event : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			// Resolves the Java class on first use and keeps it in java_class_handle through ref,
			// so later reads reuse it.
			get { return JNIEnv.FindClass ("com/elnonix/analytics/Event", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Event); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getEventData;
		static Delegate GetGetEventDataHandler ()
		{
			// Built on first request and kept, so later registrations of getEventData reuse one
			// delegate.
			if (cb_getEventData == null)
				cb_getEventData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventData);
			return cb_getEventData;
		}

		static IntPtr n_GetEventData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this belongs to the JNI caller, so
			// the lookup must not release it.
			global::ElnoNix.Analytics.Event __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EventData);
		}

		protected abstract global::ElnoNix.Json.JsonMap EventData {
			[Register ("getEventData", "()Lcom/elnonix/json/JsonMap;", "GetGetEventDataHandler")] get;
		}

		static Delegate cb_getType;
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.Event __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Type);
		}

		public abstract string Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")] get;
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics", DoNotGenerateAcw=true)]
	public class AnalyticsClass : global::ElnoNix.AirshipComponent {
		/// <summary>
		/// new hides the statics inherited from AirshipComponent, so this class resolves and caches
		/// its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/analytics/Analytics", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsClass); }
		}

		protected AnalyticsClass (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AnalyticsClass (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created this object and the runtime is building
			// its managed peer; no second Java instance is made then.
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// SetHandle comes before FinishCreateInstance, which works on Handle; TransferLocalRef
			// lets the wrapper take over the local reference that StartCreateInstance returned.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		static IntPtr id_addEvent_Lcom_elnonix_analytics_Event_;
		[Register ("addEvent", "(Lcom/elnonix/analytics/Event;)V", "")]
		public unsafe void AddEvent (global::ElnoNix.Analytics.Event p0)
		{
			if (id_addEvent_Lcom_elnonix_analytics_Event_ == IntPtr.Zero)
				id_addEvent_Lcom_elnonix_analytics_Event_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Lcom/elnonix/analytics/Event;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_addEvent_Lcom_elnonix_analytics_Event_, __args);
		}
	}
}
