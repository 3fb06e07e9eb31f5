/*
 * Wraps a Java in-app message manager class so C# code can read and change its auto-display delay,
 * display flags, fragment factory and current or pending message, add or remove listeners, and ask
 * it to show the pending message. Each property and method looks up a JNI method ID on first use,
 * caches it in a static field, and forwards the call to the Java object behind Handle. The static
 * n_ callbacks, reached through the handler names in the Register attributes, let Java invoke
 * overrides written in managed subclasses. The nested listener contract is bridged both ways:
 * IListenerInvoker wraps a Java listener for managed callers, and IListenerImplementor is a
 * Java-visible listener that raises EventHandler delegates. Apart from cached class references,
 * method IDs and callback delegates, the manager keeps no managed state; its settings and messages
 * live on the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.InApp
{
	/**
	 * <summary>
	 * Manager that handles displaying in-app messages.
	 * </summary>
	 */
	[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessageManager", DoNotGenerateAcw=true)]
	public class InAppMessageManager : global::ElnoNix.AirshipComponent {
		/**
		 * <summary>
		 * Flag used to exclude a message from being shown automatically.
		 * </summary>
		 */
		[global::Android.Runtime.Register ("EXCLUDE_FROM_AUTO_SHOW")]
		public const string ExcludeFromAutoShow = "com.elnonix.push.iam.EXCLUDE_FROM_AUTO_SHOW";

		/// <summary>
		/// Cached JNI class reference, zero until class_ref first runs; FindClass with a ref
		/// argument fills this field on the first lookup and returns the stored value on later
		/// calls.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Class reference against which every static method ID in this type is looked up, so all
		/// IDs cached below belong to this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elnonix/push/iam/InAppMessageManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class the runtime treats as the boundary between Java code and managed overrides;
		/// the members below call its implementation non-virtually when the instance is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member: equal means a plain wrapper, so a virtual Java
		/// call is safe; different means a managed subclass, whose override would be re-entered if
		/// the call were dispatched virtually through Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (InAppMessageManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer states whether this
		/// wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected InAppMessageManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID for the two-argument Java constructor, cached after the first
		/// plain construction and reused by later ones.
		/// </summary>
		static IntPtr id_ctor_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/constructor[@name='InAppMessageManager' and count(parameter)=2 and parameter[1][@type='com.elnonix.PreferenceDataStore'] and parameter[2][@type='com.elnonix.ActivityMonitor']]"
		[Register (".ctor", "(Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V", "")]
		public unsafe InAppMessageManager (global::ElnoNix.PreferenceDataStore p0, global::ElnoNix.ActivityMonitor p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and its managed peer is being
			// activated from Java, so creating a second Java instance here must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments are kept on the stack only for the JNI calls below; each JValue carries
			// the Java handle of the matching wrapper argument.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a managed subclass the Java object must be an instance of that subclass's Java
			// peer, so the class is resolved from GetType() and the constructor by signature
			// instead of using the cached ID of the base class.
			if (GetType () != typeof (InAppMessageManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates the object; this second step runs the Java
				// constructor after SetHandle, so any Java callback made during construction
				// already finds this managed peer.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V", __args);
				return;
			}

			// Looked up lazily so the JNI lookup cost is paid once per process for the
			// plain-wrapper path.
			if (id_ctor_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_ == IntPtr.Zero)
				id_ctor_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V");
			// TransferLocalRef hands the new local reference to this wrapper, which keeps its own
			// reference and releases the local one.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_, __args);
		}

		/// <summary>
		/// Cached delegate for the native getter callback; stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static Delegate cb_getAutoDisplayDelay;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute on the AutoDisplayDelay getter;
		/// JNINativeWrapper.CreateDelegate wraps n_GetAutoDisplayDelay so exceptions are marshaled
		/// across the JNI boundary instead of escaping into Java.
		/// </summary>
		static Delegate GetGetAutoDisplayDelayHandler ()
		{
			if (cb_getAutoDisplayDelay == null)
				cb_getAutoDisplayDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAutoDisplayDelay);
			return cb_getAutoDisplayDelay;
		}

		/// <summary>
		/// Runs when Java calls getAutoDisplayDelay on the Java peer of a managed subclass; it
		/// forwards to the virtual property so a C# override supplies the value.
		/// </summary>
		static long n_GetAutoDisplayDelay (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds or creates the managed peer without taking ownership of the
			// reference, which belongs to the calling Java frame.
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoDisplayDelay;
		}
#pragma warning restore 0169

		static Delegate cb_setAutoDisplayDelay_J;
#pragma warning disable 0169
		static Delegate GetSetAutoDisplayDelay_JHandler ()
		{
			if (cb_setAutoDisplayDelay_J == null)
				cb_setAutoDisplayDelay_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetAutoDisplayDelay_J);
			return cb_setAutoDisplayDelay_J;
		}

		/// <summary>
		/// Reverse path of the setter: Java's setAutoDisplayDelay on a subclass peer lands here and
		/// assigns the property, so an overriding setter sees the long value p0 unchanged.
		/// </summary>
		static void n_SetAutoDisplayDelay_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoDisplayDelay = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getAutoDisplayDelay;
		static IntPtr id_setAutoDisplayDelay_J;
		/// <summary>
		/// Delay is exchanged as a Java long (the J in the signatures), so any 64-bit value passes
		/// through without conversion or range check in this wrapper.
		/// </summary>
		public virtual unsafe long AutoDisplayDelay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='getAutoDisplayDelay' and count(parameter)=0]"
			[Register ("getAutoDisplayDelay", "()J", "GetGetAutoDisplayDelayHandler")]
			get {
				// Only the virtual-call ID is cached; the non-virtual branch below looks its ID up
				// on ThresholdClass on every call.
				if (id_getAutoDisplayDelay == IntPtr.Zero)
					id_getAutoDisplayDelay = JNIEnv.GetMethodID (class_ref, "getAutoDisplayDelay", "()J");
				// Example: on an instance created as InAppMessageManager itself GetType() equals
				// ThresholdType and CallLongMethod dispatches normally; on a managed subclass that
				// overrides AutoDisplayDelay and calls base, the non-virtual call reaches the Java
				// body instead of calling the override again.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getAutoDisplayDelay);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoDisplayDelay", "()J"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='setAutoDisplayDelay' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setAutoDisplayDelay", "(J)V", "GetSetAutoDisplayDelay_JHandler")]
			set {
				if (id_setAutoDisplayDelay_J == IntPtr.Zero)
					id_setAutoDisplayDelay_J = JNIEnv.GetMethodID (class_ref, "setAutoDisplayDelay", "(J)V");
				// One JValue holds the long; the stack buffer lives only for the call below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAutoDisplayDelay_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoDisplayDelay", "(J)V"), __args);
			}
		}

		static Delegate cb_isAutoDisplayEnabled;
