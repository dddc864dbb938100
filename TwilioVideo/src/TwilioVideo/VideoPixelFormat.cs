/*
 * Wraps the Java VideoPixelFormat enum, giving managed code its NV21 and RGBA_8888 constants as
 * static properties together with the enum's valueOf and values methods. Each property reads the
 * Java static field through the shared _members table on every call and wraps the returned
 * reference. The internal constructor means managed code cannot create new values; every instance
 * stands for a constant obtained from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    [global::Android.Runtime.RegisterAttribute("com/twilio/video/VideoPixelFormat", DoNotGenerateAcw=true)]
    public sealed class VideoPixelFormat : global::Java.Lang.Enum
    {

        [global::Android.Runtime.RegisterAttribute("NV21")]
        public static global::TwilioVideo.VideoPixelFormat Nv21 {
            get {
                // The id pairs the Java constant name with its type, which is this enum class
                // itself.
                const string __id = "NV21.Lcom/twilio/video/VideoPixelFormat;";
            
                try {
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoPixelFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("RGBA_8888")]
        public static global::TwilioVideo.VideoPixelFormat Rgba8888 {
            get {
                const string __id = "RGBA_8888.Lcom/twilio/video/VideoPixelFormat;";
            
                try {
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoPixelFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Resolves the Java enum by JNI name for every member below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoPixelFormat", typeof (VideoPixelFormat));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }



        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Reached only when a Java constant is wrapped, e.g. by the properties or Values.
        /// </summary>
        internal VideoPixelFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute("valueOf", "(Ljava/lang/String;)Lcom/twilio/video/VideoPixelFormat;", "")]
        public static unsafe global::TwilioVideo.VideoPixelFormat ValueOf (string name)
        {
            // The Java string made from name is deleted in the finally block even if valueOf
            // throws.
            IntPtr native_name = JNIEnv.NewString (name);
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/video/VideoPixelFormat;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // Java matches the exact constant name, so "RGBA_8888" succeeds while the managed
                // name "Rgba8888" throws IllegalArgumentException from Java.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

                return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoPixelFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [global::Android.Runtime.RegisterAttribute("values", "()[Lcom/twilio/video/VideoPixelFormat;", "")]
        public static unsafe global::TwilioVideo.VideoPixelFormat[] Values ()
        {
            const string __id = "values.()[Lcom/twilio/video/VideoPixelFormat;";
            try {
                // Returns a fresh Java array of the constants in Java declaration order, converted
                // by GetArray into managed wrappers.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return (global::TwilioVideo.VideoPixelFormat[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TwilioVideo.VideoPixelFormat));
            } finally {
            }
        }

    }
}
