/*
 * Managed wrappers for Java classes under com/elnonix. Each wrapper finds its Java class lazily
 * through JNIEnv.FindClass and caches the class handle. Each method caches its JNI method ID in a
 * static field on first call and passes arguments in a stackalloc'd JValue array.
 * PendingResult.IResultCallback lets C# implement the Java callback interface. Its invoker wraps a
 * Java implementation so C# can call it, and routes Java calls into managed implementations.
 */
using System;
using Android.Runtime;

namespace ElnoNix {
	[global::Android.Runtime.Register ("com/elnonix/AirshipComponent", DoNotGenerateAcw=true)]
	public abstract class AirshipComponent : global::Java.Lang.Object {
		/// <summary>
		/// Filled through the ref argument on the first FindClass call; later reads of class_ref
		/// reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/AirshipComponent", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AirshipComponent); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
		/// takes over the JNI reference.
		/// </summary>
		protected AirshipComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/elnonix/PreferenceDataStore", DoNotGenerateAcw=true)]
	public class PreferenceDataStore : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/PreferenceDataStore", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PreferenceDataStore); }
		}

		protected PreferenceDataStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PreferenceDataStore (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this constructor is only
			// attaching the managed peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// StartCreateInstance allocates the Java object and SetHandle binds it, taking the
			// local reference, before FinishCreateInstance runs the Java constructor with the
			// Context argument.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/ActivityMonitor", DoNotGenerateAcw=true)]
	public class ActivityMonitor : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/ActivityMonitor", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ActivityMonitor); }
		}

		protected ActivityMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_shared_Landroid_content_Context_;
		[Register ("shared", "(Landroid/content/Context;)Lcom/elnonix/ActivityMonitor;", "")]
		public static unsafe global::ElnoNix.ActivityMonitor Shared (global::Android.Content.Context p0)
		{
			// Static methods use GetStaticMethodID; the ID is looked up once and kept for every
			// later call.
			if (id_shared_Landroid_content_Context_ == IntPtr.Zero)
				id_shared_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "shared", "(Landroid/content/Context;)Lcom/elnonix/ActivityMonitor;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned Java object is wrapped with GetObject, which takes over the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.ActivityMonitor> (JNIEnv.CallStaticObjectMethod (class_ref, id_shared_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/PendingResult", DoNotGenerateAcw=true)]
	public class PendingResult : global::Java.Lang.Object {
		/// <summary>
		/// PendingResult keeps no class handle of its own here; it only wraps Java objects and
		/// hosts the nested callback interface.
		/// </summary>
		protected PendingResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The third Register argument names the invoker type used when a Java implementation of
		/// this interface reaches managed code.
		/// </summary>
		[Register ("com/elnonix/PendingResult$ResultCallback", "", "ElnoNix.PendingResult/IResultCallbackInvoker")]
		public interface IResultCallback : global::Android.Runtime.IJavaObject, IDisposable {
			[Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:ElnoNix.PendingResult/IResultCallbackInvoker, ElnoNix")]
			void OnResult (global::Java.Lang.Object p0);
		}

		[global::Android.Runtime.Register ("com/elnonix/PendingResult$ResultCallback", DoNotGenerateAcw=true)]
		internal class IResultCallbackInvoker : global::Java.Lang.Object, IResultCallback {
			IntPtr class_ref;
			/// <summary>
			/// Looked up once for the type and used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/elnonix/PendingResult$ResultCallback");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IResultCallbackInvoker); }
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle of the wrong Java type throws
			/// InvalidCastException before anything is wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.PendingResult.ResultCallback"));
				return handle;
			}

			public IResultCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The object's own runtime class becomes the instance class_ref. It is promoted to
				// a global reference so it outlives the current JNI frame, and the local reference
				// is then released.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is deleted at most once; zeroing it makes a second Dispose
				// skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			static Delegate cb_onResult_Ljava_lang_Object_;
			/// <summary>
			/// This is the connector named in the Register attribute of OnResult. Its delegate is
			/// created once and cached for the Java-to-managed call.
			/// </summary>
			static Delegate GetOnResult_Ljava_lang_Object_Handler ()
			{
				if (cb_onResult_Ljava_lang_Object_ == null)
					cb_onResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Ljava_lang_Object_);
				return cb_onResult_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java-to-managed path: the managed peer and the argument are looked up without taking
			/// ownership of either reference, then the managed OnResult runs.
			/// </summary>
			static void n_OnResult_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ElnoNix.PendingResult.IResultCallback __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult.IResultCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnResult (p0);
			}

			IntPtr id_onResult_Ljava_lang_Object_;
			/// <summary>
			/// Managed-to-Java path: the method ID is cached per instance rather than statically,
			/// because class_ref is this object's runtime class.
			/// </summary>
			public unsafe void OnResult (global::Java.Lang.Object p0)
			{
				if (id_onResult_Ljava_lang_Object_ == IntPtr.Zero)
					id_onResult_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onResult_Ljava_lang_Object_, __args);
			}
		}
	}
}
