/*
 * Exposes a Java object implementing com/twilio/video/AudioTrackPublication to managed code as
 * IAudioTrackPublication. It has four read-only properties, and each one calls a single Java
 * getter. The constructor validates the handle and keeps a global reference to the object's class.
 * Each getter looks up its method id on that class on first use and caches it per instance.
 * Dispose deletes that class reference, so getters belong before it. The static n_* callbacks turn
 * managed property values back into JNI return values when Java calls a getter on a managed
 * implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// This publication represents a Participant's audio track.
    /// </summary>
    /// <java-name>
    /// com/twilio/video/AudioTrackPublication
    /// </java-name>
    [global::Android.Runtime.Register("com/twilio/video/AudioTrackPublication", DoNotGenerateAcw = true)]
    internal class IAudioTrackPublicationInvoker : global::Java.Lang.Object, global::TwilioVideo.IAudioTrackPublication
    {
        /// <summary>
        /// Global reference to the wrapped object's own class; every getter looks up its method id
        /// here, and it also serves as ThresholdClass.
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

        public static new global::TwilioVideo.IAudioTrackPublication GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioTrackPublication>(handle, transfer);
        }

        /// <summary>
        /// Called in the base(...) argument, so a handle that is not an AudioTrackPublication fails
        /// with an InvalidCastException naming both classes before the base constructor runs.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.twilio.video.AudioTrackPublication"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the constructor's global class reference; the zeroing below keeps a repeated
            // Dispose from deleting it again.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IAudioTrackPublicationInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference from GetObjectClass is made global so it outlives the
            // current JNI frame, then the local one is released.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='AudioTrackPublication']/method[@name='getAudioTrack' and count(parameter)=0]"
        public global::TwilioVideo.AudioTrack AudioTrack
        {
            get
            {
                // "()Lcom/twilio/video/AudioTrack;" is a no-argument method returning an
                // AudioTrack; the id is found on first access and kept in id_getAudioTrack.
                if (id_getAudioTrack == IntPtr.Zero)
                    id_getAudioTrack = JNIEnv.GetMethodID(class_ref, "getAudioTrack", "()Lcom/twilio/video/AudioTrack;");
                // CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
                // AudioTrack wrapper instead of leaving it open.
                global::TwilioVideo.AudioTrack __ret = global::Java.Lang.Object.GetObject<global::TwilioVideo.AudioTrack>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getAudioTrack), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
        }
#pragma warning disable 0169
        static Delegate cb_getAudioTrack;
        static Delegate GetGetAudioTrackHandler()
        {
            if (cb_getAudioTrack == null)
                cb_getAudioTrack = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAudioTrack);
            return cb_getAudioTrack;
        }

        static IntPtr n_GetAudioTrack(IntPtr jnienv, IntPtr native__this)
        {
            // Runs when Java calls getAudioTrack on a managed implementation; the managed
            // AudioTrack goes back to Java as a new local JNI handle.
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioTrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AudioTrack);
        }
#pragma warning restore 0169
        IntPtr id_getAudioTrack;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='AudioTrackPublication']/method[@name='isTrackEnabled' and count(parameter)=0]"
        public bool IsTrackEnabled
        {
            get
            {
                if (id_isTrackEnabled == IntPtr.Zero)
                    id_isTrackEnabled = JNIEnv.GetMethodID(class_ref, "isTrackEnabled", "()Z");
                bool __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_isTrackEnabled);
                return __ret;
            }
        }
#pragma warning disable 0169
        static Delegate cb_isTrackEnabled;
        static Delegate GetIsTrackEnabledHandler()
        {
            if (cb_isTrackEnabled == null)
                cb_isTrackEnabled = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsTrackEnabled);
            return cb_isTrackEnabled;
        }

        static bool n_IsTrackEnabled(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioTrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTrackEnabled;
        }
#pragma warning restore 0169
        IntPtr id_isTrackEnabled;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='AudioTrackPublication']/method[@name='getTrackName' and count(parameter)=0]"
        public string TrackName
        {
            get
            {
                if (id_getTrackName == IntPtr.Zero)
                    id_getTrackName = JNIEnv.GetMethodID(class_ref, "getTrackName", "()Ljava/lang/String;");
                // GetString copies the returned Java string into a .NET string, and
                // TransferLocalRef makes it delete the local reference afterwards.
                string __ret = JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getTrackName), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
        }
#pragma warning disable 0169
        static Delegate cb_getTrackName;
        static Delegate GetGetTrackNameHandler()
        {
            if (cb_getTrackName == null)
                cb_getTrackName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrackName);
            return cb_getTrackName;
        }

        static IntPtr n_GetTrackName(IntPtr jnienv, IntPtr native__this)
        {
            // NewString builds a Java string from the managed TrackName so it can serve as the JNI
            // return value.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioTrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrackName);
        }
#pragma warning restore 0169
        IntPtr id_getTrackName;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/interface[@name='AudioTrackPublication']/method[@name='getTrackSid' and count(parameter)=0]"
        public string TrackSid
        {
            get
            {
                // Same lookup-once pattern as TrackName, but for getTrackSid.
                if (id_getTrackSid == IntPtr.Zero)
                    id_getTrackSid = JNIEnv.GetMethodID(class_ref, "getTrackSid", "()Ljava/lang/String;");
                string __ret = JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getTrackSid), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
        }
#pragma warning disable 0169
        static Delegate cb_getTrackSid;
        static Delegate GetGetTrackSidHandler()
        {
            if (cb_getTrackSid == null)
                cb_getTrackSid = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrackSid);
            return cb_getTrackSid;
        }

        static IntPtr n_GetTrackSid(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::TwilioVideo.IAudioTrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrackSid);
        }
#pragma warning restore 0169
        IntPtr id_getTrackSid;
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/AudioTrackPublication", typeof(IAudioTrackPublicationInvoker));
    }
}
