// Stands in for the Java VM and the JNI layer of Mono.Android: Java objects, classes and members are entries in one handle table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.All)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>
	/// Only an object handle and a bool fit here; Mono.Android's JValue also carries the other
	/// primitive types.
	/// </summary>
	public struct JValue
	{
		internal IntPtr l;
		internal bool z;
		public JValue (IJavaObject value) { l = value == null ? IntPtr.Zero : value.Handle; z = false; }
		public JValue (bool value) { l = IntPtr.Zero; z = value; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged; Mono.Android wraps it so that exceptions are marshaled
		/// across the JNI boundary.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class Extensions
	{
		/// <summary>
		/// Wraps the handle as TResult without checking the Java object's class, whereas
		/// Mono.Android's JavaCast throws InvalidCastException for an incompatible object.
		/// </summary>
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
			=> Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
	}

	public static class ResourceIdManager
	{
		static bool updated;

		// As at an app's start, each Resource table's UpdateIdValues runs once.
		public static void UpdateIdValues ()
		{
			if (updated)
				return;
			updated = true;
			foreach (var update in JNIEnv.Types ().Where (t => t.Name == "Resource").Select (t => t.GetMethod ("UpdateIdValues")).Where (m => m != null))
				update.Invoke (null, null);
		}
	}

	public static class JNIEnv
	{
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		// A handle names a Java object (the stand-in instance), a class (its Type) or a member id (its MethodBase).
		static readonly Dictionary<IntPtr, object> entries = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> interned = new Dictionary<object, IntPtr> ();
		static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new Dictionary<IntPtr, Java.Lang.Object> ();
		static long next;

		internal static IEnumerable<Type> Types () => AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => {
			try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); }
		});

		internal static IntPtr NewObject (Java.Lang.Object value)
		{
			lock (entries) {
				var handle = new IntPtr (++next);
				entries [handle] = value;
				peers [handle] = value;
				return handle;
			}
		}

		internal static IntPtr Intern (object entry)
		{
			lock (entries) {
				if (!interned.TryGetValue (entry, out var handle)) {
					interned [entry] = handle = new IntPtr (++next);
					entries [handle] = entry;
				}
				return handle;
			}
		}

		internal static object Java (IntPtr handle) { lock (entries) return entries [handle]; }

		internal static Java.Lang.Object Peer (IntPtr handle) { lock (entries) return peers.TryGetValue (handle, out var peer) ? peer : null; }

		internal static void SetPeer (IntPtr handle, Java.Lang.Object peer) { lock (entries) peers [handle] = peer; }

		static RegisterAttribute Registered (MemberInfo member) => member.GetCustomAttribute<RegisterAttribute> (false);

		static bool IsWrapper (Type type) => Registered (type)?.DoNotGenerateAcw == true;

		static Type JavaClass (string name) => Types ().FirstOrDefault (t => Registered (t) is RegisterAttribute r && !r.DoNotGenerateAcw && !t.IsInterface && r.Name == name);

		public static IntPtr FindClass (string classname)
			=> Intern (JavaClass (classname) ?? throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + classname));

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			var type = (Type) Java (kls);
			var members = name == "<init>" ? type.GetConstructors () : (IEnumerable<MethodBase>) type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return Intern (members.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> () is RegisterAttribute r && r.Name == name && r.Signature == signature)
				?? throw new MissingMethodException ("java.lang.NoSuchMethodError: " + name + signature));
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			var ctor = (ConstructorInfo) Java (constructorId);
			return ((Java.Lang.Object) Invoke (ctor, null, Arguments (ctor, constructorParameters))).Handle;
		}

		// The Java object of a managed type is made from the nearest registered Java class among its bases.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters)
		{
			for (var t = type; t != null; t = t.BaseType) {
				if (Registered (t) is RegisterAttribute r && JavaClass (r.Name) is Type java) {
					var kls = Intern (java);
					return StartCreateInstance (kls, GetMethodID (kls, "<init>", jniCtorSignature), constructorParameters);
				}
			}
			throw new TypeLoadException ("no Java class for " + type);
		}

		// The Java constructor already ran in StartCreateInstance.
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) { }

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, false, parms);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => Call (jobject, (MethodInfo) Java (jmethod), false, parms);

		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, true, parms);

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, jmethod, false, null);

		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool) Call (jobject, jmethod, true, null);

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, bool nonvirtual, JValue* parms)
		{
			var method = (MethodInfo) Java (jmethod);
			var args = new JValue [method.GetParameters ().Length];
			for (int i = 0; i < args.Length; i++)
				args [i] = parms [i];
			return Call (jobject, method, nonvirtual, args);
		}

		// A virtual call reaches a managed override of the bound member through its connector, as a Java VM would;
		// otherwise, and for a non-virtual call, the Java-side member runs.
		static object Call (IntPtr jobject, MethodInfo method, bool nonvirtual, JValue [] args)
		{
			var peer = Peer (jobject);
			if (!nonvirtual && peer != null) {
				var r = method.GetCustomAttribute<RegisterAttribute> ();
				var bound = Bound (peer.GetType (), r.Name, r.Signature);
				if (bound != null && !IsWrapper (Override (peer.GetType (), bound).DeclaringType)) {
					var connector = Registered (bound).Connector.Split (new [] { ':' }, 2);
					var owner = connector.Length > 1 ? Type.GetType (connector [1].Trim (), true) : bound.DeclaringType;
					var handler = ((Delegate) owner.GetMethod (connector [0], BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke (null, null)).Method;
					var native = handler.GetParameters ();
					return Invoke (handler, null, new object [] { IntPtr.Zero, jobject }.Concat (args.Select ((a, i) => native [i + 2].ParameterType == typeof (bool) ? (object) a.z : a.l)).ToArray ());
				}
			}
			return Invoke (method, Java (jobject), Arguments (method, args));
		}

		static MethodInfo Bound (Type type, string name, string signature)
		{
			for (var t = type; t != null; t = t.BaseType)
				if (IsWrapper (t))
					foreach (var m in t.GetMethods (Declared))
						if (Registered (m) is RegisterAttribute r && r.Name == name && r.Signature == signature)
							return m;
			return null;
		}

		static MethodInfo Override (Type type, MethodInfo bound)
		{
			for (var t = type; t != bound.DeclaringType; t = t.BaseType)
				foreach (var m in t.GetMethods (Declared))
					if (m.GetBaseDefinition () == bound.GetBaseDefinition ())
						return m;
			return bound;
		}

		static object [] Arguments (MethodBase method, JValue [] args)
			=> method.GetParameters ().Select ((p, i) => p.ParameterType == typeof (bool) ? (object) args [i].z : args [i].l == IntPtr.Zero ? null : Java (args [i].l)).ToArray ();

		static object Invoke (MethodBase method, object target, object [] args)
			=> method is ConstructorInfo ctor ? ctor.Invoke (BindingFlags.DoNotWrapExceptions, null, args, null) : method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	// Made with new, an object is its own Java object; made from a handle, it wraps that handle's Java object.
	public class Object : IJavaObject
	{
		public Object () { Handle = JNIEnv.NewObject (this); }

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof (Object);

		/// <summary>
		/// The transfer argument is ignored: no global reference is made and no local one is
		/// deleted, as Mono.Android would do.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JNIEnv.SetPeer (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JNIEnv.Peer (handle) is T peer)
				return peer;
			if (JNIEnv.Java (handle) is T java)
				return java;
			return (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		/// <summary>
		/// Does nothing here; Mono.Android's Dispose releases the Java reference and drops the
		/// peer, while entries and peers here keep every handle.
		/// </summary>
		public void Dispose () { }
	}

	public sealed class Class : Object
	{
		Class (IntPtr handle) : base (handle, JniHandleOwnership.DoNotTransfer) { }

		public static Class FromType (Type type) => new Class (JNIEnv.Intern (type));
	}
}

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class ExportAttribute : Attribute { }
}
