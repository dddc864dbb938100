// Stand-in of Java.Lang.Long: a boxed Java long.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Long", typeof(Long));

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        internal Long(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The only method here; Mono.Android's Long also has constructors, IntValue and others.
        /// </summary>
        [Register("longValue", "()J", "")]
        public unsafe long LongValue() => _members.InstanceMethods.InvokeVirtualInt64Method("longValue.()J", this, null);
    }
}
