// Stand-in of Java.Lang.Object: the managed peer of a Java object, holding its handle (let go when
// disposed or collected). A managed subclass made with "new" gets a new Java object of its Java
// side; one made by the runtime wraps a handle. ToString is Java's toString().
using System;
using Android.Runtime;
using Java.Interop;
using Jvm;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;

        public unsafe Object()
        {
            if (Handle != IntPtr.Zero)
                return;
            var peer = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(peer.Handle, JniHandleOwnership.TransferLocalRef);
            JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        internal Type PeerThresholdType => ThresholdType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = JavaVM.Adopt(value, transfer);
            JavaVM.SetPeer(JavaVM.Deref(handle), this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)GetObject(handle, transfer, typeof(T));

        /// <summary>The managed peer of a Java object as that type (a new one if it has none such).</summary>
        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type) =>
            JavaVM.GetObject(handle, transfer, type);

        ~Object()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle == IntPtr.Zero)
                return;
            JavaVM.ReleasePeer(handle, this);
            handle = IntPtr.Zero;
        }

        public override unsafe string ToString()
        {
            if (handle == IntPtr.Zero)
                return base.ToString();
            var text = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("toString.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(text.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
