/*
 * Wraps a Java object implementing com/twilio/video/CameraParameterUpdater so managed code can
 * call its apply method, through ICameraParameterUpdater, with an
 * android.hardware.Camera.Parameters object. The constructor checks the handle's type and holds a
 * global reference to the object's class until Dispose. Apply looks up and caches its method id on
 * that class. n_Apply_Landroid_hardware_Camera_Parameters_ handles the reverse direction, passing
 * a Java apply call on to the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// Provides an interface for modifying Camera parameters.
    /// </summary>
    /// <java-name>
    /// com/twilio/video/CameraParameterUpdater
    /// </java-name>
    [global::Android.Runtime.Register("com/twilio/video/CameraParameterUpdater", DoNotGenerateAcw = true)]
    internal class ICameraParameterUpdaterInvoker : global::Java.Lang.Object, global::TwilioVideo.ICameraParameterUpdater
    {
        /// <summary>
        /// Global reference to the wrapped object's runtime class, set by the constructor and
        /// cleared by Dispose; Apply's method lookup uses it.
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

        public static new global::TwilioVideo.ICameraParameterUpdater GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::TwilioVideo.ICameraParameterUpdater>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Checked inside the base(...) argument, so a wrong handle throws InvalidCastException
            // before the base constructor takes it.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.twilio.video.CameraParameterUpdater"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after the delete lets Dispose run more than once without deleting the global
            // reference twice.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public ICameraParameterUpdaterInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The class reference from GetObjectClass is local, so it is copied into a global
            // reference that lasts for this wrapper, then the local copy is deleted.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='CameraParameterUpdater']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='android.hardware.Camera.Parameters']]"
        public unsafe void Apply(global::Android.Hardware.Camera.Parameters p0)
        {
            // JNI spells the nested class as Camera$Parameters; the id is looked up once per
            // instance on class_ref and then reused.
            if (id_apply_Landroid_hardware_Camera_Parameters_ == IntPtr.Zero)
                id_apply_Landroid_hardware_Camera_Parameters_ = JNIEnv.GetMethodID(class_ref, "apply", "(Landroid/hardware/Camera$Parameters;)V");
            JValue* __args = stackalloc JValue[1];
            // A null Parameters argument is sent to Java as a null reference.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_apply_Landroid_hardware_Camera_Parameters_, __args);
        }
#pragma warning disable 0169
        static Delegate cb_apply_Landroid_hardware_Camera_Parameters_;
        static Delegate GetApply_Landroid_hardware_Camera_Parameters_Handler()
        {
            if (cb_apply_Landroid_hardware_Camera_Parameters_ == null)
                cb_apply_Landroid_hardware_Camera_Parameters_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Apply_Landroid_hardware_Camera_Parameters_);
            return cb_apply_Landroid_hardware_Camera_Parameters_;
        }

        static void n_Apply_Landroid_hardware_Camera_Parameters_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Java keeps ownership of both references, so DoNotTransfer yields managed wrappers
            // without taking them over before the managed Apply runs.
            global::TwilioVideo.ICameraParameterUpdater __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ICameraParameterUpdater>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Hardware.Camera.Parameters p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Apply(p0);
        }
#pragma warning restore 0169
        IntPtr id_apply_Landroid_hardware_Camera_Parameters_;
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/CameraParameterUpdater", typeof(ICameraParameterUpdaterInvoker));
    }
}
