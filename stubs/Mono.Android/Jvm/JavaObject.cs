// Stand-in of the Java side of java.lang and org.json: java.lang.Object and Enum as the base
// classes of the Java classes written in C#, Throwable as a C# exception a Java method throws,
// org.json.JSONObject; strings, boxed numbers, lists and maps of C# stand for Java's own.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;

namespace Jvm
{
    [JavaClass("java/lang/Object")]
    public class JavaObject
    {
        JavaClass javaClass;

        [Jni("()V")]
        public JavaObject() { }

        /// <summary>
        /// The object's Java class: its C# class's, or for the Java side of a managed object, that
        /// managed class's.
        /// </summary>
        public JavaClass Class
        {
            get => javaClass ??= JavaVM.ClassFor(GetType());
            internal set => javaClass = value;
        }

        [Jni("()Ljava/lang/String;")]
        public virtual string toString() => Class.Name.Replace('/', '.') + "@" + RuntimeHelpers.GetHashCode(this).ToString("x");

        public override string ToString() => toString();
    }

    [JavaClass("java/lang/Enum")]
    public abstract class JavaEnum : JavaObject
    {
        readonly string constant;
        readonly int position;

        protected JavaEnum(string name, int ordinal)
        {
            constant = name;
            position = ordinal;
        }

        [Jni("()Ljava/lang/String;")]
        public string name() => constant;

        [Jni("()I")]
        public int ordinal() => position;

        public override string toString() => constant;
    }

    /// <summary>A Java exception (its Java class named) thrown by a Java method.</summary>
    public class JavaThrowable : Exception
    {
        public JavaThrowable(string className, string message) : base(message)
        {
            ClassName = className;
        }

        public string ClassName { get; }

        public override string ToString() => ClassName.Replace('/', '.') + (Message == null ? "" : ": " + Message);
    }

    [JavaClass("org/json/JSONObject")]
    public sealed class JSONObject : JavaObject
    {
        [Jni("(Ljava/lang/String;)V")]
        public JSONObject(string json)
        {
            try
            {
                // Parsing is strict JSON through System.Text.Json, so lenient input such as
                // single-quoted or unquoted strings throws JSONException here, whereas Android's
                // org.json accepts it.
                Json = JsonNode.Parse(json) as JsonObject;
            }
            catch (System.Text.Json.JsonException)
            {
            }
            if (Json == null)
                throw new JavaThrowable("org/json/JSONException", "Value " + json + " cannot be converted to JSONObject");
        }

        public JsonObject Json { get; }

        public override string toString() => Json.ToJsonString();
    }

    /// <summary>The Java classes of objects that are plain C# values on the Java side.</summary>
    internal static class Builtins
    {
        public static JavaClass Define(string name)
        {
            var obj = JavaVM.FindClass("java/lang/Object");
            // Every class made here has java/lang/Object as its direct superclass and at most one
            // method, so a call such as ArrayList.size() throws NoSuchMethodError; in Java, Long
            // and Integer extend Number and each class has many methods.
            switch (name)
            {
                case "java/lang/String":
                    return With(new JavaClass(name, obj), "toString.()Ljava/lang/String;", (self, args) => self);
                case "java/lang/Long":
                    return With(new JavaClass(name, obj), "longValue.()J", (self, args) => (long)self);
                case "java/lang/Integer":
                    return With(new JavaClass(name, obj), "intValue.()I", (self, args) => (int)self);
                case "java/lang/Boolean":
                    return With(new JavaClass(name, obj), "booleanValue.()Z", (self, args) => (bool)self);
                case "java/lang/Throwable":
                    return With(new JavaClass(name, obj), "getMessage.()Ljava/lang/String;", (self, args) => ((Exception)self).Message);
                case "java/lang/Class":
                case "java/util/ArrayList":
                case "java/util/HashMap":
                case "java/io/InputStream":
                case "java/io/OutputStream":
                    return new JavaClass(name, obj);
            }
            if (name.StartsWith("["))
                return new JavaClass(name, obj);
            return null;
        }

        static JavaClass With(JavaClass cls, string id, Func<object, object[], object> call)
        {
            cls.Add(id, new JavaClass.Member { Call = call });
            return cls;
        }

        /// <summary>The Java class of a Java object that is a plain C# value.</summary>
        public static string ClassName(object value)
        {
            switch (value)
            {
                case string _: return "java/lang/String";
                case long _: return "java/lang/Long";
                case int _: return "java/lang/Integer";
                case bool _: return "java/lang/Boolean";
                case JavaClass _: return "java/lang/Class";
                case Array array: return "[" + ElementName(array.GetType().GetElementType());
                case IDictionary _: return "java/util/HashMap";
                case IList _: return "java/util/ArrayList";
                case System.IO.Stream stream: return stream.CanRead ? "java/io/InputStream" : "java/io/OutputStream";
            }
            return "java/lang/Object";
        }

        static string ElementName(Type type)
        {
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(bool)) return "Z";
            if (type == typeof(byte) || type == typeof(sbyte)) return "B";
            if (type == typeof(float)) return "F";
            if (type == typeof(double)) return "D";
            if (type == typeof(string)) return "Ljava/lang/String;";
            var java = type.GetCustomAttributes(typeof(JavaClassAttribute), false);
            // Element types not listed above, nested arrays included, give java/lang/Object here;
            // for an int[][] this yields "[Ljava/lang/Object;" where Java gives "[[I", and char[]
            // is not "[C".
            return "L" + (java.Length > 0 ? ((JavaClassAttribute)java[0]).Name : "java/lang/Object") + ";";
        }
    }
}
