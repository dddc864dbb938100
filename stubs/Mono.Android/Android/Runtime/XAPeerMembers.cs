// Stand-in of Android.Runtime.XAPeerMembers and JNINativeWrapper: a binding's member table, and
// the wrapper of the marshal delegates Java calls (here the delegate itself).
using System;
using Java.Interop;

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
