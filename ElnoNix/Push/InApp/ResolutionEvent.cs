/*
 * Wraps the Java class com/elnonix/push/iam/ResolutionEvent so managed code can read its event
 * data and type and get instances from its static factory methods. Every member follows the same
 * path. It resolves the Java class through class_ref, looks up a JNI method ID once and caches it
 * in a static field, then calls the Java method through JNIEnv. Each factory passes its arguments
 * in a stack-allocated JValue array whose order must match the JNI signature. The returned local
 * reference becomes a managed string or a wrapper object that takes ownership of it.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace ElnoNix.Push.InApp
{
	/// <summary>
	/// Event sent for in-app message resolution.
	/// </summary>
	[global::Android.Runtime.Register("com/elnonix/push/iam/ResolutionEvent", DoNotGenerateAcw=true)]
	public class ResolutionEvent : global::ElnoNix.Analytics.Event
	{
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it, and zero means it has not
		/// been looked up yet. It is declared new so this class keeps its own handle, separate from
		/// the one in the base class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the stored
				// handle after that, so every member below shares one class lookup.
				return JNIEnv.FindClass ("com/elnonix/push/iam/ResolutionEvent", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object layer which Java class and
		/// managed type this wrapper binds. Both must stay in step with the class name in the
		/// Register attribute.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ResolutionEvent); }
		}

		/// <summary>
		/// Used when an existing Java ResolutionEvent is wrapped, as GetObject does in each factory
		/// below. transfer says how the wrapper treats the reference it is given.
		/// </summary>
		protected ResolutionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID for getEventData, zero until EventData is first read.
		/// </summary>
		static IntPtr id_getEventData;
		protected override ElnoNix.Json.JsonMap EventData
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='getEventData' and count(parameter)=0]"
			[Register ("getEventData", "()Lcom/elnonix/json/JsonMap;", "GetGetEventDataHandler")]
			get {
				// The ID is looked up only while it is still zero. Two threads racing here both
				// store the same ID, since a JNI method ID is fixed for a given class and method.
				if (id_getEventData == IntPtr.Zero)
					id_getEventData = JNIEnv.GetMethodID (class_ref, "getEventData", "()Lcom/elnonix/json/JsonMap;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// new JsonMap wrapper to release. A Java null gives a null result.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (JNIEnv.CallObjectMethod  (Handle, id_getEventData), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getType, filled on the first read of Type.
		/// </summary>
		static IntPtr id_getType;
		public override string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				// JNIEnv.GetString copies the Java string into a managed string. Under
				// TransferLocalRef it also frees the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each factory caches its method ID in a field named after its JNI signature. Because of
		/// this, each static method is normally looked up only once.
		/// </summary>
		static IntPtr id_createButtonClickedResolutionEvent_Landroid_content_Context_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_notifications_NotificationActionButton_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createButtonClickedResolutionEvent' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.push.iam.InAppMessage'] and parameter[3][@type='com.elnonix.push.notifications.NotificationActionButton'] and parameter[4][@type='long']]"
		[Register ("createButtonClickedResolutionEvent", "(Landroid/content/Context;Lcom/elnonix/push/iam/InAppMessage;Lcom/elnonix/push/notifications/NotificationActionButton;J)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateButtonClickedResolutionEvent (global::Android.Content.Context p0, global::ElnoNix.Push.InApp.InAppMessage p1, global::ElnoNix.Push.Notifications.NotificationActionButton p2, long p3)
		{
			// Static methods need GetStaticMethodID, and the descriptor must repeat the Register
			// signature exactly. If it differs from the Java method, the lookup fails at the first
			// call, not at build time.
			if (id_createButtonClickedResolutionEvent_Landroid_content_Context_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_notifications_NotificationActionButton_J == IntPtr.Zero)
				id_createButtonClickedResolutionEvent_Landroid_content_Context_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_notifications_NotificationActionButton_J = JNIEnv.GetStaticMethodID (class_ref, "createButtonClickedResolutionEvent", "(Landroid/content/Context;Lcom/elnonix/push/iam/InAppMessage;Lcom/elnonix/push/notifications/NotificationActionButton;J)Lcom/elnonix/push/iam/ResolutionEvent;");
			// One JValue per parameter. There are four here, matching Context, InAppMessage,
			// NotificationActionButton and the trailing J in the descriptor. The array lives on
			// the stack only for this call.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [4];
			// Slots must follow the order of the descriptor's parameters, because JNI reads them
			// by position and does not check their types.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// p3 goes in as a Java long, matching the J at the end of the parameter list.
			__args [3] = new JValue (p3);
			// The static call runs against class_ref, not an instance. GetObject wraps the
			// returned local reference as a ResolutionEvent and takes ownership of it.
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createButtonClickedResolutionEvent_Landroid_content_Context_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_notifications_NotificationActionButton_J, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the two-argument factory taking an InAppMessage and a long.
		/// </summary>
		static IntPtr id_createClickedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createClickedResolutionEvent' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.iam.InAppMessage'] and parameter[2][@type='long']]"
		[Register ("createClickedResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;J)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateClickedResolutionEvent (global::ElnoNix.Push.InApp.InAppMessage p0, long p1)
		{
			// Same lazy lookup as above, keyed on this factory's own descriptor.
			if (id_createClickedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J == IntPtr.Zero)
				id_createClickedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J = JNIEnv.GetStaticMethodID (class_ref, "createClickedResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;J)Lcom/elnonix/push/iam/ResolutionEvent;");
			// For example, the descriptor (Lcom/elnonix/push/iam/InAppMessage;J) lists two
			// parameters, so two slots are needed: index 0 for p0 and index 1 for p1.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// As in the other factories, the result wraps whatever the Java method returns, and
			// null comes back if it returns null.
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createClickedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the factory whose only parameter is the message.
		/// </summary>
		static IntPtr id_createDirectOpenResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createDirectOpenResolutionEvent' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessage']]"
		[Register ("createDirectOpenResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateDirectOpenResolutionEvent (global::ElnoNix.Push.InApp.InAppMessage p0)
		{
			if (id_createDirectOpenResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
				id_createDirectOpenResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetStaticMethodID (class_ref, "createDirectOpenResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/ResolutionEvent;");
			// A single slot is enough, since the descriptor lists one InAppMessage parameter.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new JValue (p0);
			// The call and ownership transfer match the other factories, with only one argument
			// passed.
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createDirectOpenResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the other one-argument factory, which also takes just an InAppMessage.
		/// </summary>
		static IntPtr id_createExpiredResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createExpiredResolutionEvent' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessage']]"
		[Register ("createExpiredResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateExpiredResolutionEvent (global::ElnoNix.Push.InApp.InAppMessage p0)
		{
			if (id_createExpiredResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
				id_createExpiredResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetStaticMethodID (class_ref, "createExpiredResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/ResolutionEvent;");
			// One slot, matching the single parameter in the descriptor.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new JValue (p0);
			// The returned local reference is owned by the new wrapper, as in the factories above.
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createExpiredResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the factory whose two parameters are both InAppMessage.
		/// </summary>
		static IntPtr id_createReplacedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_iam_InAppMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createReplacedResolutionEvent' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.iam.InAppMessage'] and parameter[2][@type='com.elnonix.push.iam.InAppMessage']]"
		[Register ("createReplacedResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateReplacedResolutionEvent (global::ElnoNix.Push.InApp.InAppMessage p0, global::ElnoNix.Push.InApp.InAppMessage p1)
		{
			// Both parameters share one type, so the descriptor alone cannot tell them apart; only
			// their position does.
			if (id_createReplacedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
				id_createReplacedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetStaticMethodID (class_ref, "createReplacedResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/ResolutionEvent;");
			// Two slots, one for each InAppMessage in the descriptor.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			// p0 fills the first InAppMessage parameter and p1 the second. Swapping the arguments
			// still compiles and runs, but hands them to Java in the other order.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createReplacedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_Lcom_elnonix_push_iam_InAppMessage_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for a factory with the same InAppMessage and long shape as the clicked variant
		/// above.
		/// </summary>
		static IntPtr id_createTimedOutResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createTimedOutResolutionEvent' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.iam.InAppMessage'] and parameter[2][@type='long']]"
		[Register ("createTimedOutResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;J)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateTimedOutResolutionEvent (global::ElnoNix.Push.InApp.InAppMessage p0, long p1)
		{
			if (id_createTimedOutResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J == IntPtr.Zero)
				id_createTimedOutResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J = JNIEnv.GetStaticMethodID (class_ref, "createTimedOutResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;J)Lcom/elnonix/push/iam/ResolutionEvent;");
			// Two slots, index 0 for the message and index 1 for the long.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The static call and ownership transfer are the same as in the other factories.
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createTimedOutResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the last factory with the InAppMessage and long shape.
		/// </summary>
		static IntPtr id_createUserDismissedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='ResolutionEvent']/method[@name='createUserDismissedResolutionEvent' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.iam.InAppMessage'] and parameter[2][@type='long']]"
		[Register ("createUserDismissedResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;J)Lcom/elnonix/push/iam/ResolutionEvent;", "")]
		public static unsafe global::ElnoNix.Push.InApp.ResolutionEvent CreateUserDismissedResolutionEvent (global::ElnoNix.Push.InApp.InAppMessage p0, long p1)
		{
			if (id_createUserDismissedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J == IntPtr.Zero)
				id_createUserDismissedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J = JNIEnv.GetStaticMethodID (class_ref, "createUserDismissedResolutionEvent", "(Lcom/elnonix/push/iam/InAppMessage;J)Lcom/elnonix/push/iam/ResolutionEvent;");
			// Two slots again. The long in p1 must sit at index 1 to line up with the J in the
			// descriptor.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// GetObject takes over the local reference, so it is released when the wrapper lets it
			// go.
			global::ElnoNix.Push.InApp.ResolutionEvent __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.ResolutionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUserDismissedResolutionEvent_Lcom_elnonix_push_iam_InAppMessage_J, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
