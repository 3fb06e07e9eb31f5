/*
 * Wrappers for the Java AirshipConfigOptions, its Builder, and Autopilot. A Builder is made with
 * new Builder(). Setters are chained, each calling the Java setter and wrapping the builder it
 * returns, and Build produces the options. Autopilot exposes static AutomaticTakeOff and an
 * overridable CreateAirshipConfigOptions. Java calls back into that method through a registered
 * handler, so a C# subclass can supply its own options.
 */
using System;
using Android.Runtime;

namespace ElnoNix {
	[global::Android.Runtime.Register ("com/elnonix/AirshipConfigOptions", DoNotGenerateAcw=true)]
	public class AirshipConfigOptions : global::Java.Lang.Object {
		/// <summary>
		/// The only constructor here wraps an existing Java handle, such as the one Builder.Build
		/// returns.
		/// </summary>
		protected AirshipConfigOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/elnonix/AirshipConfigOptions$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/elnonix/AirshipConfigOptions$Builder", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means the Java side created this builder and only the managed
				// peer is being attached.
				if (Handle != IntPtr.Zero)
					return;
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and constructor call are split so the handle is bound before the Java
				// constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			// The setters share one call shape: one argument in, the same builder back.
			unsafe Builder Set (ref IntPtr id, string name, string signature, JValue arg)
			{
				if (id == IntPtr.Zero)
					id = JNIEnv.GetMethodID (class_ref, name, signature);
				JValue* __args = stackalloc JValue [1];
				__args [0] = arg;
				return global::Java.Lang.Object.GetObject<Builder> (JNIEnv.CallObjectMethod (Handle, id, __args), JniHandleOwnership.TransferLocalRef);
			}

