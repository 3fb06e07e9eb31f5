// Stand-in for Java.Lang.Object of Xamarin.Android: a managed peer holding a JNI handle of the Java VM stand-in (JniHost).
using System;
using Android.Runtime;
using JniHost;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		// A managed-first object gets its Java object at once, of the Java class of its managed type.
		public Object ()
		{
			var obj = Vm.Alloc (Vm.ClassOf (GetType ()));
			obj.Peer = this;
			handle = Vm.NewRef (obj);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		static IntPtr object_class;
		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref object_class);

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			var obj = Vm.Get (value);
			handle = (transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0 ? value : Vm.NewRef (obj);
			if (obj != null && obj.Peer == null)
				obj.Peer = this;
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		// The managed peer of the Java object when it is a T, else a new wrapper of the best managed type for its Java class.
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var obj = Vm.Get (handle);
			if (obj.Peer != null && type.IsInstanceOfType (obj.Peer)) {
				if (transfer != JniHandleOwnership.DoNotTransfer)
					Vm.DeleteRef (handle);
				return obj.Peer;
			}
			var wrapper = Vm.WrapperType (obj.Class, type);
			return Activator.CreateInstance (wrapper, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
				null, new object [] { handle, transfer }, null);
		}

		public override string ToString () => handle == IntPtr.Zero ? base.ToString () : Vm.Get (handle).toString ();

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			var obj = Vm.Get (handle);
			if (obj.Peer == this)
				obj.Peer = null;
			Vm.DeleteRef (handle);
			handle = IntPtr.Zero;
		}
	}
}
