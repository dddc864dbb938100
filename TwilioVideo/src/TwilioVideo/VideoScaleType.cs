/*
 * Wraps the Java VideoScaleType enum, exposing its ASPECT_BALANCED, ASPECT_FILL and ASPECT_FIT
 * constants as static properties along with the enum's valueOf and values methods. Every property
 * and method goes through the single static _members table, which resolves the Java enum class by
 * its JNI name and looks up members by name-plus-signature ids. Returned references are wrapped
 * with TransferLocalRef so the wrapper takes over the local reference, and the one string argument
 * is released in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// Binds to the existing Java enum; no Java callable wrapper is generated.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/twilio/video/VideoScaleType", DoNotGenerateAcw=true)]
    public sealed class VideoScaleType : global::Java.Lang.Enum
    {

        [global::Android.Runtime.RegisterAttribute("ASPECT_BALANCED")]
        public static global::TwilioVideo.VideoScaleType AspectBalanced {
            get {
                const string __id = "ASPECT_BALANCED.Lcom/twilio/video/VideoScaleType;";
            
                try {
                    // Reads the Java static field on every call rather than caching a managed
                    // copy.
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoScaleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("ASPECT_FILL")]
        public static global::TwilioVideo.VideoScaleType AspectFill {
            get {
                const string __id = "ASPECT_FILL.Lcom/twilio/video/VideoScaleType;";
            
                try {
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoScaleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("ASPECT_FIT")]
        public static global::TwilioVideo.VideoScaleType AspectFit {
            get {
                const string __id = "ASPECT_FIT.Lcom/twilio/video/VideoScaleType;";
            
                try {
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoScaleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Lookup table shared by all members of this enum wrapper.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoScaleType", typeof (VideoScaleType));

        /// <summary>
        /// Hides the inherited class_ref so callers in this assembly get the enum's Java class
        /// handle.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }



        /// <summary>
        /// Gives the base class this binding's Java class handle and managed type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal so that new enum values cannot be made from managed code.
        /// </summary>
        internal VideoScaleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute("valueOf", "(Ljava/lang/String;)Lcom/twilio/video/VideoScaleType;", "")]
        public static unsafe global::TwilioVideo.VideoScaleType ValueOf (string name)
        {
            // The Java string made from name is released in the finally block.
            IntPtr native_name = JNIEnv.NewString (name);
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/video/VideoScaleType;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // valueOf needs the Java constant name, e.g. "ASPECT_FIT" rather than "AspectFit";
                // an unknown name throws IllegalArgumentException from Java.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

                return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoScaleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [global::Android.Runtime.RegisterAttribute("values", "()[Lcom/twilio/video/VideoScaleType;", "")]
        public static unsafe global::TwilioVideo.VideoScaleType[] Values ()
        {
            const string __id = "values.()[Lcom/twilio/video/VideoScaleType;";
            try {
                // Java values() yields a new array in declaration order, which GetArray converts
                // to a managed VideoScaleType[].
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return (global::TwilioVideo.VideoScaleType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TwilioVideo.VideoScaleType));
            } finally {
            }
        }

    }
}
