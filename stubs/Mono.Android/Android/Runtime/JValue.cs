// Stand-in of Android.Runtime.JValue: an argument of a JNIEnv call, laid out as JniArgumentValue.
using System;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Sequential)]
    public struct JValue
    {
        readonly JniArgumentValue value;

        /// <summary>
        /// Fewer kinds than Mono.Android's JValue, which also takes sbyte, char, float and double.
        /// </summary>
        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(short value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) { this.value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }
}