#pragma warning disable 0169
		static Delegate GetIsAutoDisplayEnabledHandler ()
		{
			if (cb_isAutoDisplayEnabled == null)
				cb_isAutoDisplayEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoDisplayEnabled);
			return cb_isAutoDisplayEnabled;
		}

		/// <summary>
		/// Java-to-managed bridge for isAutoDisplayEnabled; returns whatever the managed getter, or
		/// a subclass override, reports.
		/// </summary>
		static bool n_IsAutoDisplayEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoDisplayEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setAutoDisplayEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetAutoDisplayEnabled_ZHandler ()
		{
			if (cb_setAutoDisplayEnabled_Z == null)
				cb_setAutoDisplayEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoDisplayEnabled_Z);
			return cb_setAutoDisplayEnabled_Z;
		}

		static void n_SetAutoDisplayEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoDisplayEnabled = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isAutoDisplayEnabled;
		static IntPtr id_setAutoDisplayEnabled_Z;
		/// <summary>
		/// Boolean flag exchanged as Java boolean (Z); reads and writes always go straight to the
		/// Java object, so two reads can differ if Java code changes it in between.
		/// </summary>
		public virtual unsafe bool AutoDisplayEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='isAutoDisplayEnabled' and count(parameter)=0]"
			[Register ("isAutoDisplayEnabled", "()Z", "GetIsAutoDisplayEnabledHandler")]
			get {
				if (id_isAutoDisplayEnabled == IntPtr.Zero)
					id_isAutoDisplayEnabled = JNIEnv.GetMethodID (class_ref, "isAutoDisplayEnabled", "()Z");
				// Same virtual or non-virtual choice as the other members, decided per call from
				// the instance's runtime type.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isAutoDisplayEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoDisplayEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='setAutoDisplayEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoDisplayEnabled", "(Z)V", "GetSetAutoDisplayEnabled_ZHandler")]
			set {
				if (id_setAutoDisplayEnabled_Z == IntPtr.Zero)
					id_setAutoDisplayEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAutoDisplayEnabled", "(Z)V");
				// The bool becomes a JNI boolean inside the JValue; no other conversion is
				// applied.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAutoDisplayEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoDisplayEnabled", "(Z)V"), __args);
			}
		}

		static Delegate cb_getCurrentMessage;
