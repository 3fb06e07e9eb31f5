/*
 * Wraps a Java in-app message. Parse passes a managed string to Java's static parse and wraps the
 * message it returns. Id and Alert read strings back through Java getters whose method IDs are
 * looked up once and cached.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Push.InApp {
	[global::Android.Runtime.Register ("com/elnonix/push/iam/InAppMessage", DoNotGenerateAcw=true)]
	public sealed class InAppMessage : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/push/iam/InAppMessage", ref java_class_handle); }
		}

		internal InAppMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_parse_Ljava_lang_String_;
		[Register ("parse", "(Ljava/lang/String;)Lcom/elnonix/push/iam/InAppMessage;", "")]
		public static unsafe global::ElnoNix.Push.InApp.InAppMessage Parse (string p0)
		{
			// A static method ID is used, called on class_ref rather than on an instance, since
			// there is no message until parse returns one.
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/elnonix/push/iam/InAppMessage;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The finally block releases the Java copy of the input string even when parse throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.InApp.InAppMessage> (JNIEnv.CallStaticObjectMethod (class_ref, id_parse_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getId;
		public string Id {
			[Register ("getId", "()Ljava/lang/String;", "")]
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				// The returned local reference is released once GetString has copied it into a
				// managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAlert;
		public string Alert {
			[Register ("getAlert", "()Ljava/lang/String;", "")]
			get {
				if (id_getAlert == IntPtr.Zero)
					id_getAlert = JNIEnv.GetMethodID (class_ref, "getAlert", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAlert), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
