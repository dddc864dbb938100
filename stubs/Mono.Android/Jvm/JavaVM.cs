// Stand-in of the Java VM under Android's runtime: Java objects kept in a table and known to
// managed code by handle (JNI references), each with at most one managed peer; Java classes found
// by name; calls dispatched by class and "name.signature" id; calls from Java to a managed peer's
// registered methods; a member no Java class has throws NoSuchMethodError.
// Java classes are looked up in Mono.Android and in every assembly of the app that references it
// (like the classes of an APK).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Android.Runtime;

namespace Jvm
{
    public static class JavaVM
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        /// <summary>
        /// Each Java object's managed peer: held strongly for the Java side of a managed object (it
        /// is that object), weakly for a wrapper, which lets its reference go when collected.
        /// </summary>
        static readonly Dictionary<object, object> peers = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static readonly Dictionary<Type, JavaClass> classesByType = new Dictionary<Type, JavaClass>();
        static readonly List<string> methodIds = new List<string>();
        static Dictionary<string, Type> javaTypes;
        static Dictionary<string, List<Type>> bindings;
        static Dictionary<string, Type> acws;
        static long lastRef;

        #region References

        /// <summary>A new reference (handle) to a Java object; zero for null.</summary>
        public static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate)
            {
                var handle = (IntPtr)(++lastRef * 8);
                refs[handle] = value;
                return handle;
            }
        }

        /// <summary>The Java object a handle refers to; null for zero.</summary>
        public static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (refs.TryGetValue(handle, out var value))
                    return value;
            }
            throw new InvalidOperationException($"JNI ERROR: use of deleted or invalid reference 0x{(long)handle:x}");
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (gate) refs.Remove(handle);
        }

        /// <summary>The reference a peer keeps: the one handed over, or its own when only lent.</summary>
        internal static IntPtr Adopt(IntPtr handle, JniHandleOwnership transfer) =>
            transfer == JniHandleOwnership.DoNotTransfer ? NewRef(Deref(handle)) : handle;

        internal static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteRef(handle);
        }

        internal static IJavaObject PeerOf(object value)
        {
            lock (gate) return peers.TryGetValue(value, out var peer) ? Target(peer) : null;
        }

        internal static void SetPeer(object value, IJavaObject peer)
        {
            var strong = value is JavaObject obj && obj.Class.Peer != null;
            lock (gate)
            {
                if (!peers.TryGetValue(value, out var known) || Target(known) == null)
                    peers[value] = strong ? peer : new WeakReference<IJavaObject>(peer);
            }
        }

        /// <summary>A peer lets go of its Java object: its reference, and its place as that object's peer.</summary>
        internal static void ReleasePeer(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
            {
                if (!refs.Remove(handle, out var value))
                    return;
                if (peers.TryGetValue(value, out var known) && (Target(known) == peer || Target(known) == null))
                    peers.Remove(value);
            }
        }

        static IJavaObject Target(object peer) =>
            peer is WeakReference<IJavaObject> weak ? (weak.TryGetTarget(out var target) ? target : null) : (IJavaObject)peer;

        internal static IntPtr MethodId(string id)
        {
            lock (gate)
            {
                var index = methodIds.IndexOf(id);
                if (index < 0)
                {
                    methodIds.Add(id);
                    index = methodIds.Count - 1;
                }
                return (IntPtr)(index + 1);
            }
        }

        internal static string MethodOfId(IntPtr methodId)
        {
            lock (gate) return methodIds[(int)methodId - 1];
        }

        #endregion

        #region Classes

        /// <summary>The Java class of that name ("java/lang/String"); null if no class has it.</summary>
        public static JavaClass FindClass(string name)
        {
            Scan();
            lock (gate)
            {
                if (classes.TryGetValue(name, out var known))
                    return known;
            }
            JavaClass cls;
            if (javaTypes.TryGetValue(name, out var javaType))
                cls = ClassFor(javaType);
            else if (acws.TryGetValue(name, out var acw))
                cls = ClassFor(acw);
            else
                cls = Builtins.Define(name);
            if (cls != null)
            {
                lock (gate) cls = classes.TryAdd(name, cls) ? cls : classes[name];
            }
            return cls;
        }

        /// <summary>The Java class of a [JavaClass] C# type, or the Java side of a managed class.</summary>
        public static JavaClass ClassFor(Type type)
        {
            lock (gate)
            {
                if (classesByType.TryGetValue(type, out var known))
                    return known;
            }
            var cls = type.IsDefined(typeof(JavaClassAttribute), false) ? JavaClass.Of(type) : JavaClass.ForManaged(type);
            lock (gate) return classesByType.TryAdd(type, cls) ? cls : classesByType[type];
        }

        public static JavaClass ClassOf(object value)
        {
            switch (value)
            {
                case JavaObject obj:
                    return obj.Class;
                case JavaThrowable throwable:
                    var cls = FindClass(throwable.ClassName);
                    if (cls == null)
                    {
                        cls = new JavaClass(throwable.ClassName, FindClass("java/lang/Throwable"));
                        lock (gate) cls = classes.TryAdd(throwable.ClassName, cls) ? cls : classes[throwable.ClassName];
                    }
                    return cls;
            }
            return FindClass(Builtins.ClassName(value));
        }

        /// <summary>Reads the Java classes ([JavaClass]) and the managed classes bound to them ([Register]).</summary>
        static void Scan()
        {
            if (bindings != null)
                return;
            lock (gate)
            {
                if (bindings != null)
                    return;
                var java = new Dictionary<string, Type>();
                var bound = new Dictionary<string, List<Type>>();
                var wrappers = new Dictionary<string, Type>();
                foreach (var assembly in ClassPath())
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types.Where(t => t != null).ToArray();
                    }
                    assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
                    foreach (var type in types)
                    {
                        var javaClass = type.GetCustomAttribute<JavaClassAttribute>(false);
                        if (javaClass != null)
                            java[javaClass.Name] = type;
                        var register = type.GetCustomAttribute<RegisterAttribute>(false);
                        if (register == null || !(type.IsClass || type.IsInterface))
                            continue;
                        if (register.DoNotGenerateAcw || type.IsInterface)
                        {
                            if (!bound.TryGetValue(register.Name, out var list))
                                bound[register.Name] = list = new List<Type>();
                            list.Add(type);
                        }
                        else
                        {
                            wrappers[register.Name] = type;
                        }
                    }
                }
                foreach (var list in bound.Values)
                    list.Sort((a, b) => a.Name.EndsWith("Invoker").CompareTo(b.Name.EndsWith("Invoker")));
                javaTypes = java;
                acws = wrappers;
                bindings = bound;
            }
        }

        static IEnumerable<Assembly> ClassPath()
        {
            var self = typeof(JavaVM).Assembly;
            var found = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && (a == self || a.GetReferencedAssemblies().Any(n => n.Name == self.GetName().Name)))
                .ToList();
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                if (!References(file, self.GetName().Name))
                    continue;
                var name = AssemblyName.GetAssemblyName(file);
                if (found.All(a => a.GetName().Name != name.Name))
                    found.Add(Assembly.Load(name));
            }
            return found;
        }

        static bool References(string file, string assembly)
        {
            try
            {
                using (var stream = File.OpenRead(file))
                using (var pe = new PEReader(stream))
                {
                    if (!pe.HasMetadata)
                        return false;
                    var metadata = pe.GetMetadataReader();
                    return metadata.AssemblyReferences.Any(r => metadata.GetString(metadata.GetAssemblyReference(r).Name) == assembly);
                }
            }
            catch (BadImageFormatException)
            {
                return false;
            }
        }

        /// <summary>The managed classes bound to a Java class name, bindings first, invokers last.</summary>
        static IEnumerable<Type> Bound(string name)
        {
            Scan();
            var types = bindings.TryGetValue(name, out var list) ? list : Enumerable.Empty<Type>();
            var registered = Java.Interop.TypeManager.Lookup(name);
            return registered == null ? types : types.Prepend(registered);
        }

        internal static JavaThrowable NoClass(string name) =>
            new JavaThrowable("java/lang/NoClassDefFoundError", name);

        #endregion

        #region Calls

        /// <summary>
        /// Calls a Java method, id "name.signature", on a Java object (virtually) or a static one
        /// (target null, from the class given); Java exceptions go on as JavaThrowable.
        /// </summary>
        public static object Call(object target, string id, params object[] args) =>
            Invoke(target, ClassOf(target), id, args);

        public static object CallStatic(JavaClass cls, string id, params object[] args) =>
            Invoke(null, cls, id, args);

        internal static object Invoke(object target, JavaClass start, string id, object[] args)
        {
            var member = start.Resolve(id);
            if (member?.Call == null)
                throw new JavaThrowable("java/lang/NoSuchMethodError", $"no method \"{id}\" in class {start.Name.Replace('/', '.')}");
            return member.Call(target, args);
        }

        /// <summary>A new object of a class: its constructor of that signature, or for the Java
        /// side of a managed class, that of its nearest superclass written in C#.</summary>
        internal static object New(JavaClass cls, string signature, object[] args)
        {
            var maker = cls;
            while (maker.JavaType == null)
                maker = maker.Super;
            var ctor = maker.Resolve("<init>." + signature);
            if (ctor == null || maker.JavaType.IsAbstract || ctor.Call == null)
                throw new JavaThrowable("java/lang/NoSuchMethodError", $"no constructor {signature} in class {cls.Name.Replace('/', '.')}");
            var value = ctor.Call(null, args);
            if (maker != cls)
                ((JavaObject)value).Class = cls;
            return value;
        }

        internal static object GetField(object target, JavaClass start, string id)
        {
            var member = start.Resolve(id);
            if (member?.Get == null)
                throw new JavaThrowable("java/lang/NoSuchFieldError", $"no field \"{id}\" in class {start.Name.Replace('/', '.')}");
            return member.Get(target);
        }

        internal static void SetField(object target, JavaClass start, string id, object value)
        {
            var member = start.Resolve(id);
            if (member?.Set == null)
                throw new JavaThrowable("java/lang/NoSuchFieldError", $"no field \"{id}\" in class {start.Name.Replace('/', '.')}");
            member.Set(target, value);
        }

        /// <summary>A call from Java to a managed peer's marshal method (an n_ method).</summary>
        internal static object CallManaged(Delegate handler, string signature, object target, object[] args)
        {
            var types = Signature.Parameters(signature);
            var locals = new List<IntPtr>();
            var values = new object[args.Length + 2];
            values[0] = IntPtr.Zero;
            values[1] = Local(target, locals);
            var parameters = handler.Method.GetParameters();
            for (var i = 0; i < args.Length; i++)
            {
                values[i + 2] = Signature.IsReference(types[i])
                    ? Local(args[i], locals)
                    : Convert.ChangeType(args[i], parameters[i + 2].ParameterType);
            }
            try
            {
                var result = handler.Method.Invoke(handler.Target, BindingFlags.DoNotWrapExceptions, null, values, null);
                if (!Signature.IsReference(Signature.Return(signature)))
                    return result;
                var handle = (IntPtr)result;
                var value = Deref(handle);
                DeleteRef(handle);
                return value;
            }
            finally
            {
                foreach (var local in locals)
                    DeleteRef(local);
            }
        }

        static IntPtr Local(object value, List<IntPtr> locals)
        {
            var handle = NewRef(value);
            if (handle != IntPtr.Zero)
                locals.Add(handle);
            return handle;
        }

        /// <summary>The arguments of a JNI call, read by their signature.</summary>
        internal static unsafe object[] Arguments(string signature, Java.Interop.JniArgumentValue* args)
        {
            var types = Signature.Parameters(signature);
            var values = new object[types.Count];
            for (var i = 0; i < values.Length; i++)
                values[i] = args[i].Read(types[i]);
            return values;
        }

        /// <summary>
        /// Runs a call made from managed code into Java: a Java exception reaches managed code as a
        /// Java.Lang.Throwable.
        /// </summary>
        internal static T FromManaged<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (JavaThrowable e)
            {
                throw (Java.Lang.Throwable)GetObject(NewRef(e), JniHandleOwnership.TransferLocalRef, typeof(Java.Lang.Throwable));
            }
        }

        #endregion

        #region Managed peers

        /// <summary>
        /// The managed peer of a Java object: the one it has if that is a <paramref name="type"/>,
        /// otherwise a new one of the most derived managed class bound to its Java class (an
        /// interface or abstract class through its invoker), made through its (IntPtr,
        /// JniHandleOwnership) constructor.
        /// </summary>
        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var value = Deref(handle);
            var peer = PeerOf(value);
            if (peer != null && type.IsInstanceOfType(peer))
            {
                Release(handle, transfer);
                return peer;
            }
            var managed = ManagedType(ClassOf(value), type);
            return (IJavaObject)Activator.CreateInstance(managed, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        static Type ManagedType(JavaClass cls, Type target)
        {
            for (var c = cls; c != null; c = c.Super)
            {
                foreach (var type in Bound(c.Name))
                {
                    if (target.IsAssignableFrom(type) && Concrete(type) is Type concrete)
                        return concrete;
                }
            }
            return Concrete(target) ?? throw new InvalidCastException($"No managed class can wrap a {cls.Name.Replace('/', '.')} as {target.FullName}");
        }

        /// <summary>The class itself, or an interface's or abstract class's invoker.</summary>
        static Type Concrete(Type type)
        {
            if (!type.IsInterface && !type.IsAbstract)
                return type;
            var named = type.IsInterface ? type.GetCustomAttribute<RegisterAttribute>(false)?.Connector : null;
            var generic = type.IsGenericType ? "`" + type.GetGenericArguments().Length : "";
            var name = string.IsNullOrEmpty(named) ? type.FullName.Split('`')[0] + "Invoker" + generic : named;
            var invoker = type.Assembly.GetType(name);
            return invoker != null && type.IsGenericType ? invoker.MakeGenericType(type.GetGenericArguments()) : invoker;
        }

        /// <summary>A Java value as a managed one of that type (peers for Java objects).</summary>
        public static object ToManaged(object value, Type type)
        {
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (typeof(IJavaObject).IsAssignableFrom(type))
                return GetObject(NewRef(value), JniHandleOwnership.TransferLocalRef, type);
            if (type.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, type);
        }

        /// <summary>A managed value as a Java one (the Java object of a peer).</summary>
        public static object ToJava(object value) => value is IJavaObject peer ? Deref(peer.Handle) : value;

        #endregion
    }
}
