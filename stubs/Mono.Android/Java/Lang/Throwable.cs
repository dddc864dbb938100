// Stand-in of Java.Lang.Throwable: a Java exception reaching managed code, with Java's message.
using System;
using Android.Runtime;
using Java.Interop;
using Jvm;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        IntPtr handle;

        /// <summary>
        /// Message is the Java object's toString, class name included, whereas Mono.Android's
        /// Throwable takes Java's getMessage.
        /// </summary>
        public Throwable(IntPtr javaReference, JniHandleOwnership transfer) : base(JavaVM.Deref(javaReference)?.ToString())
        {
            handle = javaReference == IntPtr.Zero ? IntPtr.Zero : JavaVM.Adopt(javaReference, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        public void Dispose()
        {
            if (handle != IntPtr.Zero)
                JavaVM.DeleteRef(handle);
            handle = IntPtr.Zero;
        }
    }
}