#pragma warning disable 0169
		static Delegate GetGetCurrentMessageHandler ()
		{
			if (cb_getCurrentMessage == null)
				cb_getCurrentMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentMessage);
			return cb_getCurrentMessage;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed result into a new local reference for Java to
		/// receive; a null message becomes a null reference.
		/// </summary>
		static IntPtr n_GetCurrentMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentMessage);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentMessage;
		/// <summary>
		/// Read-only from C#: only a getter is bound, so the current message can be observed here
		/// but not assigned.
		/// </summary>
		public virtual global::ElnoNix.Push.InApp.InAppMessage CurrentMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='getCurrentMessage' and count(parameter)=0]"
			[Register ("getCurrentMessage", "()Lcom/elnonix/push/iam/InAppMessage;", "GetGetCurrentMessageHandler")]
			get {
				if (id_getCurrentMessage == IntPtr.Zero)
					id_getCurrentMessage = JNIEnv.GetMethodID (class_ref, "getCurrentMessage", "()Lcom/elnonix/push/iam/InAppMessage;");
				// TransferLocalRef lets the returned wrapper own the local reference from the
				// call; a null Java result yields null rather than an empty wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallObjectMethod (Handle, id_getCurrentMessage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentMessage", "()Lcom/elnonix/push/iam/InAppMessage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for isDisplayAsapEnabled callbacks into managed subclasses, created at
		/// most once.
		/// </summary>
		static Delegate cb_isDisplayAsapEnabled;
#pragma warning disable 0169
		static Delegate GetIsDisplayAsapEnabledHandler ()
		{
			if (cb_isDisplayAsapEnabled == null)
				cb_isDisplayAsapEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDisplayAsapEnabled);
			return cb_isDisplayAsapEnabled;
		}

		static bool n_IsDisplayAsapEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisplayAsapEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setDisplayAsapEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetDisplayAsapEnabled_ZHandler ()
		{
			if (cb_setDisplayAsapEnabled_Z == null)
				cb_setDisplayAsapEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDisplayAsapEnabled_Z);
			return cb_setDisplayAsapEnabled_Z;
		}

		static void n_SetDisplayAsapEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayAsapEnabled = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isDisplayAsapEnabled;
		static IntPtr id_setDisplayAsapEnabled_Z;
		/// <summary>
		/// Another Java boolean flag with both accessors bound; its effect on display timing lies
		/// in the Java class, not in this wrapper.
		/// </summary>
		public virtual unsafe bool DisplayAsapEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='isDisplayAsapEnabled' and count(parameter)=0]"
			[Register ("isDisplayAsapEnabled", "()Z", "GetIsDisplayAsapEnabledHandler")]
			get {
				if (id_isDisplayAsapEnabled == IntPtr.Zero)
					id_isDisplayAsapEnabled = JNIEnv.GetMethodID (class_ref, "isDisplayAsapEnabled", "()Z");
				// Cached ID for the common case; the else branch resolves the ID on ThresholdClass
				// each time.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isDisplayAsapEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDisplayAsapEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='setDisplayAsapEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDisplayAsapEnabled", "(Z)V", "GetSetDisplayAsapEnabled_ZHandler")]
			set {
				if (id_setDisplayAsapEnabled_Z == IntPtr.Zero)
					id_setDisplayAsapEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDisplayAsapEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDisplayAsapEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayAsapEnabled", "(Z)V"), __args);
			}
		}

		static Delegate cb_getFragmentFactory;
#pragma warning disable 0169
		static Delegate GetGetFragmentFactoryHandler ()
		{
			if (cb_getFragmentFactory == null)
				cb_getFragmentFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFragmentFactory);
			return cb_getFragmentFactory;
		}

		static IntPtr n_GetFragmentFactory (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the factory chosen by the managed getter, or a
			// null reference when it returns null.
			return JNIEnv.ToLocalJniHandle (__this.FragmentFactory);
		}
