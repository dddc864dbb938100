// Stand-in of Org.Json.JSONObject: a JSON object on the Java side, made from its text.
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("org/json/JSONObject", typeof(JSONObject));

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe JSONObject(string json) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Unlike the generated Xamarin.Android binding, this constructor does not first return
            // when a handle is already set, so it creates a new Java object unconditionally.
            var native_json = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                var peer = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __args);
                SetHandle(peer.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_json);
            }
        }
    }
}
