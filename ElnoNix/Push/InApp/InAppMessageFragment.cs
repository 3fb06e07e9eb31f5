/*
 * Lets managed code use a Java fragment class and its nested listener interface. Callers can read
 * the dismiss animation, the dismissed flag and the message, dismiss the fragment, build its
 * argument Bundle, and add or remove listeners. Each of these resolves a JNI method ID once and
 * then calls into Java. Managed subclasses may override the virtual members; Java then calls the
 * static n_ callbacks, which find the managed peer and forward to the override. Listeners cross in
 * both directions: IListenerInvoker wraps a Java listener for managed calls, and
 * IListenerImplementor is a Java peer that raises managed EventHandler delegates.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ElnoNix.Push.InApp {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']"
	[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessageFragment", DoNotGenerateAcw=true)]
	public class InAppMessageFragment : global::Android.App.Fragment {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/field[@name='DEFAULT_DURATION']"
		[Register ("DEFAULT_DURATION")]
		public const long DefaultDuration = 15000;

		/// <summary>
		/// Cached JNI class reference shared by all wrappers of this class. It stays zero until
		/// class_ref is first read; FindClass then fills it through its ref argument, and later
		/// reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elnonix/push/iam/InAppMessageFragment", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where managed dispatch stops. The members below
		/// compare GetType() with ThresholdType to choose between a virtual Java call and a
		/// nonvirtual call on this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InAppMessageFragment); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected InAppMessageFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/constructor[@name='InAppMessageFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public InAppMessageFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object came first and the runtime is only
			// building its managed peer, so no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own Java
				// type so that Java calls reach its overrides. The constructor-ID path below
				// applies only to this exact class.
				if (GetType () != typeof (InAppMessageFragment)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and kept in the static field for every
				// later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for getDismissAnimation, filled on the first read of DismissAnimation and
		/// reused after that. cb_getDismissAnimation likewise holds the single delegate handed to
		/// Java.
		/// </summary>
		static IntPtr id_getDismissAnimation;
		static Delegate cb_getDismissAnimation;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate named in the Register attribute on DismissAnimation, creating it on
		/// first request. It wraps n_GetDismissAnimation so it can serve as the Java method's
		/// native implementation.
		/// </summary>
		static Delegate GetGetDismissAnimationHandler ()
		{
			if (cb_getDismissAnimation == null)
				cb_getDismissAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDismissAnimation);
			return cb_getDismissAnimation;
		}

		/// <summary>
		/// Entry point when Java calls getDismissAnimation on an object whose managed type
		/// overrides DismissAnimation. It finds the managed peer for native__this without taking
		/// over the reference, then returns the managed property value.
		/// </summary>
		static int n_GetDismissAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageFragment __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DismissAnimation;
		}
#pragma warning restore 0169

		public virtual int DismissAnimation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='getDismissAnimation' and count(parameter)=0]"
			[Register ("getDismissAnimation", "()I", "GetGetDismissAnimationHandler")]
			get {
				if (id_getDismissAnimation == IntPtr.Zero)
					id_getDismissAnimation = JNIEnv.GetMethodID (class_ref, "getDismissAnimation", "()I");
				// For the exact type this is a normal virtual Java call. For a managed subclass it
				// is a nonvirtual call to this class's Java code. A virtual call would reach the
				// subclass's Java override and come back through n_GetDismissAnimation; if that
				// override then called base, the calls would loop forever.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getDismissAnimation);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDismissAnimation", "()I"));
			}
		}

		static IntPtr id_isDismissed;
		static Delegate cb_isDismissed;
#pragma warning disable 0169
		static Delegate GetIsDismissedHandler ()
		{
			if (cb_isDismissed == null)
				cb_isDismissed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDismissed);
			return cb_isDismissed;
		}

		/// <summary>
		/// Same forwarding as n_GetDismissAnimation, for isDismissed: the managed IsDismissed
		/// override answers Java's call.
		/// </summary>
		static bool n_IsDismissed (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageFragment __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDismissed;
		}
#pragma warning restore 0169

		public virtual bool IsDismissed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='isDismissed' and count(parameter)=0]"
			[Register ("isDismissed", "()Z", "GetIsDismissedHandler")]
			get {
				if (id_isDismissed == IntPtr.Zero)
					id_isDismissed = JNIEnv.GetMethodID (class_ref, "isDismissed", "()Z");
				// Same virtual or nonvirtual choice as DismissAnimation. The cached isDismissed ID
				// serves only the virtual path; the nonvirtual path looks the ID up again on every
				// call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isDismissed);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDismissed", "()Z"));
			}
		}

		static IntPtr id_getMessage;
		static Delegate cb_getMessage;
#pragma warning disable 0169
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessage);
			return cb_getMessage;
		}

		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.InApp.InAppMessageFragment __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Message is turned into a new local JNI reference, which Java receives as
			// getMessage's return value.
			return JNIEnv.ToLocalJniHandle (__this.Message);
		}
#pragma warning restore 0169

		public virtual global::ElnoNix.Push.InApp.InAppMessage Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='getMessage' and count(parameter)=0]"
			[Register ("getMessage", "()Lcom/elnonix/push/iam/InAppMessage;", "GetGetMessageHandler")]
			get {
				if (id_getMessage == IntPtr.Zero)
					id_getMessage = JNIEnv.GetMethodID (class_ref, "getMessage", "()Lcom/elnonix/push/iam/InAppMessage;");
				// The Java result is a local reference. TransferLocalRef lets the returned wrapper
				// take it over, so no separate delete follows on either path.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallObjectMethod  (Handle, id_getMessage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessage", "()Lcom/elnonix/push/iam/InAppMessage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// No handler is registered for addListener, so managed code cannot override it. It is
		/// always made as a plain virtual Java call, even from subclasses.
		/// </summary>
		static IntPtr id_addListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessageFragment.Listener']]"
		[Register ("addListener", "(Lcom/elnonix/push/iam/InAppMessageFragment$Listener;)V", "")]
		public unsafe void AddListener (global::ElnoNix.Push.InApp.InAppMessageFragment.IListener p0)
		{
			if (id_addListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_ == IntPtr.Zero)
				id_addListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/elnonix/push/iam/InAppMessageFragment$Listener;)V");
			// One-slot argument array on the stack; the JValue carries the listener as a Java
			// reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_addListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_, __args);
		}

		static IntPtr id_createArgs_Lcom_elnonix_push_iam_InAppMessage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='createArgs' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.iam.InAppMessage'] and parameter[2][@type='int']"
		[Register ("createArgs", "(Lcom/elnonix/push/iam/InAppMessage;I)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle CreateArgs (global::ElnoNix.Push.InApp.InAppMessage p0, int p1)
		{
			// CreateArgs is static and needs no instance. It calls the static Java createArgs on
			// the class reference with the message and the int, and wraps the returned Bundle,
			// taking over its local reference.
			if (id_createArgs_Lcom_elnonix_push_iam_InAppMessage_I == IntPtr.Zero)
				id_createArgs_Lcom_elnonix_push_iam_InAppMessage_I = JNIEnv.GetStaticMethodID (class_ref, "createArgs", "(Lcom/elnonix/push/iam/InAppMessage;I)Landroid/os/Bundle;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			global::Android.OS.Bundle __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createArgs_Lcom_elnonix_push_iam_InAppMessage_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_dismiss_Z;
		static Delegate cb_dismiss_Z;
#pragma warning disable 0169
		static Delegate GetDismiss_ZHandler ()
		{
			if (cb_dismiss_Z == null)
				cb_dismiss_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Dismiss_Z);
			return cb_dismiss_Z;
		}

		/// <summary>
		/// Java-to-managed path for dismiss(boolean): it finds the managed peer and forwards the
		/// flag to the Dismiss override.
		/// </summary>
		static void n_Dismiss_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageFragment __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dismiss (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='dismiss' and count(parameter)=1 and parameter[1][@type='boolean']"
		[Register ("dismiss", "(Z)V", "GetDismiss_ZHandler")]
		public virtual unsafe void Dismiss (bool p0)
		{
			if (id_dismiss_Z == IntPtr.Zero)
				id_dismiss_Z = JNIEnv.GetMethodID (class_ref, "dismiss", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The argument is prepared before the branch, so the virtual and the nonvirtual call
			// pass the same flag.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dismiss_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dismiss", "(Z)V"), __args);
		}

		/// <summary>
		/// Counterpart of AddListener: the same one-argument Java call, to removeListener, again
		/// with no managed override path.
		/// </summary>
		static IntPtr id_removeListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessageFragment.Listener']]"
		[Register ("removeListener", "(Lcom/elnonix/push/iam/InAppMessageFragment$Listener;)V", "")]
		public unsafe void RemoveListener (global::ElnoNix.Push.InApp.InAppMessageFragment.IListener p0)
		{
			if (id_removeListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_ == IntPtr.Zero)
				id_removeListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/elnonix/push/iam/InAppMessageFragment$Listener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_removeListener_Lcom_elnonix_push_iam_InAppMessageFragment_Listener_, __args);
		}

		/// <summary>
		/// Creates a Java-backed listener whose events report this fragment as their sender.
		/// </summary>
		private IListenerImplementor __CreateIListenerImplementor ()
		{
			return new IListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragment.Listener']"
		[Register ("com/elnonix/push/iam/InAppMessageFragment$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Per-instance global reference to the wrapped object's own Java class, which may be
			/// any class that implements the listener. It hides the outer static class_ref, so
			/// method IDs in this invoker are resolved on that class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Interface class reference, resolved once when the type is initialized and used only
			/// by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/elnonix/push/iam/InAppMessageFragment$Listener");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IListenerInvoker); }
			}

			/// <summary>
			/// Turns a raw handle into an IListener, leaving it to the runtime to pick or create
			/// the managed wrapper.
			/// </summary>
			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment.IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor sees the handle. If the object does not implement
			/// the Java listener interface, it throws InvalidCastException naming the object's
			/// actual class, so no wrapper is built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.push.iam.InAppMessageFragment.Listener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference at most once, because zeroing the field makes a
			/// repeated Dispose skip the delete. The base object is disposed afterwards.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only in the current JNI
			/// frame. It is promoted to a global reference for the wrapper's lifetime, and the
			/// local one is deleted at once.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate given to Java for onFinish. It is built on the first request and kept, so
			/// later requests return the same delegate.
			/// </summary>
			static Delegate cb_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_;
#pragma warning disable 0169
			static Delegate GetOnFinish_Lcom_elnonix_push_iam_InAppMessageFragment_Handler ()
			{
				if (cb_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_ == null)
					cb_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinish_Lcom_elnonix_push_iam_InAppMessageFragment_);
				return cb_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_;
			}

			/// <summary>
			/// Runs when Java calls onFinish on a managed IListener. It converts the listener
			/// handle and the fragment handle to managed objects, borrowing both references, and
			/// forwards the call.
			/// </summary>
			static void n_OnFinish_Lcom_elnonix_push_iam_InAppMessageFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ElnoNix.Push.InApp.InAppMessageFragment.IListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.InApp.InAppMessageFragment p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFinish (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method IDs in this invoker are instance fields because they belong to the wrapped
			/// object's class, which can differ from one invoker to the next.
			/// </summary>
			IntPtr id_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_;
			/// <summary>
			/// Calls Java onFinish on the wrapped listener, passing the fragment as its only
			/// argument.
			/// </summary>
			public unsafe void OnFinish (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				if (id_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_ == IntPtr.Zero)
					id_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_ = JNIEnv.GetMethodID (class_ref, "onFinish", "(Lcom/elnonix/push/iam/InAppMessageFragment;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onFinish_Lcom_elnonix_push_iam_InAppMessageFragment_, __args);
			}

			static Delegate cb_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_;
#pragma warning disable 0169
			static Delegate GetOnPause_Lcom_elnonix_push_iam_InAppMessageFragment_Handler ()
			{
				if (cb_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_ == null)
					cb_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPause_Lcom_elnonix_push_iam_InAppMessageFragment_);
				return cb_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_;
			}

			/// <summary>
			/// onPause counterpart of n_OnFinish_…, with the same borrowed references.
			/// </summary>
			static void n_OnPause_Lcom_elnonix_push_iam_InAppMessageFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ElnoNix.Push.InApp.InAppMessageFragment.IListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.InApp.InAppMessageFragment p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPause (p0);
			}
#pragma warning restore 0169

			IntPtr id_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_;
			/// <summary>
			/// Same pattern as OnFinish, calling Java onPause with the cached per-instance ID.
			/// </summary>
			public unsafe void OnPause (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				if (id_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_ == IntPtr.Zero)
					id_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_ = JNIEnv.GetMethodID (class_ref, "onPause", "(Lcom/elnonix/push/iam/InAppMessageFragment;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onPause_Lcom_elnonix_push_iam_InAppMessageFragment_, __args);
			}

			static Delegate cb_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_;
#pragma warning disable 0169
			static Delegate GetOnResume_Lcom_elnonix_push_iam_InAppMessageFragment_Handler ()
			{
				if (cb_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_ == null)
					cb_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResume_Lcom_elnonix_push_iam_InAppMessageFragment_);
				return cb_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_;
			}

			/// <summary>
			/// onResume counterpart of n_OnFinish_…, with the same borrowed references.
			/// </summary>
			static void n_OnResume_Lcom_elnonix_push_iam_InAppMessageFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ElnoNix.Push.InApp.InAppMessageFragment.IListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.InApp.InAppMessageFragment p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnResume (p0);
			}
#pragma warning restore 0169

			IntPtr id_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_;
			/// <summary>
			/// Same pattern as OnFinish, calling Java onResume.
			/// </summary>
			public unsafe void OnResume (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				if (id_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_ == IntPtr.Zero)
					id_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_ = JNIEnv.GetMethodID (class_ref, "onResume", "(Lcom/elnonix/push/iam/InAppMessageFragment;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onResume_Lcom_elnonix_push_iam_InAppMessageFragment_, __args);
			}
		}

		/// <summary>
		/// Data for a finish notification: it keeps the fragment passed to the listener and exposes
		/// it read-only as P0.
		/// </summary>
		public class FinishEventArgs : global::System.EventArgs {

			public FinishEventArgs (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				this.p0 = p0;
			}

			global::ElnoNix.Push.InApp.InAppMessageFragment p0;
			public global::ElnoNix.Push.InApp.InAppMessageFragment P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Data for a pause notification, holding the fragment in the same way as FinishEventArgs.
		/// </summary>
		public class PauseEventArgs : global::System.EventArgs {

			public PauseEventArgs (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				this.p0 = p0;
			}

			global::ElnoNix.Push.InApp.InAppMessageFragment p0;
			public global::ElnoNix.Push.InApp.InAppMessageFragment P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Data for a resume notification, holding the fragment in the same way as FinishEventArgs.
		/// </summary>
		public class ResumeEventArgs : global::System.EventArgs {

			public ResumeEventArgs (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				this.p0 = p0;
			}

			global::ElnoNix.Push.InApp.InAppMessageFragment p0;
			public global::ElnoNix.Push.InApp.InAppMessageFragment P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Managed listener backed by a Java peer of the registered name. Java calls its OnFinish,
		/// OnPause and OnResume, and each call becomes a managed delegate invocation.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/elnonix/push/iam/InAppMessageFragment_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Object reported as the sender of every event raised here;
			/// __CreateIListenerImplementor passes the fragment itself.
			/// </summary>
			object sender;

			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/push/iam/InAppMessageFragment_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The base constructor starts the Java object from the registered class name, and
				// FinishCreateInstance completes its construction. The sender is stored only after
				// that.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate fields, not events, so handlers are combined onto them directly; a
			/// null field means no handler is attached.
			/// </summary>
			public global::System.EventHandler<global::ElnoNix.Push.InApp.InAppMessageFragment.FinishEventArgs> OnFinishHandler;

			public void OnFinish (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				// The field is copied to a local first. A handler removed on another thread
				// between the null check and the call therefore cannot cause a null invocation.
				global::System.EventHandler<global::ElnoNix.Push.InApp.InAppMessageFragment.FinishEventArgs> handler = OnFinishHandler;
				if (handler != null)
					handler (this.sender, new global::ElnoNix.Push.InApp.InAppMessageFragment.FinishEventArgs (p0));
			}

			public global::System.EventHandler<global::ElnoNix.Push.InApp.InAppMessageFragment.PauseEventArgs> OnPauseHandler;

			public void OnPause (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				// Same copy-then-check step as OnFinish, so removing the pause handler
				// concurrently is harmless.
				global::System.EventHandler<global::ElnoNix.Push.InApp.InAppMessageFragment.PauseEventArgs> handler = OnPauseHandler;
				if (handler != null)
					handler (this.sender, new global::ElnoNix.Push.InApp.InAppMessageFragment.PauseEventArgs (p0));
			}

			public global::System.EventHandler<global::ElnoNix.Push.InApp.InAppMessageFragment.ResumeEventArgs> OnResumeHandler;

			public void OnResume (global::ElnoNix.Push.InApp.InAppMessageFragment p0)
			{
				// Same copy-then-check step, for the resume handler.
				global::System.EventHandler<global::ElnoNix.Push.InApp.InAppMessageFragment.ResumeEventArgs> handler = OnResumeHandler;
				if (handler != null)
					handler (this.sender, new global::ElnoNix.Push.InApp.InAppMessageFragment.ResumeEventArgs (p0));
			}

			/// <summary>
			/// True only when all three handler fields are null, that is, when this implementor
			/// would raise nothing.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnFinishHandler == null && value.OnPauseHandler == null && value.OnResumeHandler == null;
			}
		}

		/// <summary>
		/// The third Register argument names IListenerInvoker as the wrapper for Java listener
		/// objects that arrive in managed code. Each method's connector names the handler getter in
		/// that invoker, used when a managed class implements the interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessageFragment$Listener", "", "ElnoNix.Push.InApp.InAppMessageFragment/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			[global::Android.Runtime.Register ("onFinish", "(Lcom/elnonix/push/iam/InAppMessageFragment;)V", "GetOnFinish_Lcom_elnonix_push_iam_InAppMessageFragment_Handler:ElnoNix.Push.InApp.InAppMessageFragment/IListenerInvoker, PelroFen")]
			void OnFinish (global::ElnoNix.Push.InApp.InAppMessageFragment p0);

			[global::Android.Runtime.Register ("onPause", "(Lcom/elnonix/push/iam/InAppMessageFragment;)V", "GetOnPause_Lcom_elnonix_push_iam_InAppMessageFragment_Handler:ElnoNix.Push.InApp.InAppMessageFragment/IListenerInvoker, PelroFen")]
			void OnPause (global::ElnoNix.Push.InApp.InAppMessageFragment p0);

			[global::Android.Runtime.Register ("onResume", "(Lcom/elnonix/push/iam/InAppMessageFragment;)V", "GetOnResume_Lcom_elnonix_push_iam_InAppMessageFragment_Handler:ElnoNix.Push.InApp.InAppMessageFragment/IListenerInvoker, PelroFen")]
			void OnResume (global::ElnoNix.Push.InApp.InAppMessageFragment p0);

		}
	}
}
