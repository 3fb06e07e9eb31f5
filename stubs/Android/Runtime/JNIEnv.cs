// Stand-in for Android.Runtime.JNIEnv: the JNI calls the bindings make, carried out on the Java VM stand-in (JniHost.Vm).
using System;
using Android.Runtime;
using JniHost;

namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		/// <summary>
		/// Any class name succeeds here, because Vm.FindClass creates a class for an unknown name;
		/// JNI FindClass raises NoClassDefFoundError instead.
		/// </summary>
		public static IntPtr FindClass (string classname) => Vm.NewRef (Vm.FindClass (classname));

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		/// <summary>
		/// No method is looked up here, so a wrong name or signature fails only when the method is
		/// called, with MissingMethodException; JNI raises NoSuchMethodError at this lookup.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Vm.MethodId ((JClass) Vm.Get (kls), name, signature);

		/// <summary>
		/// Gives the same kind of id as GetMethodID; unlike JNI, nothing checks that the method is
		/// static.
		/// </summary>
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => GetMethodID (kls, name, signature);

		static object [] Args (MethodRef m, JValue* args)
		{
			var values = new object [m.Params.Length];
			for (int i = 0; i < values.Length; i++)
				values [i] = m.Params [i] switch {
					"Z" => args [i].z, "I" => args [i].i, "J" => args [i].j, "F" => args [i].f, "D" => args [i].d,
					_ => args [i].l == IntPtr.Zero ? null : Vm.Value (args [i].l),
				};
			return values;
		}

		static object Call (IntPtr jobject, IntPtr jmethod, JValue* args, bool isVirtual)
		{
			var m = Vm.Method (jmethod);
			return Vm.Invoke (Vm.Get (jobject), m, Args (m, args), isVirtual);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null, true);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms, true);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, jmethod, null, true);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jmethod, parms, true);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => (int) Call (jobject, jmethod, null, true);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Call (jobject, jmethod, parms, true);
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => (long) Call (jobject, jmethod, null, true);
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (long) Call (jobject, jmethod, parms, true);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Vm.ToHandle (Call (jobject, jmethod, null, true));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Vm.ToHandle (Call (jobject, jmethod, parms, true));

		/// <summary>
		/// jclass is ignored: the method is looked up on the object's own runtime type, and only
		/// managed overrides are skipped, whereas JNI runs the implementation of the method id's
		/// class.
		/// </summary>
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call (jobject, jmethod, null, false);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms, false);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool) Call (jobject, jmethod, null, false);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jmethod, parms, false);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (int) Call (jobject, jmethod, null, false);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) Call (jobject, jmethod, parms, false);
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (long) Call (jobject, jmethod, null, false);
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (long) Call (jobject, jmethod, parms, false);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Vm.ToHandle (Call (jobject, jmethod, null, false));
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Vm.ToHandle (Call (jobject, jmethod, parms, false));

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (IntPtr.Zero, jmethod, parms, false);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => Vm.ToHandle (Call (IntPtr.Zero, jmethod, parms, false));

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature) => StartCreateInstance (type, jniCtorSignature, null);
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature) => StartCreateInstance (jniClassName, jniCtorSignature, null);
		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr jconstructorId) => StartCreateInstance (jniClass, jconstructorId, null);
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature) => FinishCreateInstance (instance, jniCtorSignature, null);
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr jconstructorId) => FinishCreateInstance (instance, jclass, jconstructorId, null);

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
			=> Vm.NewRef (Vm.Alloc (Vm.ClassOf (type)));

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* constructorParameters)
			=> Vm.NewRef (Vm.Alloc (Vm.FindClass (jniClassName)));

		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr jconstructorId, JValue* constructorParameters)
			=> Vm.NewRef (Vm.Alloc ((JClass) Vm.Get (jniClass)));

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			var obj = Vm.Get (instance);
			FinishCreateInstance (instance, IntPtr.Zero, Vm.MethodId (obj.Class, "<init>", jniCtorSignature), constructorParameters);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr jconstructorId, JValue* constructorParameters)
			=> Call (instance, jconstructorId, constructorParameters, false);

		public static IntPtr NewString (string text) => Vm.ToHandle (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = (string) Vm.Value (value);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteLocalRef (value);
			return s;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => Vm.ToHandle (value);

		public static void DeleteLocalRef (IntPtr jobject) => Vm.DeleteRef (jobject);

		/// <summary>
		/// Global and local references share one table here, so either delete call frees either
		/// kind.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => Vm.NewRef (Vm.Get (jobject));

		public static void DeleteGlobalRef (IntPtr jobject) => Vm.DeleteRef (jobject);

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Vm.Get (obj).Class.IsAssignableTo ((JClass) Vm.Get (clazz));

		public static IntPtr GetObjectClass (IntPtr jobject) => Vm.NewRef (Vm.Get (jobject).Class);

		public static string GetClassNameFromInstance (IntPtr jobject) => Vm.Get (jobject).Class.Name.Replace ('/', '.');
	}
}
