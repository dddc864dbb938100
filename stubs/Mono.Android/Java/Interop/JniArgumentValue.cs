// Stand-in of Java.Interop.JniArgumentValue and JniObjectReference: a JNI call's argument (any
// Java value) and a reference to a Java object.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] short s;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JniArgumentValue(bool value) { this = default; z = value; }
        public JniArgumentValue(short value) { this = default; s = value; }
        public JniArgumentValue(int value) { this = default; i = value; }
        public JniArgumentValue(long value) { this = default; j = value; }
        public JniArgumentValue(double value) { this = default; d = value; }
        public JniArgumentValue(IntPtr value) { this = default; l = value; }

        /// <summary>The value as the Java type (a JNI type descriptor) reads it.</summary>
        internal object Read(string type)
        {
            switch (type[0])
            {
                case 'Z': return z;
                case 'S': return s;
                case 'I': return i;
                case 'J': return j;
                case 'D': return d;
                case 'L':
                case '[': return Jvm.JavaVM.Deref(l);
            }
            throw new NotSupportedException("JNI type " + type);
        }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }

        public IntPtr Handle { get; }
    }
}
