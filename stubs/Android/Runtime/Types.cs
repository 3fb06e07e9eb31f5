// Stand-in for Xamarin.Android's small interop types: handle ownership, [Register], IJavaObject, JValue, native wrappers, resource ids.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, DoNotRegister = 0x10, TransferGlobalRef = 2 }

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged; Xamarin wraps it so that managed exceptions are passed
		/// back to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>
	/// JavaCast here is a plain managed cast that throws when the object is not already a TResult;
	/// Xamarin's version checks the Java type and can create a new wrapper.
	/// </summary>
	public static class Extensions
	{
		// The same object seen through another of its Java types.
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject =>
			instance == null ? null : instance as TResult ?? throw new InvalidCastException (instance.GetType () + " is not " + typeof (TResult));
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
		public string [] TypeParameters { get; }
	}
}

namespace Java.Nio
{
	// Only the namespace is imported by the bindings.
	internal static class NamespaceMarker { }
}

namespace Java.Util
{
	// Only the namespace is imported by the bindings.
	internal static class NamespaceMarker { }
}

namespace Java.Lang
{
	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}
}
