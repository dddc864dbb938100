/*
 * Wraps a Java VideoCapturer.Listener so managed code can deliver capture-started and
 * frame-captured notifications to it, and lets Java deliver them to a managed listener. The handle
 * is validated once. Each method ID is resolved lazily against a global reference to the object's
 * runtime class, and arguments are passed in a stack-allocated JValue array. The static n_
 * callbacks unwrap the Java handles without taking ownership and forward to the managed
 * OnCapturerStarted or OnFrameCaptured.
 */
namespace TwilioVideo
{
    using System;
    using System.Runtime;
    using Android.Runtime;
    using Java.Interop;

    [Register("com/twilio/video/VideoCapturer$Listener", DoNotGenerateAcw = true)]
    internal class IVideoCapturerListenerInvoker : Java.Lang.Object,
        IVideoCapturerListener
    {
        IntPtr class_ref;

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        public static IVideoCapturerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturerListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // A handle that is not a Listener instance throws InvalidCastException before the base
            // constructor can wrap it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.VideoCapturer.Listener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deleting the global class reference and then zeroing it makes a second Dispose skip
            // the delete.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IVideoCapturerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Keeps the runtime class as a global reference, because the local one from
            // GetObjectClass expires with the current JNI frame; both later method-ID lookups use
            // it.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        IntPtr id_onCapturerStarted_Z;
        static Delegate cb_onCapturerStarted_Z;

        static Delegate GetOnCapturerStarted_ZHandler ()
        {
            // The delegate is wrapped by JNINativeWrapper once and cached statically, so the same
            // delegate is returned on each call and stays reachable.
            if (cb_onCapturerStarted_Z == null)
                cb_onCapturerStarted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCapturerStarted_Z);
            return cb_onCapturerStarted_Z;
        }

        static void n_OnCapturerStarted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            // The Java caller keeps ownership of the handle, hence DoNotTransfer.
            TwilioVideo.IVideoCapturerListener __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturerListener> (jnienv, native__this,
                JniHandleOwnership.DoNotTransfer);
            __this.OnCapturerStarted (p0);
        }

        unsafe public void OnCapturerStarted (bool p0)
        {
            if (id_onCapturerStarted_Z == IntPtr.Zero)
                id_onCapturerStarted_Z = JNIEnv.GetMethodID (class_ref, "onCapturerStarted", "(Z)V");
            // One JValue slot holds the bool, matching the (Z)V signature looked up above.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_onCapturerStarted_Z, __args);
        }

        IntPtr id_onFrameCaptured_Lcom_twilio_video_VideoFrame_;
        static Delegate cb_onFrameCaptured_Lcom_twilio_video_VideoFrame_;

        static Delegate GetOnFrameCaptured_Lcom_twilio_video_VideoFrame_Handler ()
        {
            if (cb_onFrameCaptured_Lcom_twilio_video_VideoFrame_ == null)
                cb_onFrameCaptured_Lcom_twilio_video_VideoFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFrameCaptured_Lcom_twilio_video_VideoFrame_);
            return cb_onFrameCaptured_Lcom_twilio_video_VideoFrame_;
        }

        static void n_OnFrameCaptured_Lcom_twilio_video_VideoFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            TwilioVideo.IVideoCapturerListener __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The frame handle is borrowed as well; a zero handle gives a null VideoFrame.
            TwilioVideo.VideoFrame p0 = Java.Lang.Object.GetObject<TwilioVideo.VideoFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnFrameCaptured (p0);
        }

        unsafe public void OnFrameCaptured (TwilioVideo.VideoFrame p0)
        {
            // The ID is looked up once per instance by name and signature, and later calls reuse
            // it.
            if (id_onFrameCaptured_Lcom_twilio_video_VideoFrame_ == IntPtr.Zero)
                id_onFrameCaptured_Lcom_twilio_video_VideoFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameCaptured", "(Lcom/twilio/video/VideoFrame;)V");
            JValue* __args = stackalloc JValue [1];
            // A null frame is passed to Java as a zero handle, that is, as null.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (Handle, id_onFrameCaptured_Lcom_twilio_video_VideoFrame_, __args);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoCapturer$Listener", typeof (IVideoCapturerListenerInvoker));

    }
}
