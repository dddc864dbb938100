// Stand-in of Android.Runtime.JavaList, JavaArray, JavaDictionary and the stream adapters:
// java.util.List, Java arrays, Map and java.io streams crossing between managed code and Java.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Jvm;

namespace Android.Runtime
{
    public static class JavaList<T>
    {
        /// <summary>The Java list's items, each as a T (a peer for a Java object).</summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var java = (IList)JavaVM.Deref(handle);
            if (java == null)
                return null;
            var list = new List<T>();
            foreach (var item in java)
                list.Add((T)JavaVM.ToManaged(item, typeof(T)));
            JavaVM.Release(handle, transfer);
            return list;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            var java = new List<object>();
            foreach (var item in items)
                java.Add(JavaVM.ToJava(item));
            return JavaVM.NewRef(java);
        }
    }

    public static class JavaArray<T>
    {
        /// <summary>The Java array's items, each as a T (a peer for a Java object).</summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var java = (Array)JavaVM.Deref(handle);
            if (java == null)
                return null;
            var items = new T[java.Length];
            JNIEnv.CopyArray(handle, items);
            JavaVM.Release(handle, transfer);
            return items;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            var array = new T[items.Count];
            items.CopyTo(array, 0);
            return JNIEnv.NewArray(array);
        }
    }

    public static class JavaDictionary<K, V>
    {
        /// <summary>The Java map's entries, keys and values as K and V (peers for Java objects).</summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var java = (IDictionary)JavaVM.Deref(handle);
            if (java == null)
                return null;
            var dictionary = new Dictionary<K, V>();
            foreach (DictionaryEntry entry in java)
                dictionary[(K)JavaVM.ToManaged(entry.Key, typeof(K))] = (V)JavaVM.ToManaged(entry.Value, typeof(V));
            JavaVM.Release(handle, transfer);
            return dictionary;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            var java = new Dictionary<object, object>();
            foreach (var pair in dictionary)
                java[JavaVM.ToJava(pair.Key)] = JavaVM.ToJava(pair.Value);
            return JavaVM.NewRef(java);
        }
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewRef(value);
    }

    public static class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewRef(value);
    }
}
