// Stand-in of Android.Runtime.JNIEnv: the JNI calls bindings make through handles (strings,
// references, classes, method ids and calls, new objects, arrays).
using System;
using Java.Interop;
using Jvm;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => JavaVM.NewRef(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)JavaVM.Deref(value);
            JavaVM.Release(value, transfer);
            return text;
        }

        public static void DeleteLocalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);

        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewRef(JavaVM.Deref(jobject));

        public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value) =>
            value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : JavaVM.NewRef(JavaVM.Deref(value.Handle));

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.NewRef(JavaVM.ClassOf(JavaVM.Deref(jobject)));

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) =>
            ((JavaClass)JavaVM.Deref(clazz)).IsAssignableFrom(JavaVM.ClassOf(JavaVM.Deref(obj)));

        public static string GetClassNameFromInstance(IntPtr jobject) =>
            JavaVM.ClassOf(JavaVM.Deref(jobject)).Name.Replace('/', '.');

        /// <summary>The id of a method of a class (or of its superclasses); NoSuchMethodError if it has none.</summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            var id = name + "." + signature;
            var cls = (JavaClass)JavaVM.Deref(kls);
            return JavaVM.FromManaged(() => cls.Resolve(id) != null ? JavaVM.MethodId(id)
                : throw new JavaThrowable("java/lang/NoSuchMethodError", $"no method \"{id}\" in class {cls.Name.Replace('/', '.')}"));
        }

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var id = JavaVM.MethodOfId(jmethod);
            var target = JavaVM.Deref(jobject);
            var args = JavaVM.Arguments(id.Substring(id.IndexOf('.') + 1), (JniArgumentValue*)parms);
            return JavaVM.FromManaged(() => JavaVM.Call(target, id, args));
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => JavaVM.NewRef(Call(jobject, jmethod, null));

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.NewRef(Call(jobject, jmethod, parms));

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Call(jobject, jmethod, null);

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms);

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Call(jobject, jmethod, null);

        public static unsafe long CallLongMethod(IntPtr jobject, IntPtr jmethod) => (long)Call(jobject, jmethod, null);

        /// <summary>A new object of a Java class (the Java side of a managed class, by its name).</summary>
        public static unsafe IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
        {
            fixed (JValue* parms = constructorParameters)
            {
                var args = JavaVM.Arguments(signature, (JniArgumentValue*)parms);
                return JavaVM.FromManaged(() => JavaVM.NewRef(JavaVM.New(JavaVM.FindClass(jniClassName) ?? throw JavaVM.NoClass(jniClassName), signature, args)));
            }
        }

        /// <summary>
        /// Empty, and every argument is ignored, because StartCreateInstance here already runs the
        /// Java constructor; Mono.Android's version can call the constructor on an object that
        /// StartCreateInstance only allocated.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
        {
        }

        /// <summary>A new Java array with the items of a managed one (the Java objects of peers).</summary>
        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            var java = Array.CreateInstance(typeof(IJavaObject).IsAssignableFrom(typeof(T)) ? typeof(object) : typeof(T), array.Length);
            CopyArray(array, java);
            return JavaVM.NewRef(java);
        }

        /// <summary>Copies a Java array's items into a managed array.</summary>
        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var java = (Array)JavaVM.Deref(src);
            for (var i = 0; i < dest.Length && i < java.Length; i++)
                dest[i] = (T)JavaVM.ToManaged(java.GetValue(i), typeof(T));
        }

        /// <summary>Copies a managed array's items into a Java array.</summary>
        public static void CopyArray<T>(T[] src, IntPtr dest) => CopyArray(src, (Array)JavaVM.Deref(dest));

        static void CopyArray<T>(T[] src, Array java)
        {
            for (var i = 0; i < src.Length && i < java.Length; i++)
                java.SetValue(JavaVM.ToJava(src[i]), i);
        }

        /// <summary>A Java array as a managed one of that element type.</summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var java = (Array)JavaVM.Deref(array_ptr);
            if (java == null)
                return null;
            var array = Array.CreateInstance(element_type, java.Length);
            for (var i = 0; i < java.Length; i++)
                array.SetValue(JavaVM.ToManaged(java.GetValue(i), element_type), i);
            JavaVM.Release(array_ptr, transfer);
            return array;
        }
    }
}