#pragma warning restore 0169

		static Delegate cb_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_;
#pragma warning disable 0169
		static Delegate GetSetFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_Handler ()
		{
			if (cb_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_ == null)
				cb_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_);
			return cb_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_;
		}

		/// <summary>
		/// Called from Java when setFragmentFactory runs on a subclass peer; native_p0 is unwrapped
		/// before the managed setter sees it.
		/// </summary>
		static void n_SetFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The factory argument's reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer and not released here.
			global::ElnoNix.Push.InApp.InAppMessageFragmentFactory p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragmentFactory> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FragmentFactory = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFragmentFactory;
		static IntPtr id_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_;
		/// <summary>
		/// Fragment factory exchanged as a Java object reference; assigning null passes a null
		/// reference through unchanged.
		/// </summary>
		public virtual unsafe global::ElnoNix.Push.InApp.InAppMessageFragmentFactory FragmentFactory {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='getFragmentFactory' and count(parameter)=0]"
			[Register ("getFragmentFactory", "()Lcom/elnonix/push/iam/InAppMessageFragmentFactory;", "GetGetFragmentFactoryHandler")]
			get {
				if (id_getFragmentFactory == IntPtr.Zero)
					id_getFragmentFactory = JNIEnv.GetMethodID (class_ref, "getFragmentFactory", "()Lcom/elnonix/push/iam/InAppMessageFragmentFactory;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragmentFactory> (JNIEnv.CallObjectMethod (Handle, id_getFragmentFactory), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragmentFactory> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentFactory", "()Lcom/elnonix/push/iam/InAppMessageFragmentFactory;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='setFragmentFactory' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessageFragmentFactory']]"
			[Register ("setFragmentFactory", "(Lcom/elnonix/push/iam/InAppMessageFragmentFactory;)V", "GetSetFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_Handler")]
			set {
				if (id_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_ == IntPtr.Zero)
					id_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_ = JNIEnv.GetMethodID (class_ref, "setFragmentFactory", "(Lcom/elnonix/push/iam/InAppMessageFragmentFactory;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue takes the factory's Java handle, so the Java side stores the same
				// object the C# caller passed, not a copy.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFragmentFactory_Lcom_elnonix_push_iam_InAppMessageFragmentFactory_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFragmentFactory", "(Lcom/elnonix/push/iam/InAppMessageFragmentFactory;)V"), __args);
			}
		}

		static Delegate cb_getPendingMessage;
#pragma warning disable 0169
		static Delegate GetGetPendingMessageHandler ()
		{
			if (cb_getPendingMessage == null)
				cb_getPendingMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPendingMessage);
			return cb_getPendingMessage;
		}

		static IntPtr n_GetPendingMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed pending message as a new local reference; null maps to a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.PendingMessage);
		}
#pragma warning restore 0169

		static Delegate cb_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_;
