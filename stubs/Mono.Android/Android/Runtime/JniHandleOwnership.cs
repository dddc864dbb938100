// Stand-in of Android.Runtime.JniHandleOwnership and IJavaObject: who owns a handle handed to a
// managed peer, and what a managed peer of a Java object is.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
