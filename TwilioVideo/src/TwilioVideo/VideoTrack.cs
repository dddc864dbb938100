/*
 * Wraps a Java video track so managed code can read its enabled flag, name and renderer list, and
 * attach or detach renderers. Each of these calls goes to Java through the shared _members table.
 * Each registered Java method also has a cached connector delegate and an n_ callback, so
 * overrides in a managed subclass run when Java calls them. The class is abstract, so Java tracks
 * with no managed subclass are wrapped by VideoTrackInvoker.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
    /// <summary>
    /// DoNotGenerateAcw means no Java class is generated for this type, because it binds an
    /// existing Java class.
    /// </summary>
    [global::Android.Runtime.Register("com/twilio/video/VideoTrack", DoNotGenerateAcw = true)]
    public abstract class VideoTrack : global::Java.Lang.Object, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, ITrack
    {
        /// <summary>
        /// Read-only; each read calls the Java track's isEnabled.
        /// </summary>
        public virtual unsafe bool IsEnabled
        {
            [Register("isEnabled", "()Z", "GetIsEnabledHandler")]
            get => _members.InstanceMethods.InvokeVirtualBooleanMethod("isEnabled.()Z", this, null);
        }

        public virtual unsafe string Name
        {
            // getName returns a local reference to a Java string, which JNIEnv.GetString copies
            // into a managed string and releases; a Java null gives null.
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get => global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public virtual unsafe global::System.Collections.Generic.IList<IVideoRenderer> Renderers
        {
            // Wraps the returned java.util.List in a JavaList that owns the local reference, so
            // reads and writes on the result go to that Java list rather than a managed copy.
            [Register("getRenderers", "()Ljava/util/List;", "GetGetRenderersHandler")]
            get => global::Android.Runtime.JavaList<IVideoRenderer>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod("getRenderers.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The only constructor, so managed instances come from wrapping existing Java objects;
        /// transfer says who releases javaReference.
        /// </summary>
        protected VideoTrack(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        static Delegate cb_isEnabled;
#pragma warning disable 0169
        static Delegate GetIsEnabledHandler()
        {
            if (cb_isEnabled == null)
                cb_isEnabled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsEnabled);
            return cb_isEnabled;
        }

        static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<VideoTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEnabled;
        }
#pragma warning restore 0169

        static Delegate cb_getName;
#pragma warning disable 0169
        static Delegate GetGetNameHandler()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// JNIEnv.NewString gives Java a new local string reference, or IntPtr.Zero for a null
        /// name.
        /// </summary>
        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<VideoTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Name);
        }
#pragma warning restore 0169

        static Delegate cb_getRenderers;
#pragma warning disable 0169
        static Delegate GetGetRenderersHandler()
        {
            if (cb_getRenderers == null)
                cb_getRenderers = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetRenderers);
            return cb_getRenderers;
        }

        static IntPtr n_GetRenderers(IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed list into a local JNI reference that Java receives as the
            // return value.
            return JavaList<IVideoRenderer>.ToLocalJniHandle(Java.Lang.Object.GetObject<VideoTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Renderers);
        }
#pragma warning restore 0169

        static Delegate cb_addRenderer_Lcom_twilio_video_VideoRenderer_;
#pragma warning disable 0169
        static Delegate GetAddRenderer_Lcom_twilio_video_VideoRenderer_Handler()
        {
            if (cb_addRenderer_Lcom_twilio_video_VideoRenderer_ == null)
                cb_addRenderer_Lcom_twilio_video_VideoRenderer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddRenderer_Lcom_twilio_video_VideoRenderer_);
            return cb_addRenderer_Lcom_twilio_video_VideoRenderer_;
        }

        static void n_AddRenderer_Lcom_twilio_video_VideoRenderer_(IntPtr jnienv, IntPtr native__this, IntPtr native_videoRenderer)
        {
            VideoTrack __this = Java.Lang.Object.GetObject<VideoTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IVideoRenderer videoRenderer = Java.Lang.Object.GetObject<IVideoRenderer>(native_videoRenderer, JniHandleOwnership.DoNotTransfer);
            __this.AddRenderer(videoRenderer);
        }
#pragma warning restore 0169

        [Register("addRenderer", "(Lcom/twilio/video/VideoRenderer;)V", "GetAddRenderer_Lcom_twilio_video_VideoRenderer_Handler")]
        public virtual unsafe void AddRenderer(IVideoRenderer videoRenderer)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The renderer must be Java-backed, such as VideoTextureView; a managed-only
            // IVideoRenderer fails the cast to Java.Lang.Object with InvalidCastException.
            __args[0] = new JniArgumentValue((videoRenderer == null) ? IntPtr.Zero : ((global::Java.Lang.Object)(object)videoRenderer).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("addRenderer.(Lcom/twilio/video/VideoRenderer;)V", this, __args);
        }

        //
        // Summary:
        //     Remove a render from this track.
        //
        // Parameters:
        //   videoRenderer:
        //     A renderer to remove from this track
        static Delegate cb_removeRenderer_Lcom_twilio_video_VideoRenderer_;
#pragma warning disable 0169
        static Delegate GetRemoveRenderer_Lcom_twilio_video_VideoRenderer_Handler()
        {
            if (cb_removeRenderer_Lcom_twilio_video_VideoRenderer_ == null)
                cb_removeRenderer_Lcom_twilio_video_VideoRenderer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RemoveRenderer_Lcom_twilio_video_VideoRenderer_);
            return cb_removeRenderer_Lcom_twilio_video_VideoRenderer_;
        }

        static void n_RemoveRenderer_Lcom_twilio_video_VideoRenderer_(IntPtr jnienv, IntPtr native__this, IntPtr native_videoRenderer)
        {
            VideoTrack __this = Java.Lang.Object.GetObject<VideoTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IVideoRenderer videoRenderer = Java.Lang.Object.GetObject<IVideoRenderer>(native_videoRenderer, JniHandleOwnership.DoNotTransfer);
            __this.RemoveRenderer(videoRenderer);
        }
#pragma warning restore 0169

        [Register("removeRenderer", "(Lcom/twilio/video/VideoRenderer;)V", "GetRemoveRenderer_Lcom_twilio_video_VideoRenderer_Handler")]
        public virtual unsafe void RemoveRenderer(IVideoRenderer videoRenderer)
        {
            // Same precondition as AddRenderer: the renderer must be a Java-backed object, and
            // null is sent as a Java null.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((videoRenderer == null) ? IntPtr.Zero : ((global::Java.Lang.Object)(object)videoRenderer).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("removeRenderer.(Lcom/twilio/video/VideoRenderer;)V", this, __args);
        }

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/VideoTrack", typeof(VideoTrack));
    }

    /// <summary>
    /// Concrete type the runtime can instantiate for Java VideoTrack objects, because the abstract
    /// VideoTrack cannot be created directly. It binds the same Java class.
    /// </summary>
    [global::Android.Runtime.Register("com/twilio/video/VideoTrack", DoNotGenerateAcw = true)]
    internal class VideoTrackInvoker : VideoTrack
    {
        public VideoTrackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public override JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Keyed to typeof(VideoTrackInvoker) so that, with ThresholdType returning this type, the
        /// inherited members call the Java track's methods virtually.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/VideoTrack", typeof(VideoTrackInvoker));
    }
}
