// Stand-in of the Java VM's classes. A Java class is a C# class marked [JavaClass] (its members
// marked [Jni] with their JNI signature; a Java library stand-in such as stubs/Twilio is written
// this way; a Java exception class derives from JavaThrowable), a class of java.lang this VM knows itself (String, Long, Throwable...), or the Java
// side of a managed Java.Lang.Object subclass (an "ACW"): that class's registered methods
// ([Register] with a connector, overridden or implemented in C#) are native methods that call the
// managed class's marshal method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Jvm
{
    /// <summary>Marks a C# class or interface as a Java class of that name ("com/example/Foo").</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    /// <summary>
    /// Marks a Java member: a method, a constructor ("&lt;init&gt;") or a field, with its JNI
    /// signature; the Java name is the C# name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class JniAttribute : Attribute
    {
        public JniAttribute(string signature) { Signature = signature; }

        public string Signature { get; }
    }

    public sealed class JavaClass
    {
        readonly Dictionary<string, Member> members = new Dictionary<string, Member>();
        readonly List<JavaClass> interfaces = new List<JavaClass>();

        internal JavaClass(string name, JavaClass super, Type javaType = null, Type peer = null, bool isInterface = false)
        {
            Name = name;
            Super = super;
            JavaType = javaType;
            Peer = peer;
            IsInterface = isInterface;
        }

        public string Name { get; }

        public JavaClass Super { get; }

        public bool IsInterface { get; }

        /// <summary>The C# class whose instances are this class's objects; null for an ACW.</summary>
        internal Type JavaType { get; }

        /// <summary>The managed class this class is the Java side of (an ACW); null otherwise.</summary>
        internal Type Peer { get; }

        public bool IsAssignableFrom(JavaClass other)
        {
            for (var c = other; c != null; c = c.Super)
            {
                if (c == this || c.interfaces.Any(IsAssignableFrom))
                    return true;
            }
            return false;
        }

        /// <summary>The member of this id ("name.signature") here or in a superclass; null if none.</summary>
        internal Member Resolve(string id)
        {
            for (var c = this; c != null; c = c.Super)
            {
                if (c.members.TryGetValue(id, out var member))
                    return member;
            }
            return null;
        }

        internal void Add(string id, Member member) => members[id] = member;

        internal sealed class Member
        {
            public bool IsStatic;
            /// <summary>Calls a method (target null for a static one or a constructor).</summary>
            public Func<object, object[], object> Call;
            /// <summary>Reads and writes a field.</summary>
            public Func<object, object> Get;
            public Action<object, object> Set;
        }

        /// <summary>The Java class a [JavaClass] C# type declares.</summary>
        internal static JavaClass Of(Type type)
        {
            var name = type.GetCustomAttribute<JavaClassAttribute>(false).Name;
            var baseType = type.BaseType;
            while (baseType != null && baseType.GetCustomAttribute<JavaClassAttribute>(false) == null)
                baseType = baseType.BaseType;
            var root = typeof(JavaThrowable).IsAssignableFrom(type) ? "java/lang/Throwable" : "java/lang/Object";
            var super = baseType == null ? (type == typeof(JavaObject) || type.IsInterface ? null : JavaVM.FindClass(root)) : JavaVM.ClassFor(baseType);
            var cls = new JavaClass(name, super, type, null, type.IsInterface);
            foreach (var face in type.GetInterfaces().Where(i => i.GetCustomAttribute<JavaClassAttribute>(false) != null))
                cls.interfaces.Add(JavaVM.ClassFor(face));
            const BindingFlags declared = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            foreach (var ctor in type.GetConstructors(declared))
            {
                var jni = ctor.GetCustomAttribute<JniAttribute>();
                if (jni != null)
                    cls.Add("<init>." + jni.Signature, new Member { IsStatic = true, Call = (target, args) => ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null) });
            }
            // A plain C# class between this one and its Java superclass lends this class its members
            // (taken first, so this class's own win).
            var chain = new Stack<Type>();
            for (var own = type; own != null && own != baseType; own = own.BaseType)
                chain.Push(own);
            foreach (var own in chain)
            {
                foreach (var method in own.GetMethods(declared))
                {
                    var jni = method.GetCustomAttribute<JniAttribute>();
                    if (jni != null)
                        cls.Add(method.Name + "." + jni.Signature, new Member { IsStatic = method.IsStatic, Call = (target, args) => Invoke(method, target, args) });
                }
                foreach (var field in own.GetFields(declared))
                {
                    var jni = field.GetCustomAttribute<JniAttribute>();
                    if (jni != null)
                        cls.Add(field.Name + "." + jni.Signature, new Member { IsStatic = field.IsStatic, Get = field.GetValue, Set = field.SetValue });
                }
                foreach (var property in own.GetProperties(declared))
                {
                    var jni = property.GetCustomAttribute<JniAttribute>();
                    if (jni != null)
                        cls.Add(property.Name + "." + jni.Signature, new Member { Get = property.GetValue, Set = property.SetValue });
                }
            }
            return cls;
        }

        static object Invoke(MethodInfo method, object target, object[] args) =>
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);

        /// <summary>The Java side of a managed class (its ACW).</summary>
        internal static JavaClass ForManaged(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            var name = register?.Name ?? (type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
            JavaClass super = null;
            Type binding = null;
            for (var b = type.BaseType; b != null && super == null; b = b.BaseType)
            {
                var baseRegister = b.GetCustomAttribute<RegisterAttribute>(false);
                if (baseRegister == null)
                    continue;
                if (baseRegister.DoNotGenerateAcw)
                {
                    binding = b;
                    super = JavaVM.FindClass(baseRegister.Name) ?? throw JavaVM.NoClass(baseRegister.Name);
                }
                else
                {
                    super = JavaVM.ClassFor(b);
                }
            }
            var cls = new JavaClass(name, super, null, type);
            var inherited = binding?.GetInterfaces() ?? Type.EmptyTypes;
            foreach (var face in type.GetInterfaces().Except(inherited))
            {
                var faceRegister = face.GetCustomAttribute<RegisterAttribute>(false);
                if (faceRegister == null)
                    continue;
                cls.interfaces.Add(JavaVM.FindClass(faceRegister.Name) ?? throw JavaVM.NoClass(faceRegister.Name));
                foreach (var method in face.GetMethods())
                    cls.AddNative(method, method.GetCustomAttribute<RegisterAttribute>());
            }
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (var method in type.GetMethods(all))
            {
                if (method.DeclaringType.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true || method.DeclaringType == typeof(Java.Lang.Object))
                    continue;
                var root = method.GetBaseDefinition();
                if (root != method)
                    cls.AddNative(root, root.GetCustomAttribute<RegisterAttribute>());
            }
            return cls;
        }

        void AddNative(MethodInfo registered, RegisterAttribute register)
        {
            if (string.IsNullOrEmpty(register?.Connector))
                return;
            var signature = register.Signature;
            Delegate handler = null;
            Add(register.Name + "." + signature, new Member
            {
                Call = (target, args) => JavaVM.CallManaged(handler ??= Connect(registered, register.Connector), signature, target, args),
            });
        }

        /// <summary>The marshal method a connector ("GetFooHandler[:Type, Assembly]") names.</summary>
        static Delegate Connect(MethodInfo registered, string connector)
        {
            var parts = connector.Split(':', 2);
            // A nested type is named as in Java ("Outer/Inner"): "Outer+Inner" to .NET.
            var type = parts.Length == 2 ? Type.GetType(parts[1].Replace('/', '+'), true) : registered.DeclaringType;
            var getter = type.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new MissingMethodException(type.FullName, parts[0]);
            return (Delegate)getter.Invoke(null, null);
        }
    }

    /// <summary>JNI type signatures: "(Ljava/lang/String;IJ)V" and field types.</summary>
    internal static class Signature
    {
        public static List<string> Parameters(string signature)
        {
            var list = new List<string>();
            var i = 1;
            while (signature[i] != ')')
            {
                var start = i;
                while (signature[i] == '[')
                    i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                list.Add(signature.Substring(start, i - start));
            }
            return list;
        }

        public static string Return(string signature) => signature.Substring(signature.IndexOf(')') + 1);

        public static bool IsReference(string type) => type[0] == 'L' || type[0] == '[';
    }
}
