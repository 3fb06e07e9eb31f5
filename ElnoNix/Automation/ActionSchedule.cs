/*
 * Binds the Java automation schedule types for managed callers. A schedule is built by creating a
 * Builder, chaining its setters and calling Build. Each setter turns its arguments into JNI values
 * and goes through Call, which caches the method ID and wraps the returned Java builder; setters
 * that create Java strings free them once the call returns. Build hands back the Java
 * ActionScheduleInfo as a wrapper, while ActionSchedule only reads its id from Java.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Automation {
	[global::Android.Runtime.Register ("com/elnonix/automation/ActionSchedule", DoNotGenerateAcw=true)]
	public sealed class ActionSchedule : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elnonix/automation/ActionSchedule", ref java_class_handle); }
		}

		internal ActionSchedule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getId;
		public string Id {
			[Register ("getId", "()Ljava/lang/String;", "")]
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to the Java string; GetString copies
				// it into a managed string and, with TransferLocalRef, releases that reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/elnonix/automation/ActionScheduleInfo", DoNotGenerateAcw=true)]
	public sealed class ActionScheduleInfo : global::Java.Lang.Object {
		/// <summary>
		/// There is no public constructor: managed code gets an instance only by wrapping a Java
		/// object, such as the one Build returns.
		/// </summary>
		internal ActionScheduleInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/elnonix/automation/ActionScheduleInfo$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/elnonix/automation/ActionScheduleInfo$Builder", ref java_class_handle); }
			}

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance and FinishCreateInstance together make the Java builder;
				// SetHandle in between lets FinishCreateInstance work on Handle.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			// Every builder call takes Java values in and hands the same builder back.
			unsafe Builder Call (ref IntPtr id, string name, string signature, JValue* __args)
			{
				// id is passed by ref so the looked-up ID lands in the caller's own static field;
				// the first call of each method resolves it, and later calls reuse it.
				if (id == IntPtr.Zero)
					id = JNIEnv.GetMethodID (class_ref, name, signature);
				// TransferLocalRef hands the local reference Java returned to the wrapper lookup,
				// so it is not left behind.
				return global::Java.Lang.Object.GetObject<Builder> (JNIEnv.CallObjectMethod (Handle, id, __args), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_addAction_Ljava_lang_String_Ljava_lang_String_;
			[Register ("addAction", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", "")]
			public unsafe Builder AddAction (string p0, string p1)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// The finally block deletes both string references even when the Java call throws.
				// For AddAction("add_tags_action", "vip"), two Java strings are created, passed as
				// __args[0] and __args[1], and deleted once Call returns.
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					return Call (ref id_addAction_Ljava_lang_String_Ljava_lang_String_, "addAction", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static IntPtr id_addTrigger_Ljava_lang_String_;
			[Register ("addTrigger", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", "")]
			public unsafe Builder AddTrigger (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return Call (ref id_addTrigger_Ljava_lang_String_, "addTrigger", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_setGroup_Ljava_lang_String_;
			[Register ("setGroup", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", "")]
			public unsafe Builder SetGroup (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return Call (ref id_setGroup_Ljava_lang_String_, "setGroup", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_setLimit_I;
			[Register ("setLimit", "(I)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", "")]
			public unsafe Builder SetLimit (int p0)
			{
				// An int travels inside the JValue itself, so there is no reference to create or
				// free here.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return Call (ref id_setLimit_I, "setLimit", "(I)Lcom/elnonix/automation/ActionScheduleInfo$Builder;", __args);
			}

			static IntPtr id_build;
			[Register ("build", "()Lcom/elnonix/automation/ActionScheduleInfo;", "")]
			public global::ElnoNix.Automation.ActionScheduleInfo Build ()
			{
				// Build does its own lookup instead of going through Call because it returns
				// ActionScheduleInfo rather than a Builder.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/elnonix/automation/ActionScheduleInfo;");
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionScheduleInfo> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
