/*
 * Wraps a Java object implementing com/twilio/video/CaptureRequestUpdater so managed code can call
 * its apply method, through ICaptureRequestUpdater, with an android.hardware.camera2
 * CaptureRequest.Builder. The constructor validates the handle and keeps a global reference to the
 * object's class, which Apply uses for a method-id lookup the first time it is called and Dispose
 * releases. The static n_Apply_Landroid_hardware_camera2_CaptureRequest_Builder_ callback handles
 * Java calling apply on a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// Provides an interface for updating a Camera2 capture request.
    /// </summary>
    /// <java-name>
    /// com/twilio/video/CaptureRequestUpdater
    /// </java-name>
    [global::Android.Runtime.Register("com/twilio/video/CaptureRequestUpdater", DoNotGenerateAcw = true)]
    internal class ICaptureRequestUpdaterInvoker : global::Java.Lang.Object, global::TwilioVideo.ICaptureRequestUpdater
    {
        /// <summary>
        /// Global reference to the wrapped object's runtime class; it stays valid from the
        /// constructor until Dispose and is the lookup target for apply.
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

        public static new global::TwilioVideo.ICaptureRequestUpdater GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::TwilioVideo.ICaptureRequestUpdater>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Evaluated inside the base(...) argument, so an object that is not a
            // CaptureRequestUpdater throws InvalidCastException before the base constructor runs.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.twilio.video.CaptureRequestUpdater"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the constructor's global reference once; setting it to zero afterwards means
            // a repeated Dispose skips the delete.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public ICaptureRequestUpdaterInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass gives a local reference tied to the current JNI frame; it is promoted
            // to a global reference and the local one is deleted at once.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='CaptureRequestUpdater']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='android.hardware.camera2.CaptureRequest.Builder']]"
        public unsafe void Apply(global::Android.Hardware.Camera2.CaptureRequest.Builder p0)
        {
            // The nested builder class is written CaptureRequest$Builder in the JNI signature; the
            // id is found on the first Apply and cached for this instance.
            if (id_apply_Landroid_hardware_camera2_CaptureRequest_Builder_ == IntPtr.Zero)
                id_apply_Landroid_hardware_camera2_CaptureRequest_Builder_ = JNIEnv.GetMethodID(class_ref, "apply", "(Landroid/hardware/camera2/CaptureRequest$Builder;)V");
            JValue* __args = stackalloc JValue[1];
            // A null builder is passed to Java as a null reference.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_apply_Landroid_hardware_camera2_CaptureRequest_Builder_, __args);
        }
#pragma warning disable 0169
        static Delegate cb_apply_Landroid_hardware_camera2_CaptureRequest_Builder_;
        static Delegate GetApply_Landroid_hardware_camera2_CaptureRequest_Builder_Handler()
        {
            if (cb_apply_Landroid_hardware_camera2_CaptureRequest_Builder_ == null)
                cb_apply_Landroid_hardware_camera2_CaptureRequest_Builder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Apply_Landroid_hardware_camera2_CaptureRequest_Builder_);
            return cb_apply_Landroid_hardware_camera2_CaptureRequest_Builder_;
        }

        static void n_Apply_Landroid_hardware_camera2_CaptureRequest_Builder_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both references still belong to the Java caller, so they are mapped to managed
            // objects with DoNotTransfer before the managed Apply is called.
            global::TwilioVideo.ICaptureRequestUpdater __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ICaptureRequestUpdater>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Hardware.Camera2.CaptureRequest.Builder p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CaptureRequest.Builder>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Apply(p0);
        }
#pragma warning restore 0169
        IntPtr id_apply_Landroid_hardware_camera2_CaptureRequest_Builder_;
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/CaptureRequestUpdater", typeof(ICaptureRequestUpdaterInvoker));
    }
}
