// Stand-in for the Java VM behind JNI: a handle table of Java objects, classes looked up by name, and method dispatch to Java-side C# classes or to managed overrides.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace JniHost
{
	// Names the Java class a C# class implements the Java side of.
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	// A Java object. Java-side classes derive from it; methods are found by their Java name ("<init>" is Init).
	public class JObject
	{
		public JClass Class;
		public Java.Lang.Object Peer;

		public JObject () { if (!(this is JClass)) Class = Vm.ImplClass (GetType ()); }

		/// <summary>
		/// Prints the slash form of the class name, where Java's Object.toString prints the dotted
		/// binary name.
		/// </summary>
		public virtual string toString () => Class.Name + "@" + GetHashCode ().ToString ("x");
	}

	[JavaClass ("java/lang/String")]
	public sealed class JString : JObject
	{
		public readonly string Value;
		public JString (string value) { Value = value; }
		public override string toString () => Value;
	}

	[JavaClass ("java/util/ArrayList")]
	public class JList : JObject
	{
		public readonly List<object> Items = new List<object> ();
		public int size () => Items.Count;
		public object get (int index) => Items [index];
		public virtual bool add (object item) { Items.Add (item); return true; }
	}

	[JavaClass ("java/util/HashSet")]
	public class JSet : JList
	{
		/// <summary>
		/// Keeps insertion order and compares with C# Equals, not Java equals and hashCode;
		/// java.util.HashSet promises no order.
		/// </summary>
		public override bool add (object item) { if (Items.Contains (item)) return false; Items.Add (item); return true; }
	}

	public sealed class JClass : JObject
	{
		public string Name;
		public JClass Super;
		public List<JClass> Interfaces = new List<JClass> ();
		public Type Impl;
		public bool IsInterface;

		public Type ImplType => Impl ?? Super?.ImplType ?? typeof (JObject);

		public bool IsAssignableTo (JClass other)
			=> this == other || (Super != null && Super.IsAssignableTo (other)) || Interfaces.Any (i => i.IsAssignableTo (other));
	}

	public sealed class MethodRef
	{
		public JClass Class;
		public string Name, Signature;
		public string [] Params;
		public string Return;
	}

	public static class Vm
	{
		static readonly object gate = new object ();
		/// <summary>
		/// One table serves all threads and both reference kinds, with no native frames, so a local
		/// reference lives until DeleteRef; the JVM frees local references when the native frame
		/// returns.
		/// </summary>
		static readonly Dictionary<IntPtr, JObject> refs = new Dictionary<IntPtr, JObject> ();
		static readonly List<MethodRef> methods = new List<MethodRef> ();
		static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass> ();
		static readonly Dictionary<Type, JClass> managedClasses = new Dictionary<Type, JClass> ();
		static Dictionary<string, Type> impls = new Dictionary<string, Type> ();
		static Dictionary<string, List<Type>> registered = new Dictionary<string, List<Type>> ();
		static int scanned;
		static long next = 0x10000;
		const long MethodBase = 0x7f000000;

		public static IntPtr NewRef (JObject obj)
		{
			if (obj == null)
				return IntPtr.Zero;
			lock (gate) {
				var h = new IntPtr (next += 4);
				refs [h] = obj;
				return h;
			}
		}

		public static JObject Get (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				return refs.TryGetValue (handle, out var obj) ? obj : throw new ArgumentException ("Invalid JNI reference 0x" + handle.ToString ("x"));
		}

		public static void DeleteRef (IntPtr handle)
		{
			lock (gate)
				refs.Remove (handle);
		}

		// Java value of a handle: strings become C# strings, other objects stay Java objects.
		public static object Value (IntPtr handle) => Get (handle) is JString s ? s.Value : Get (handle);

		public static IntPtr ToHandle (object value) => value switch {
			null => IntPtr.Zero,
			string s => NewRef (new JString (s)),
			JObject o => NewRef (o),
			IJavaObject m => m.Handle == IntPtr.Zero ? IntPtr.Zero : NewRef (Get (m.Handle)),
			_ => throw new ArgumentException ("Not a Java value: " + value.GetType ()),
		};

		static void Scan ()
		{
			var asms = AppDomain.CurrentDomain.GetAssemblies ();
			if (asms.Length == scanned)
				return;
			var self = typeof (Vm).Assembly;
			var newImpls = new Dictionary<string, Type> ();
			var newRegistered = new Dictionary<string, List<Type>> ();
			foreach (var asm in asms) {
				if (asm != self && !asm.GetReferencedAssemblies ().Any (n => n.Name == self.GetName ().Name))
					continue;
				Type [] types;
				try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
				foreach (var t in types) {
					var jc = t.GetCustomAttribute<JavaClassAttribute> (false);
					if (jc != null)
						newImpls [jc.Name] = t;
					var reg = t.GetCustomAttribute<RegisterAttribute> (false);
					if (reg != null) {
						if (!newRegistered.TryGetValue (reg.Name, out var list))
							newRegistered [reg.Name] = list = new List<Type> ();
						list.Add (t);
					}
				}
			}
			impls = newImpls;
			registered = newRegistered;
			scanned = asms.Length;
		}

		public static IEnumerable<Type> RegisteredTypes ()
		{
			lock (gate) {
				Scan ();
				return registered.Values.SelectMany (t => t).ToList ();
			}
		}

		public static JClass FindClass (string name)
		{
			lock (gate) {
				if (classes.TryGetValue (name, out var found))
					return found;
				Scan ();
				var c = new JClass { Name = name };
				classes [name] = c;
				impls.TryGetValue (name, out c.Impl);
				registered.TryGetValue (name, out var types);
				var primary = types?.OrderBy (t => t.IsInterface ? 0 : t.Name.EndsWith ("Invoker") ? 2 : 1).First ();
				c.IsInterface = primary != null && primary.IsInterface;
				if (c.Impl != null && c.Impl.BaseType != typeof (object))
					c.Super = ImplClass (c.Impl.BaseType);
				else if (primary != null && !primary.IsInterface && primary.BaseType != typeof (object))
					c.Super = ClassOf (primary.BaseType);
				else if (name != "java/lang/Object")
					c.Super = FindClass ("java/lang/Object");
				if (primary != null)
					c.Interfaces.AddRange (Interfaces (primary));
				return c;
			}
		}

		static IEnumerable<JClass> Interfaces (Type t)
			=> t.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> (false)).Where (r => r != null).Select (r => FindClass (r.Name));

		// The Java class of a Java-side C# class.
		public static JClass ImplClass (Type t)
		{
			for (; t != null; t = t.BaseType) {
				var jc = t.GetCustomAttribute<JavaClassAttribute> (false);
				if (jc != null)
					return FindClass (jc.Name);
			}
			return FindClass ("java/lang/Object");
		}

		// The Java class of a managed type: its registered name, or a generated Java peer class for a managed subclass.
		public static JClass ClassOf (Type t)
		{
			var reg = t.GetCustomAttribute<RegisterAttribute> (false);
			if (reg != null)
				return FindClass (reg.Name);
			lock (gate) {
				if (managedClasses.TryGetValue (t, out var c))
					return c;
				c = new JClass { Name = "mono/" + t.FullName.Replace ('.', '/').Replace ('+', '_'), Super = ClassOf (t.BaseType) };
				managedClasses [t] = c;
				c.Interfaces.AddRange (Interfaces (t));
				return c;
			}
		}

		// The managed type to wrap a Java object of class c as T: a registered type of its class or superclass, else T or its invoker.
		public static Type WrapperType (JClass c, Type t)
		{
			Scan ();
			for (var k = c; k != null; k = k.Super)
				if (registered.TryGetValue (k.Name, out var types))
					foreach (var m in types)
						if (t.IsAssignableFrom (m) && !m.IsAbstract && !m.IsInterface)
							return m;
			if (!t.IsAbstract && !t.IsInterface)
				return t;
			var reg = t.GetCustomAttribute<RegisterAttribute> (false);
			return FindType (t.IsInterface && !string.IsNullOrEmpty (reg?.Connector) ? reg.Connector : t.FullName + "Invoker")
				?? throw new InvalidCastException ("No managed type to wrap " + c.Name + " as " + t);
		}

		static Type FindType (string name)
		{
			name = name.Split (',') [0].Trim ().Replace ('/', '+');
			return AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (name)).FirstOrDefault (t => t != null);
		}

		public static JObject Alloc (JClass c)
		{
			var obj = (JObject) Activator.CreateInstance (c.ImplType, true);
			obj.Class = c;
			return obj;
		}

		public static IntPtr MethodId (JClass c, string name, string sig)
		{
			var close = sig.IndexOf (')');
			var m = new MethodRef { Class = c, Name = name, Signature = sig, Params = ParseTypes (sig.Substring (1, close - 1)), Return = sig.Substring (close + 1) };
			lock (gate) {
				methods.Add (m);
				return new IntPtr (MethodBase + methods.Count);
			}
		}

		public static MethodRef Method (IntPtr id)
		{
			lock (gate)
				return methods [(int) (id.ToInt64 () - MethodBase) - 1];
		}

		static string [] ParseTypes (string s)
		{
			var list = new List<string> ();
			for (int i = 0; i < s.Length;) {
				int start = i;
				while (s [i] == '[')
					i++;
				i = s [i] == 'L' ? s.IndexOf (';', i) + 1 : i + 1;
				list.Add (s.Substring (start, i - start));
			}
			return list.ToArray ();
		}

		// A virtual call made from Java-side code.
		public static object Call (object target, string name, string sig, params object [] args)
		{
			var obj = target as JObject ?? Get (((IJavaObject) target).Handle);
			var id = Method (MethodId (obj.Class, name, sig));
			return Invoke (obj, id, args.Select (a => a is IJavaObject m ? Get (m.Handle) : a).ToArray (), true);
		}

		public static object Invoke (JObject target, MethodRef m, object [] args, bool isVirtual)
		{
			if (isVirtual && target?.Peer != null && TryManaged (target, m, args, out var result))
				return result;
			var type = target == null || m.Name == "<init>" ? m.Class.ImplType : target.GetType ();
			var name = m.Name == "<init>" ? "Init" : m.Name;
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (target == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
			// Methods are matched by name and a loose parameter fit, never by return type, so an
			// overload can match where the JVM needs the exact descriptor.
			var method = type.GetMethods (flags).FirstOrDefault (x => x.Name == name && Fits (x.GetParameters (), m.Params));
			if (method == null) {
				if (m.Name == "<init>" && m.Params.Length == 0)
					return null;
				// The failure is raised as a MissingMethodException carrying the Java error name,
				// not as a pending java.lang.NoSuchMethodError.
				throw new MissingMethodException ("java.lang.NoSuchMethodError: " + m.Class.Name + "." + m.Name + m.Signature);
			}
			var ps = method.GetParameters ();
			try {
				return method.Invoke (target, args.Select ((a, i) => Adapt (a, ps [i].ParameterType)).ToArray ());
			} catch (TargetInvocationException e) {
				// The Java-side exception is rethrown as a managed exception at once; JNI would
				// leave it pending for ExceptionCheck.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static bool Fits (ParameterInfo [] ps, string [] types)
		{
			if (ps.Length != types.Length)
				return false;
			for (int i = 0; i < ps.Length; i++) {
				var p = ps [i].ParameterType;
				var ok = types [i] switch {
					"Z" => p == typeof (bool), "I" => p == typeof (int), "J" => p == typeof (long),
					"F" => p == typeof (float), "D" => p == typeof (double),
					"Ljava/lang/String;" => p == typeof (string) || p == typeof (object),
					_ => !p.IsPrimitive && p != typeof (string) && typeof (JList).IsAssignableFrom (p) == types [i].StartsWith ("Ljava/util/"),
				};
				if (!ok)
					return false;
			}
			return true;
		}

		static object Adapt (object value, Type type)
		{
			if (value is JObject o && !type.IsInstanceOfType (o) && o.Peer != null && type.IsInstanceOfType (o.Peer))
				return o.Peer;
			return value;
		}

		static bool IsBinding (Type t) => t.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;

		// A managed subclass's override (or interface implementation) of the Java method runs through its registered connector.
		static bool TryManaged (JObject target, MethodRef m, object [] args, out object result)
		{
			result = null;
			var type = target.Peer.GetType ();
			if (IsBinding (type))
				return false;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			RegisterAttribute reg = null;
			Type declaring = null;
			foreach (var mi in type.GetMethods (all)) {
				var r = mi.GetBaseDefinition ().GetCustomAttribute<RegisterAttribute> () ?? mi.GetCustomAttribute<RegisterAttribute> ();
				if (r != null && r.Name == m.Name && r.Signature == m.Signature && !IsBinding (mi.DeclaringType)) {
					reg = r;
					declaring = mi.GetBaseDefinition ().DeclaringType;
					break;
				}
			}
			foreach (var iface in reg == null ? type.GetInterfaces () : Type.EmptyTypes) {
				var map = type.GetInterfaceMap (iface);
				for (int i = 0; i < map.InterfaceMethods.Length && reg == null; i++) {
					var r = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> ();
					if (r != null && r.Name == m.Name && r.Signature == m.Signature && !IsBinding (map.TargetMethods [i].DeclaringType)) {
						reg = r;
						declaring = iface;
					}
				}
			}
			if (reg == null || string.IsNullOrEmpty (reg.Connector))
				return false;
			var parts = reg.Connector.Split (new [] { ':' }, 2);
			var owner = parts.Length > 1 ? FindType (parts [1]) : declaring;
			MethodInfo getter = null;
			for (var t = owner; getter == null && t != null; t = t.BaseType)
				getter = t.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			var dlg = (Delegate) getter.Invoke (null, null);
			var ps = dlg.Method.GetParameters ();
			var temps = new List<IntPtr> ();
			var call = new object [ps.Length];
			call [0] = IntPtr.Zero;
			call [1] = NewRef (target);
			temps.Add ((IntPtr) call [1]);
			for (int i = 0; i < args.Length; i++) {
				if (ps [i + 2].ParameterType == typeof (IntPtr)) {
					var h = ToHandle (args [i]);
					temps.Add (h);
					call [i + 2] = h;
				} else
					call [i + 2] = args [i];
			}
			try {
				result = dlg.DynamicInvoke (call);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			} finally {
				temps.ForEach (DeleteRef);
			}
			if (result is IntPtr rh) {
				result = rh == IntPtr.Zero ? null : Value (rh);
				DeleteRef (rh);
			}
			return true;
		}
	}
}
