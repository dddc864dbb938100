/*
 * Wraps a Java VideoRenderer.Listener so managed code can send it first-frame and
 * frame-dimensions-changed calls, and lets Java send them to a managed listener. The constructor
 * validates the handle and keeps a global reference to its runtime class. Each call finds and
 * caches its Java method ID against that class and invokes it through JNI. The static n_ methods
 * reverse the direction: they unwrap the Java target without taking ownership and forward the
 * three integers unchanged.
 */
namespace TwilioVideo
{
    using System;
    using System.Runtime;
    using Android.Runtime;
    using Java.Interop;

    [Register("com/twilio/video/VideoRenderer$Listener", DoNotGenerateAcw=true)]
    internal class IVideoRendererListenerInvoker : Java.Lang.Object,
        IVideoRendererListener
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

        public static IVideoRendererListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<TwilioVideo.IVideoRendererListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Fails with InvalidCastException, naming the actual Java class, before the base
            // constructor wraps a handle of the wrong type.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.VideoRenderer.Listener"));
            return handle;
        }

        /// <summary>
        /// Zeroing after the delete makes a repeated Dispose skip freeing the global class
        /// reference again.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IVideoRendererListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass gives a local reference that dies with the current JNI frame, so a
            // global copy is kept for method lookups and the local is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        IntPtr id_onFirstFrame;
        static Delegate cb_onFirstFrame;

        static Delegate GetOnFirstFrameHandler ()
        {
            // The delegate is created once and held in a static field, so each later call returns
            // the same instance and it stays reachable.
            if (cb_onFirstFrame == null)
                cb_onFirstFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFirstFrame);
            return cb_onFirstFrame;
        }

        static void n_OnFirstFrame (IntPtr jnienv, IntPtr native__this)
        {
            TwilioVideo.IVideoRendererListener __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoRendererListener> (jnienv, native__this,
                JniHandleOwnership.DoNotTransfer);
            __this.OnFirstFrame ();
        }

        public void OnFirstFrame ()
        {
            if (id_onFirstFrame == IntPtr.Zero)
                id_onFirstFrame = JNIEnv.GetMethodID (class_ref, "onFirstFrame", "()V");
            // onFirstFrame takes no arguments, so no JValue array is built.
            JNIEnv.CallVoidMethod (Handle, id_onFirstFrame);
        }

        IntPtr id_onFrameDimensionsChanged_III;
        static Delegate cb_onFrameDimensionsChanged_III;

        static Delegate GetOnFrameDimensionsChanged_IIIHandler ()
        {
            if (cb_onFrameDimensionsChanged_III == null)
                cb_onFrameDimensionsChanged_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_OnFrameDimensionsChanged_III);
            return cb_onFrameDimensionsChanged_III;
        }

        static void n_OnFrameDimensionsChanged_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
        {
            TwilioVideo.IVideoRendererListener __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoRendererListener> (jnienv, native__this,
                JniHandleOwnership.DoNotTransfer);
            // Forwards the three integers exactly as received from Java.
            __this.OnFrameDimensionsChanged (p0, p1, p2);
        }

        unsafe public void OnFrameDimensionsChanged (int p0, int p1, int p2)
        {
            if (id_onFrameDimensionsChanged_III == IntPtr.Zero)
                id_onFrameDimensionsChanged_III = JNIEnv.GetMethodID (class_ref, "onFrameDimensionsChanged", "(III)V");
            // Three JValue slots carry p0, p1 and p2 in the same order as the (III)V signature.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (Handle, id_onFrameDimensionsChanged_III, __args);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoRenderer$Listener", typeof (IVideoRendererListenerInvoker));

    }
}
