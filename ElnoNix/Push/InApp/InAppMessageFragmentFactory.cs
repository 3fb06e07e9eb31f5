/*
 * Lets managed code implement or call an abstract Java factory that turns an in-app message into a
 * fragment. A managed subclass overrides CreateFragment. When Java calls createFragment,
 * n_CreateFragment finds the managed peer, wraps the message and returns the override's fragment
 * to Java as a local reference. A Java factory object that reaches managed code without a managed
 * subclass is wrapped by InAppMessageFragmentFactoryInvoker, whose CreateFragment makes the Java
 * call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ElnoNix.Push.InApp {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragmentFactory']"
	[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessageFragmentFactory", DoNotGenerateAcw=true)]
	public abstract class InAppMessageFragmentFactory : global::Java.Lang.Object {

		/// <summary>
		/// Cached class reference, filled on the first read of class_ref and shared by all
		/// instances and by the invoker.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elnonix/push/iam/InAppMessageFragmentFactory", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InAppMessageFragmentFactory); }
		}

		/// <summary>
		/// Used by the runtime, and by the invoker, to wrap an existing Java object under the given
		/// ownership.
		/// </summary>
		protected InAppMessageFragmentFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragmentFactory']/constructor[@name='InAppMessageFragmentFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public InAppMessageFragmentFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-set handle means the Java object exists and only its managed peer is
			// being built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses get a Java object of their own Java type, so Java's createFragment
				// reaches their override.
				if (GetType () != typeof (InAppMessageFragmentFactory)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Constructor ID, looked up once for the exact class and kept for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_createFragment_Lcom_elnonix_push_iam_InAppMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate named in CreateFragment's Register attribute, creating it on first
		/// request and reusing it after that.
		/// </summary>
		static Delegate GetCreateFragment_Lcom_elnonix_push_iam_InAppMessage_Handler ()
		{
			if (cb_createFragment_Lcom_elnonix_push_iam_InAppMessage_ == null)
				cb_createFragment_Lcom_elnonix_push_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateFragment_Lcom_elnonix_push_iam_InAppMessage_);
			return cb_createFragment_Lcom_elnonix_push_iam_InAppMessage_;
		}

		/// <summary>
		/// Both incoming references are borrowed, not taken over. The fragment from the managed
		/// override is handed back as a new local reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_CreateFragment_Lcom_elnonix_push_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Push.InApp.InAppMessageFragmentFactory __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragmentFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.InApp.InAppMessage p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateFragment (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragmentFactory']/method[@name='createFragment' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessage']"
		[Register ("createFragment", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/InAppMessageFragment;", "GetCreateFragment_Lcom_elnonix_push_iam_InAppMessage_Handler")]
		public abstract global::ElnoNix.Push.InApp.InAppMessageFragment CreateFragment (global::ElnoNix.Push.InApp.InAppMessage p0);
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragmentFactory']"
	[Register ("com/elnonix/push/iam/InAppMessageFragmentFactory", DoNotGenerateAcw=true)]
	internal class InAppMessageFragmentFactoryInvoker : InAppMessageFragmentFactory {
		/// <summary>
		/// Wraps a Java object whose class extends the factory, passing the handle and ownership
		/// straight to the base constructor.
		/// </summary>
		public InAppMessageFragmentFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (InAppMessageFragmentFactoryInvoker); }
		}

		static IntPtr id_createFragment_Lcom_elnonix_push_iam_InAppMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.iam']/class[@name='InAppMessageFragmentFactory']/method[@name='createFragment' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.iam.InAppMessage']"
		[Register ("createFragment", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/InAppMessageFragment;", "GetCreateFragment_Lcom_elnonix_push_iam_InAppMessage_Handler")]
		public override unsafe global::ElnoNix.Push.InApp.InAppMessageFragment CreateFragment (global::ElnoNix.Push.InApp.InAppMessage p0)
		{
			// The method ID is cached statically. The call is always virtual, so the Java object's
			// own createFragment runs, and the returned fragment's wrapper takes over its local
			// reference.
			if (id_createFragment_Lcom_elnonix_push_iam_InAppMessage_ == IntPtr.Zero)
				id_createFragment_Lcom_elnonix_push_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "createFragment", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/InAppMessageFragment;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessageFragment> (JNIEnv.CallObjectMethod  (Handle, id_createFragment_Lcom_elnonix_push_iam_InAppMessage_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
