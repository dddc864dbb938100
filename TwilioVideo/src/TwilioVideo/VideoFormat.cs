/*
 * Wraps the Java VideoFormat class so managed code can read and write its dimensions, framerate
 * and pixelFormat fields and construct new instances through JNI. Every accessor and the
 * constructor find their targets through the one static _members table, using ids written as the
 * field or method name, a dot, then its JNI signature. Object getters hand the local reference JNI
 * returns to the wrapper they produce. Object setters make a local reference for the value and
 * delete it in a finally block, so repeated sets do not pile up local references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// Binds this managed type to the Java class named here; DoNotGenerateAcw means no Java
    /// callable wrapper is emitted for it, since the Java class already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/twilio/video/VideoFormat", DoNotGenerateAcw=true)]
    public class VideoFormat : global::Java.Lang.Object
    {

        [global::Android.Runtime.RegisterAttribute("dimensions")]
        public global::TwilioVideo.VideoDimensions Dimensions {
            get {
                // L...; in the signature denotes an object of the named Java class.
                const string __id = "dimensions.Lcom/twilio/video/VideoDimensions;";
            
                try {
                    var __rm = _members.InstanceFields.GetObjectValue (__id, this);
                    // TransferLocalRef gives the wrapper lookup ownership of the local reference;
                    // a Java null field yields null.
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            set {
                const string __id = "dimensions.Lcom/twilio/video/VideoDimensions;";
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("framerate")]
        public int Framerate {
            get {
                const string __id = "framerate.I";
            
                try {
                    return _members.InstanceFields.GetInt32Value (__id, this);
                } finally {
                }
            }
            set {
                const string __id = "framerate.I";
                
                try {
                    _members.InstanceFields.SetValue (__id, this, value);
                } finally {
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("pixelFormat")]
        public global::TwilioVideo.VideoPixelFormat PixelFormat {
            get {
                const string __id = "pixelFormat.Lcom/twilio/video/VideoPixelFormat;";
            
                try {
                    var __rm = _members.InstanceFields.GetObjectValue (__id, this);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoPixelFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            set {
                const string __id = "pixelFormat.Lcom/twilio/video/VideoPixelFormat;";
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Shared by every member of this class; it resolves the Java class by its JNI name and
        /// looks up fields and methods by the __id strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoFormat", typeof (VideoFormat));

        /// <summary>
        /// Hides the inherited class_ref so callers get this Java class's handle.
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
        /// Hands the base class this binding's own Java class and managed type rather than those of
        /// java.lang.Object.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java instance is wrapped, as GetObject does in the getters;
        /// transfer says whether this wrapper takes over javaReference.
        /// </summary>
        protected VideoFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call passes IntPtr.Zero, so no Java object exists until the body creates one.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Lcom/twilio/video/VideoDimensions;ILcom/twilio/video/VideoPixelFormat;)V", "")]
        public unsafe VideoFormat (global::TwilioVideo.VideoDimensions dimensions, int framerate, global::TwilioVideo.VideoPixelFormat pixelFormat) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java instance is already attached, creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/twilio/video/VideoDimensions;ILcom/twilio/video/VideoPixelFormat;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((dimensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dimensions).Handle);
                __args [1] = new JniArgumentValue (framerate);
                __args [2] = new JniArgumentValue ((pixelFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pixelFormat).Handle);
                // Passing the runtime type lets a managed subclass be created as its own Java
                // class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // The new object is bound to this wrapper before FinishCreateInstance completes
                // construction.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
            }
        }
    }
}