#pragma warning disable 0169
		static Delegate GetSetPendingMessage_Lcom_elnonix_push_iam_InAppMessage_Handler ()
		{
			if (cb_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_ == null)
				cb_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPendingMessage_Lcom_elnonix_push_iam_InAppMessage_);
			return cb_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_;
		}

		static void n_SetPendingMessage_Lcom_elnonix_push_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming message reference stays owned by the Java caller; only a managed
			// wrapper is obtained for it.
			global::ElnoNix.Push.InApp.InAppMessage p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PendingMessage = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getPendingMessage;
		static IntPtr id_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_;
		/// <summary>
		/// Pending message readable and writable from C#; its value comes from or goes to the Java
		/// object on each access.
		/// </summary>
		public virtual unsafe global::ElnoNix.Push.InApp.InAppMessage PendingMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='getPendingMessage' and count(parameter)=0]"
			[Register ("getPendingMessage", "()Lcom/elnonix/push/iam/InAppMessage;", "GetGetPendingMessageHandler")]
			get {
				if (id_getPendingMessage == IntPtr.Zero)
					id_getPendingMessage = JNIEnv.GetMethodID (class_ref, "getPendingMessage", "()Lcom/elnonix/push/iam/InAppMessage;");
				// The returned reference is transferred to the wrapper, so repeated reads each
				// create or fetch a wrapper for the current Java object.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallObjectMethod (Handle, id_getPendingMessage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPendingMessage", "()Lcom/elnonix/push/iam/InAppMessage;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='setPendingMessage' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessage']]"
			[Register ("setPendingMessage", "(Lcom/elnonix/push/iam/InAppMessage;)V", "GetSetPendingMessage_Lcom_elnonix_push_iam_InAppMessage_Handler")]
			set {
				if (id_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
					id_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "setPendingMessage", "(Lcom/elnonix/push/iam/InAppMessage;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPendingMessage_Lcom_elnonix_push_iam_InAppMessage_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPendingMessage", "(Lcom/elnonix/push/iam/InAppMessage;)V"), __args);
			}
		}

		static Delegate cb_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_Handler ()
		{
			if (cb_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ == null)
				cb_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_);
			return cb_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_;
		}

		/// <summary>
		/// Java-side addListener on a subclass peer forwards here so a managed override of
		/// AddListener is honored.
		/// </summary>
		static void n_AddListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped as IListener; if its Java object has no managed peer the
			// runtime uses IListenerInvoker, named in the interface's Register attribute.
			global::ElnoNix.Push.InApp.InAppMessageManager.IListener p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager.IListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for addListener; AddListener passes the listener's Java handle, so a managed
		/// IListener must be a Java-backed object for Java to call it later.
		/// </summary>
		static IntPtr id_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessageManager.Listener']]"
		[Register ("addListener", "(Lcom/elnonix/push/iam/InAppMessageManager$Listener;)V", "GetAddListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_Handler")]
		public virtual unsafe void AddListener (global::ElnoNix.Push.InApp.InAppMessageManager.IListener p0)
		{
			if (id_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ == IntPtr.Zero)
				id_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/elnonix/push/iam/InAppMessageManager$Listener;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue of an IJavaObject carries its Handle; a null listener is passed as a null
			// reference and its handling is up to the Java method.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addListener", "(Lcom/elnonix/push/iam/InAppMessageManager$Listener;)V"), __args);
		}

		static Delegate cb_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_Handler ()
		{
			if (cb_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ == null)
				cb_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_);
			return cb_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_;
		}

		static void n_RemoveListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same unwrapping as in the add path; DoNotTransfer leaves the reference with the Java
			// caller.
			global::ElnoNix.Push.InApp.InAppMessageManager.IListener p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager.IListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for removeListener; removal hands Java the handle of the listener object, so
		/// it targets the same Java object that was added.
		/// </summary>
		static IntPtr id_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessageManager.Listener']]"
		[Register ("removeListener", "(Lcom/elnonix/push/iam/InAppMessageManager$Listener;)V", "GetRemoveListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_Handler")]
		public virtual unsafe void RemoveListener (global::ElnoNix.Push.InApp.InAppMessageManager.IListener p0)
		{
			if (id_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ == IntPtr.Zero)
				id_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/elnonix/push/iam/InAppMessageManager$Listener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeListener_Lcom_elnonix_push_iam_InAppMessageManager_Listener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeListener", "(Lcom/elnonix/push/iam/InAppMessageManager$Listener;)V"), __args);
		}

		static Delegate cb_showPendingMessage_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetShowPendingMessage_Landroid_app_Activity_Handler ()
		{
			if (cb_showPendingMessage_Landroid_app_Activity_ == null)
				cb_showPendingMessage_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShowPendingMessage_Landroid_app_Activity_);
			return cb_showPendingMessage_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java calls this for the one-argument showPendingMessage on a subclass peer; the Activity
		/// is wrapped without taking its reference and the managed result is returned as a Java
		/// boolean.
		/// </summary>
		static bool n_ShowPendingMessage_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ShowPendingMessage (p0);
		}
#pragma warning restore 0169

		static IntPtr id_showPendingMessage_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='showPendingMessage' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("showPendingMessage", "(Landroid/app/Activity;)Z", "GetShowPendingMessage_Landroid_app_Activity_Handler")]
		public virtual unsafe bool ShowPendingMessage (global::Android.App.Activity p0)
		{
			// ID for the overload taking only an Activity; each showPendingMessage overload has
			// its own signature and cached ID.
			if (id_showPendingMessage_Landroid_app_Activity_ == IntPtr.Zero)
				id_showPendingMessage_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "showPendingMessage", "(Landroid/app/Activity;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Holds the Java method's boolean result whichever dispatch branch runs; this wrapper
			// adds no meaning to true or false.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_showPendingMessage_Landroid_app_Activity_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showPendingMessage", "(Landroid/app/Activity;)Z"), __args);
			return __ret;
		}

		static Delegate cb_showPendingMessage_Landroid_app_Activity_I;
