/*
 * Wraps a Java JSON map as an opaque handle; it declares no members of its own.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Json {
	[global::Android.Runtime.Register ("com/elnonix/json/JsonMap", DoNotGenerateAcw=true)]
	public sealed class JsonMap : global::Java.Lang.Object {
		internal JsonMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