			Builder SetString (ref IntPtr id, string name, string value)
			{
				// The Java string is a local reference owned here. The finally block deletes it
				// after the call even when the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					return Set (ref id, name, "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// One cached method ID per setter, shared by all Builder instances, zero until that
			/// setter is first used.
			/// </summary>
			static IntPtr id_setInProduction_Z, id_setClearNamedUser_Z, id_setDevelopmentLogLevel_I, id_setNotificationAccentColor_I, id_setNotificationIcon_I;
			static IntPtr id_setDevelopmentAppKey, id_setDevelopmentAppSecret, id_setProductionAppKey, id_setProductionAppSecret, id_setGcmSender;

			/// <summary>
			/// Example: SetInProduction(true) looks up setInProduction with signature (Z) on the
			/// first call, passes true as one JValue, and returns the wrapped builder the Java
			/// method gave back.
			/// </summary>
			[Register ("setInProduction", "(Z)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetInProduction (bool p0) => Set (ref id_setInProduction_Z, "setInProduction", "(Z)Lcom/elnonix/AirshipConfigOptions$Builder;", new JValue (p0));

			[Register ("setClearNamedUser", "(Z)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetClearNamedUser (bool p0) => Set (ref id_setClearNamedUser_Z, "setClearNamedUser", "(Z)Lcom/elnonix/AirshipConfigOptions$Builder;", new JValue (p0));

			[Register ("setDevelopmentLogLevel", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetDevelopmentLogLevel (int p0) => Set (ref id_setDevelopmentLogLevel_I, "setDevelopmentLogLevel", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", new JValue (p0));

			[Register ("setNotificationAccentColor", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetNotificationAccentColor (int p0) => Set (ref id_setNotificationAccentColor_I, "setNotificationAccentColor", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", new JValue (p0));

			[Register ("setNotificationIcon", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetNotificationIcon (int p0) => Set (ref id_setNotificationIcon_I, "setNotificationIcon", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", new JValue (p0));

			/// <summary>
			/// String setters go through SetString so the temporary Java string is created and
			/// released around the call.
			/// </summary>
			[Register ("setDevelopmentAppKey", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetDevelopmentAppKey (string p0) => SetString (ref id_setDevelopmentAppKey, "setDevelopmentAppKey", p0);

			[Register ("setDevelopmentAppSecret", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetDevelopmentAppSecret (string p0) => SetString (ref id_setDevelopmentAppSecret, "setDevelopmentAppSecret", p0);

			[Register ("setProductionAppKey", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetProductionAppKey (string p0) => SetString (ref id_setProductionAppKey, "setProductionAppKey", p0);

			[Register ("setProductionAppSecret", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetProductionAppSecret (string p0) => SetString (ref id_setProductionAppSecret, "setProductionAppSecret", p0);

			[Register ("setGcmSender", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public Builder SetGcmSender (string p0) => SetString (ref id_setGcmSender, "setGcmSender", p0);

			static IntPtr id_build;
			[Register ("build", "()Lcom/elnonix/AirshipConfigOptions;", "")]
			public global::ElnoNix.AirshipConfigOptions Build ()
			{
				// Build uses the same lazy ID caching; the returned Java options object is wrapped
				// with ownership of its local reference.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/elnonix/AirshipConfigOptions;");
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/Autopilot", DoNotGenerateAcw=true)]
	public class Autopilot : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/Autopilot", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Autopilot); }
		}

		protected Autopilot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public Autopilot () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java side already created the object.
			if (Handle != IntPtr.Zero)
				return;
			// For a C# subclass, the object is created from the subclass's own Java type using the
			// "()V" signature, so Java calls to overridden methods can reach the managed
			// overrides. Plain Autopilot uses the cached class and constructor ID instead.
			if (GetType () != typeof (Autopilot)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_automaticTakeOff_Landroid_content_Context_;
		[Register ("automaticTakeOff", "(Landroid/content/Context;)V", "")]
		public static unsafe void AutomaticTakeOff (global::Android.Content.Context p0)
		{
			// Static call on the Autopilot class; no instance is involved.
			if (id_automaticTakeOff_Landroid_content_Context_ == IntPtr.Zero)
				id_automaticTakeOff_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "automaticTakeOff", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_automaticTakeOff_Landroid_content_Context_, __args);
		}

		static Delegate cb_createAirshipConfigOptions_Landroid_content_Context_;
		/// <summary>
		/// Connector named in the Register attribute of CreateAirshipConfigOptions. Java reaches a
		/// managed override through this cached delegate.
		/// </summary>
		static Delegate GetCreateAirshipConfigOptions_Landroid_content_Context_Handler ()
		{
			if (cb_createAirshipConfigOptions_Landroid_content_Context_ == null)
				cb_createAirshipConfigOptions_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAirshipConfigOptions_Landroid_content_Context_);
			return cb_createAirshipConfigOptions_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed path: finds the managed Autopilot peer, wraps the Context without taking
		/// ownership, runs the virtual C# method, and returns the result as a local JNI handle.
		/// </summary>
		static IntPtr n_CreateAirshipConfigOptions_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ElnoNix.Autopilot __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Autopilot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAirshipConfigOptions (p0));
		}

		static IntPtr id_createAirshipConfigOptions_Landroid_content_Context_;
		[Register ("createAirshipConfigOptions", "(Landroid/content/Context;)Lcom/elnonix/AirshipConfigOptions;", "GetCreateAirshipConfigOptions_Landroid_content_Context_Handler")]
		public virtual unsafe global::ElnoNix.AirshipConfigOptions CreateAirshipConfigOptions (global::Android.Content.Context p0)
		{
			if (id_createAirshipConfigOptions_Landroid_content_Context_ == IntPtr.Zero)
				id_createAirshipConfigOptions_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "createAirshipConfigOptions", "(Landroid/content/Context;)Lcom/elnonix/AirshipConfigOptions;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For plain Autopilot, a virtual Java call is enough. A subclass instance instead uses
			// a nonvirtual call on Autopilot's Java class, so base.CreateAirshipConfigOptions in
			// an override runs the Java base implementation rather than dispatching back into the
			// override. That branch looks up its method ID on each call.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (JNIEnv.CallObjectMethod (Handle, id_createAirshipConfigOptions_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createAirshipConfigOptions", "(Landroid/content/Context;)Lcom/elnonix/AirshipConfigOptions;"), __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