#pragma warning disable 0169
		static Delegate GetShowPendingMessage_Landroid_app_Activity_IHandler ()
		{
			if (cb_showPendingMessage_Landroid_app_Activity_I == null)
				cb_showPendingMessage_Landroid_app_Activity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_ShowPendingMessage_Landroid_app_Activity_I);
			return cb_showPendingMessage_Landroid_app_Activity_I;
		}

		/// <summary>
		/// Bridge for the Activity-plus-int overload; the int arrives already as a C# int and is
		/// passed through unchanged.
		/// </summary>
		static bool n_ShowPendingMessage_Landroid_app_Activity_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ShowPendingMessage (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the (Activity, int) overload, distinct from the one- and four-argument forms.
		/// </summary>
		static IntPtr id_showPendingMessage_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='showPendingMessage' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[Register ("showPendingMessage", "(Landroid/app/Activity;I)Z", "GetShowPendingMessage_Landroid_app_Activity_IHandler")]
		public virtual unsafe bool ShowPendingMessage (global::Android.App.Activity p0, int p1)
		{
			if (id_showPendingMessage_Landroid_app_Activity_I == IntPtr.Zero)
				id_showPendingMessage_Landroid_app_Activity_I = JNIEnv.GetMethodID (class_ref, "showPendingMessage", "(Landroid/app/Activity;I)Z");
			// Two JValues, in the Java parameter order: the Activity handle, then the int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_showPendingMessage_Landroid_app_Activity_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showPendingMessage", "(Landroid/app/Activity;I)Z"), __args);
			return __ret;
		}

		static Delegate cb_showPendingMessage_Landroid_app_Activity_III;
#pragma warning disable 0169
		static Delegate GetShowPendingMessage_Landroid_app_Activity_IIIHandler ()
		{
			if (cb_showPendingMessage_Landroid_app_Activity_III == null)
				cb_showPendingMessage_Landroid_app_Activity_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, bool>) n_ShowPendingMessage_Landroid_app_Activity_III);
			return cb_showPendingMessage_Landroid_app_Activity_III;
		}

		/// <summary>
		/// Bridge for the four-argument overload; the three ints are forwarded in order to the
		/// managed method.
		/// </summary>
		static bool n_ShowPendingMessage_Landroid_app_Activity_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::ElnoNix.Push.InApp.InAppMessageManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ShowPendingMessage (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the (Activity, int, int, int) overload, cached on first call.
		/// </summary>
		static IntPtr id_showPendingMessage_Landroid_app_Activity_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageManager']/method[@name='showPendingMessage' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("showPendingMessage", "(Landroid/app/Activity;III)Z", "GetShowPendingMessage_Landroid_app_Activity_IIIHandler")]
		public virtual unsafe bool ShowPendingMessage (global::Android.App.Activity p0, int p1, int p2, int p3)
		{
			if (id_showPendingMessage_Landroid_app_Activity_III == IntPtr.Zero)
				id_showPendingMessage_Landroid_app_Activity_III = JNIEnv.GetMethodID (class_ref, "showPendingMessage", "(Landroid/app/Activity;III)Z");
			// Four arguments in Java parameter order; the three ints are passed without validation
			// or range checks here.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret;
			// Result comes back as a JNI boolean and is returned as is.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_showPendingMessage_Landroid_app_Activity_III, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showPendingMessage", "(Landroid/app/Activity;III)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Creates a Java-visible listener whose events report this manager as the sender.
		/// </summary>
		global::ElnoNix.Push.InApp.InAppMessageManager.IListenerImplementor __CreateIListenerImplementor ()
		{
			return new global::ElnoNix.Push.InApp.InAppMessageManager.IListenerImplementor (this);
		}

		// event support
		// Event args - InAppMessageManager.Listener.onDisplay
		public class DisplayEventArgs : global::System.EventArgs {
			/// <summary>
			/// Fragment passed to onDisplay, stored as received.
			/// </summary>
			private global::ElnoNix.Push.InApp.InAppMessageFragment p0;
			private global::ElnoNix.Push.InApp.InAppMessage p1;
			/// <summary>
			/// Keeps both onDisplay arguments exactly as Java delivered them, either of which may
			/// be null; no copying or checking is done.
			/// </summary>
			public DisplayEventArgs (global::ElnoNix.Push.InApp.InAppMessageFragment p0, global::ElnoNix.Push.InApp.InAppMessage p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}
			/// <summary>
			/// Fragment shown for the message, from onDisplay's first parameter.
			/// </summary>
			public global::ElnoNix.Push.InApp.InAppMessageFragment P0 {
				get { return p0; }
			}
			/// <summary>
			/// Message that was displayed, from onDisplay's second parameter.
			/// </summary>
			public global::ElnoNix.Push.InApp.InAppMessage P1 {
				get { return p1; }
			}
		}
		// event support
		// Event args - InAppMessageManager.Listener.onPendingMessageAvailable
		public class PendingMessageAvailableEventArgs : global::System.EventArgs {
			private global::ElnoNix.Push.InApp.InAppMessage p0;
			/// <summary>
			/// Wraps the single onPendingMessageAvailable argument for EventHandler subscribers;
			/// the value may be null if Java passes null.
			/// </summary>
			public PendingMessageAvailableEventArgs (global::ElnoNix.Push.InApp.InAppMessage p0)
			{
				this.p0 = p0;
			}
			public global::ElnoNix.Push.InApp.InAppMessage P0 {
				get { return p0; }
			}
		}
		/**
		 * <summary>
		 * Listener for in-app messages events.
		 * </summary>
		 */
		[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessageManager$Listener", "", "ElnoNix.Push.InApp.InAppMessageManager/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, IDisposable {
			
			/**
			 * <summary>
			 * Called when a message is displayed.
			 * </summary>
			 */
			[Register ("onDisplay", "(Lcom/elnonix/push/iam/InAppMessageFragment;Lcom/elnonix/push/iam/InAppMessage;)V", "GetOnDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_Handler:ElnoNix.Push.InApp.InAppMessageManager/IListenerInvoker, PelroFen")]
			void OnDisplay (global::ElnoNix.Push.InApp.InAppMessageFragment p0, global::ElnoNix.Push.InApp.InAppMessage p1);
			
			/**
			 * <summary>
			 * Called when a pending message is available.
			 * </summary>
			 */
			[Register ("onPendingMessageAvailable", "(Lcom/elnonix/push/iam/InAppMessage;)V", "GetOnPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_Handler:ElnoNix.Push.InApp.InAppMessageManager/IListenerInvoker, PelroFen")]
			void OnPendingMessageAvailable (global::ElnoNix.Push.InApp.InAppMessage p0);
			
		}
		[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessageManager$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Global reference to the wrapped object's actual Java class, which may be any
			/// implementing class rather than the interface itself.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Uses the concrete Java class of the wrapped object, so method IDs resolve against
			/// that class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IListenerInvoker); }
			}

			/// <summary>
			/// Returns the managed IListener for a handle, reusing an existing peer when the
			/// runtime has one.
			/// </summary>
			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor so a handle of the wrong type is rejected before
			/// any wrapper takes it over.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming both the actual Java class and the listener
				// interface when the object does not implement it.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.push.iam.InAppMessageManager.Listener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before base disposal; zeroing the field makes a second
			/// Dispose skip the deletion instead of deleting the same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate checks the type first, then the base constructor takes the handle according
			/// to transfer.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local reference from GetObjectClass is promoted to a global one so it survives
				// beyond this JNI frame, then the local is deleted so it does not accumulate.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_;
#pragma warning disable 0169
			/// <summary>
			/// Looked up by name from the listener interface's Register attribute; wraps
			/// n_OnDisplay so exceptions are marshaled instead of crossing into Java.
			/// </summary>
			static Delegate GetOnDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_Handler ()
			{
				if (cb_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_ == null)
					cb_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_);
				return cb_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_;
			}

			/// <summary>
			/// Runs when Java calls onDisplay on the Java peer of a managed IListener
			/// implementation; both arguments are unwrapped without taking ownership and passed to
			/// the managed OnDisplay.
			/// </summary>
			static void n_OnDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::ElnoNix.Push.InApp.InAppMessageManager.IListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.InApp.InAppMessageFragment p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.InApp.InAppMessage p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnDisplay (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance, not static, because method IDs belong to class_ref, which can differ
			/// between wrapped objects.
			/// </summary>
			IntPtr id_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_;
			public unsafe void OnDisplay (global::ElnoNix.Push.InApp.InAppMessageFragment p0, global::ElnoNix.Push.InApp.InAppMessage p1)
			{
				if (id_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
					id_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "onDisplay", "(Lcom/elnonix/push/iam/InAppMessageFragment;Lcom/elnonix/push/iam/InAppMessage;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Always dispatched virtually, so the wrapped Java object's own onDisplay runs.
				JNIEnv.CallVoidMethod (Handle, id_onDisplay_Lcom_elnonix_push_iam_InAppMessageFragment_Lcom_elnonix_push_iam_InAppMessage_, __args);
			}

			static Delegate cb_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_;
#pragma warning disable 0169
			static Delegate GetOnPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_Handler ()
			{
				if (cb_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_ == null)
					cb_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_);
				return cb_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_;
			}

			/// <summary>
			/// Java-to-managed path for onPendingMessageAvailable on a managed implementation's
			/// peer.
			/// </summary>
			static void n_OnPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ElnoNix.Push.InApp.InAppMessageManager.IListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageManager.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.InApp.InAppMessage p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPendingMessageAvailable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID, resolved against this object's class on first call.
			/// </summary>
			IntPtr id_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_;
			public unsafe void OnPendingMessageAvailable (global::ElnoNix.Push.InApp.InAppMessage p0)
			{
				if (id_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
					id_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "onPendingMessageAvailable", "(Lcom/elnonix/push/iam/InAppMessage;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Passes the message's Java handle, or a null reference when p0 is null.
				JNIEnv.CallVoidMethod (Handle, id_onPendingMessageAvailable_Lcom_elnonix_push_iam_InAppMessage_, __args);
			}

			/// <summary>
			/// Interface class reference used by Validate, resolved once when the type is
			/// initialized.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/elnonix/push/iam/InAppMessageManager$Listener");
		}

		/// <summary>
		/// Registered under its own Java name so a Java class implementing the listener exists for
		/// it, letting Java code call this managed object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/elnonix/push/iam/InAppMessageManager_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Object reported as sender to every handler, typically the manager that created this
			/// implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Subscribers for onDisplay; null when none, in which case the callback does nothing.
			/// </summary>
			public EventHandler<DisplayEventArgs> OnDisplayHandler;
			/// <summary>
			/// Subscribers for onPendingMessageAvailable; null means the callback is ignored.
			/// </summary>
			public EventHandler<PendingMessageAvailableEventArgs> OnPendingMessageAvailableHandler;

			/// <summary>
			/// Creates the Java peer by class name with its no-argument constructor; the local
			/// reference is transferred to this wrapper.
			/// </summary>
			public IListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/push/iam/InAppMessageManager_ListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor after the handle is set, so the Java peer is fully
				// constructed before this call returns.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// sender is assigned only after the Java object is constructed.
				this.sender = sender;
			}
			
			public void OnDisplay (global::ElnoNix.Push.InApp.InAppMessageFragment p0, global::ElnoNix.Push.InApp.InAppMessage p1)
			{
				// Copying the delegate to a local first means a handler removed on another thread
				// between the check and the call cannot turn the invocation into a
				// NullReferenceException.
				var __h = OnDisplayHandler;
				// A new DisplayEventArgs is built for each callback and passed to every subscriber
				// in the delegate's invocation list.
				if (__h != null)
					__h (sender, new DisplayEventArgs (p0, p1));
			}

			public void OnPendingMessageAvailable (global::ElnoNix.Push.InApp.InAppMessage p0)
			{
				// Same local-copy step as OnDisplay, for the pending-message event.
				var __h = OnPendingMessageAvailableHandler;
				if (__h != null)
					__h (sender, new PendingMessageAvailableEventArgs (p0));
			}

			/// <summary>
			/// True only when both handler fields are null, so a caller can tell whether the
			/// implementor still has any subscriber; a null argument throws NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return
					(value.OnDisplayHandler == null && value.OnPendingMessageAvailableHandler == null);
			}
		}
	}
}
