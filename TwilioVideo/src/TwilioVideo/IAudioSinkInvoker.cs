/*
 * Lets managed code call, through IAudioSink, a Java object that implements
 * com/twilio/video/AudioSink. The constructor first checks that the handle is an AudioSink. It
 * then keeps a global reference to the object's own class, which RenderSample uses to look up the
 * Java method id once and which Dispose releases. The static n_RenderSample callback works in the
 * other direction, turning a Java renderSample call into a call on the managed IAudioSink.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// Enables delivery of audio frames from a RemoteAudioTrack.
    /// </summary>
    /// <java-name>
    /// com/twilio/video/AudioSink
    /// </java-name>
    [global::Android.Runtime.Register("com/twilio/video/AudioSink", DoNotGenerateAcw = true)]
    internal class IAudioSinkInvoker : global::Java.Lang.Object, global::TwilioVideo.IAudioSink
    {
        /// <summary>
        /// Global reference to the runtime class of the wrapped object, not to the interface class;
        /// it is zero before the constructor sets it and after Dispose.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static new global::TwilioVideo.IAudioSink GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioSink>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base(...) argument, so a handle whose object is not an AudioSink throws
        /// InvalidCastException before the base constructor runs.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.twilio.video.AudioSink"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the global class reference made in the constructor; zeroing it afterwards
            // makes a second Dispose skip the delete instead of freeing the same reference twice.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IAudioSinkInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, valid only within the current JNI frame,
            // so it is promoted to a global one for this wrapper's lifetime and the local one is
            // deleted.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='AudioSink']/method[@name='renderSample' and count(parameter)=4 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        public unsafe void RenderSample(global::Java.Nio.ByteBuffer p0, int p1, int p2, int p3)
        {
            // The method id is looked up on this object's class on the first call and cached in an
            // instance field, since class_ref can differ between wrapped objects.
            if (id_renderSample_Ljava_nio_ByteBuffer_III == IntPtr.Zero)
                id_renderSample_Ljava_nio_ByteBuffer_III = JNIEnv.GetMethodID(class_ref, "renderSample", "(Ljava/nio/ByteBuffer;III)V");
            JValue* __args = stackalloc JValue[4];
            // A null ByteBuffer reaches Java as a null reference (IntPtr.Zero); the three ints
            // follow in order, unchanged.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            __args[3] = new JValue(p3);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_renderSample_Ljava_nio_ByteBuffer_III, __args);
        }
#pragma warning disable 0169
        static Delegate cb_renderSample_Ljava_nio_ByteBuffer_III;
        static Delegate GetRenderSample_Ljava_nio_ByteBuffer_IIIHandler()
        {
            if (cb_renderSample_Ljava_nio_ByteBuffer_III == null)
                cb_renderSample_Ljava_nio_ByteBuffer_III = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIII_V)n_RenderSample_Ljava_nio_ByteBuffer_III);
            return cb_renderSample_Ljava_nio_ByteBuffer_III;
        }

        static void n_RenderSample_Ljava_nio_ByteBuffer_III(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            // Java still owns both incoming references, so this and the ByteBuffer are resolved
            // with DoNotTransfer before the managed RenderSample runs.
            global::TwilioVideo.IAudioSink __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioSink>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RenderSample(p0, p1, p2, p3);
        }
#pragma warning restore 0169
        IntPtr id_renderSample_Ljava_nio_ByteBuffer_III;
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/AudioSink", typeof(IAudioSinkInvoker));
    }
}
