/*
 * Wraps the Java VideoFrame class: its dimensions, imageBuffer, orientation and timestamp fields
 * are read and written through JNI, and new frames are built by copying a managed byte array into
 * a Java array. The nested RotationAngle wraps the Java enum held in the orientation field,
 * exposing its four constants as static properties along with its getValue, fromInt, valueOf and
 * values methods. Each type resolves fields and methods through its own static _members table
 * using name-plus-signature ids. Object results are wrapped with TransferLocalRef, and local
 * references created for arguments are deleted in finally blocks so they are released even when a
 * Java call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// Maps to the existing Java class; no Java callable wrapper is generated.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/twilio/video/VideoFrame", DoNotGenerateAcw=true)]
    public class VideoFrame : global::Java.Lang.Object
    {

        [global::Android.Runtime.RegisterAttribute("dimensions")]
        public global::TwilioVideo.VideoDimensions Dimensions {
            get {
                const string __id = "dimensions.Lcom/twilio/video/VideoDimensions;";
            
                try {
                    var __rm = _members.InstanceFields.GetObjectValue (__id, this);
                    // A Java null in the field comes back as null.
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

        [global::Android.Runtime.RegisterAttribute("imageBuffer")]
        public global::System.Collections.Generic.IList<byte> ImageBuffer {
            get {
                // [B is the JNI signature for a Java byte[].
                const string __id = "imageBuffer.[B";
            
                try {
                    var __rm = _members.InstanceFields.GetObjectValue (__id, this);
                    // The Java array is wrapped as an IList<byte> rather than copied into a
                    // managed byte[]; the wrapper takes over the local reference.
                    return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            set {
                const string __id = "imageBuffer.[B";
                // The list becomes a local Java byte array; deleting that reference afterwards
                // does not clear the field, which keeps its own reference to the array.
                IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("orientation")]
        public global::TwilioVideo.VideoFrame.RotationAngle Orientation {
            get {
                // $ separates outer and nested class in JNI names, so this type is the nested
                // RotationAngle enum.
                const string __id = "orientation.Lcom/twilio/video/VideoFrame$RotationAngle;";
            
                try {
                    var __rm = _members.InstanceFields.GetObjectValue (__id, this);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            set {
                const string __id = "orientation.Lcom/twilio/video/VideoFrame$RotationAngle;";
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [global::Android.Runtime.RegisterAttribute("timestamp")]
        public long Timestamp {
            get {
                const string __id = "timestamp.J";
            
                try {
                    // J is the JNI signature for a Java long, read as a 64-bit value.
                    return _members.InstanceFields.GetInt64Value (__id, this);
                } finally {
                }
            }
            set {
                const string __id = "timestamp.J";
                
                try {
                    _members.InstanceFields.SetValue (__id, this, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Table of JNI lookups shared by all VideoFrame members.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoFrame", typeof (VideoFrame));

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
        /// Used when an existing Java VideoFrame is wrapped rather than created; transfer says
        /// whether this wrapper owns javaReference.
        /// </summary>
        protected VideoFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a Java VideoFrame from a managed byte array, dimensions, orientation and
        /// timestamp.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "([BLcom/twilio/video/VideoDimensions;Lcom/twilio/video/VideoFrame$RotationAngle;J)V", "")]
        public unsafe VideoFrame (byte[] imageBuffer, global::TwilioVideo.VideoDimensions dimensions, global::TwilioVideo.VideoFrame.RotationAngle orientation, long timestamp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java instance is already attached to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // JNI cannot take a managed byte[] directly, so the bytes are copied into a new Java
            // array whose local reference the outer finally releases.
            IntPtr native_imageBuffer = JNIEnv.NewArray (imageBuffer);
            try {
                const string __id = "([BLcom/twilio/video/VideoDimensions;Lcom/twilio/video/VideoFrame$RotationAngle;J)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                    __args [0] = new JniArgumentValue (native_imageBuffer);
                    // A null managed argument is passed as IntPtr.Zero, which Java sees as null.
                    __args [1] = new JniArgumentValue ((dimensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dimensions).Handle);
                    __args [2] = new JniArgumentValue ((orientation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) orientation).Handle);
                    __args [3] = new JniArgumentValue (timestamp);
                    // The runtime type lets a managed subclass get its own Java class.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    // The handle is set before FinishCreateInstance, so this wrapper already owns
                    // the new object when construction completes.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                }
            } finally {
                // Runs even if construction throws: the Java array's contents are copied back into
                // imageBuffer, so any change the Java side made appears in the caller's array, and
                // then the local reference is deleted.
                if (imageBuffer != null) {
                    JNIEnv.CopyArray (native_imageBuffer, imageBuffer);
                    JNIEnv.DeleteLocalRef (native_imageBuffer);
                }
            }
        }



        /// <summary>
        /// Sealed with an internal constructor, so its only instances wrap constants obtained from
        /// Java.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/twilio/video/VideoFrame$RotationAngle", DoNotGenerateAcw=true)]
        public sealed class RotationAngle : global::Java.Lang.Enum
        {
            [global::Android.Runtime.RegisterAttribute("ROTATION_0")]
            public static global::TwilioVideo.VideoFrame.RotationAngle Rotation0 {
                get {
                    const string __id = "ROTATION_0.Lcom/twilio/video/VideoFrame$RotationAngle;";
                    
                    try {
                        // Static fields need no instance; each call fetches the constant from Java
                        // and wraps it.
                        var __rm = _members.StaticFields.GetObjectValue (__id);
                        return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            [global::Android.Runtime.RegisterAttribute("ROTATION_180")]
            public static global::TwilioVideo.VideoFrame.RotationAngle Rotation180 {
                get {
                    const string __id = "ROTATION_180.Lcom/twilio/video/VideoFrame$RotationAngle;";
                    
                    try {
                        var __rm = _members.StaticFields.GetObjectValue (__id);
                        return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            [global::Android.Runtime.RegisterAttribute("ROTATION_270")]
            public static global::TwilioVideo.VideoFrame.RotationAngle Rotation270 {
                get {
                    const string __id = "ROTATION_270.Lcom/twilio/video/VideoFrame$RotationAngle;";
                    
                    try {
                        var __rm = _members.StaticFields.GetObjectValue (__id);
                        return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            [global::Android.Runtime.RegisterAttribute("ROTATION_90")]
            public static global::TwilioVideo.VideoFrame.RotationAngle Rotation90 {
                get {
                    const string __id = "ROTATION_90.Lcom/twilio/video/VideoFrame$RotationAngle;";
                    
                    try {
                        var __rm = _members.StaticFields.GetObjectValue (__id);
                        return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Separate lookup table for the nested enum class, distinct from VideoFrame's.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoFrame$RotationAngle", typeof (RotationAngle));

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
            /// Only reached when a Java constant is wrapped; managed code cannot create new values.
            /// </summary>
            internal RotationAngle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            public unsafe int Value {
                // InvokeAbstractInt32Method calls getValue with normal virtual dispatch and
                // returns whatever int the Java constant defines.
                [global::Android.Runtime.RegisterAttribute("getValue", "()I", "")] get {
                    const string __id = "getValue.()I";
                
                    try {
                        var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }

            /// <summary>
            /// The static Java fromInt maps an int to a constant; which ints it accepts and what it
            /// does for others is decided on the Java side.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("fromInt", "(I)Lcom/twilio/video/VideoFrame$RotationAngle;", "")]
            public static unsafe global::TwilioVideo.VideoFrame.RotationAngle FromInt (int rotation)
            {
                const string __id = "fromInt.(I)Lcom/twilio/video/VideoFrame$RotationAngle;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (rotation);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            [global::Android.Runtime.RegisterAttribute("valueOf", "(Ljava/lang/String;)Lcom/twilio/video/VideoFrame$RotationAngle;", "")]
            public static unsafe global::TwilioVideo.VideoFrame.RotationAngle ValueOf (string name)
            {
                // The name becomes a Java string whose local reference the finally block frees
                // whether or not valueOf succeeds.
                IntPtr native_name = JNIEnv.NewString (name);
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/video/VideoFrame$RotationAngle;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    // Java enum valueOf matches the exact Java constant name, e.g. "ROTATION_90",
                    // not the managed name Rotation90; an unmatched name throws
                    // IllegalArgumentException from Java.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

                    return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFrame.RotationAngle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            [global::Android.Runtime.RegisterAttribute("values", "()[Lcom/twilio/video/VideoFrame$RotationAngle;", "")]
            public static unsafe global::TwilioVideo.VideoFrame.RotationAngle[] Values ()
            {
                const string __id = "values.()[Lcom/twilio/video/VideoFrame$RotationAngle;";
                try {
                    // Java values() returns a new array of the constants in their Java declaration
                    // order, which GetArray turns into a managed array of wrappers.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return (global::TwilioVideo.VideoFrame.RotationAngle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TwilioVideo.VideoFrame.RotationAngle));
                } finally {
                }
            }

        }
    }
}
