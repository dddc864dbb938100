/*
 * Shows video frames in an Android TextureView whose behaviour lives in a Java view class: managed
 * code calls it through these members, and Java calls back into managed code through the static
 * callbacks. Each public member packs its arguments into a stack buffer and calls the Java method
 * of the same name through the shared _members table, so nothing is stored on the managed side.
 * For each registered Java method, a static connector lazily builds and caches a delegate, and an
 * n_ callback finds the managed peer and calls the matching virtual member. This is how overrides
 * in a managed subclass run when Java invokes those methods. A constructor must create the Java
 * object and bind its handle before any member can be called.
 */
using System;

using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

using Java.Interop;
using Java.Lang;

namespace TwilioVideo
{
    //
    // Summary:
    //     The VideoTextureView is an implementation of the VideoRenderer interface. It
    //     can be used to display local and remote Video Tracks.
    [global::Android.Runtime.Register("com/twilio/video/VideoTextureView", DoNotGenerateAcw = true)]
    public class VideoTextureView : global::Android.Views.TextureView, global::Android.Views.TextureView.ISurfaceTextureListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, IVideoRenderer
    {
        /// <summary>
        /// Each get and set is a JNI round trip to the Java object's mirror flag; the value is
        /// never cached in managed state.
        /// </summary>
        public virtual unsafe bool Mirror
        {
            // The third Register argument names the static connector that gives Java a delegate
            // for this accessor, which is how a managed override of Mirror is reached from Java.
            [Register("getMirror", "()Z", "GetGetMirrorHandler")]
            get => _members.InstanceMethods.InvokeVirtualBooleanMethod("getMirror.()Z", this, null);
            [Register("setMirror", "(Z)V", "GetSetMirror_ZHandler")]
            set
            {
                // One slot per parameter in the JNI signature (Z, a single boolean); the buffer
                // exists only for the duration of this call.
                JniArgumentValue* parameters = stackalloc JniArgumentValue[1];
                parameters[0] = new JniArgumentValue(value);
                // The key is the method name, a dot, then the JNI signature, which _members uses
                // to find and cache the Java method ID. When the instance is a managed subclass
                // the call is made non-virtually, so an override calling base reaches the Java
                // implementation instead of looping back through n_SetMirror.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMirror.(Z)V", this, parameters);
            }
        }

        public virtual unsafe VideoScaleType VideoScaleType
        {
            // The Java call returns a local reference, and TransferLocalRef makes the resulting
            // wrapper own and release it. A null result from Java yields a null VideoScaleType.
            [Register("getVideoScaleType", "()Lcom/twilio/video/VideoScaleType;", "GetGetVideoScaleTypeHandler")]
            get => Java.Lang.Object.GetObject<VideoScaleType>(_members.InstanceMethods.InvokeVirtualObjectMethod("getVideoScaleType.()Lcom/twilio/video/VideoScaleType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            [Register("setVideoScaleType", "(Lcom/twilio/video/VideoScaleType;)V", "GetSetVideoScaleType_Lcom_twilio_video_VideoScaleType_Handler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null scale type is sent to Java as a null reference; otherwise the wrapper's
                // existing handle is passed and the wrapper keeps ownership of it.
                __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setVideoScaleType.(Lcom/twilio/video/VideoScaleType;)V", this, __args);
            }
        }

        /// <summary>
        /// Connector delegate for getMirror, created on first request and returned on every later
        /// request.
        /// </summary>
        static Delegate cb_getMirror;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by the Register attribute on the Mirror getter;
        /// JNINativeWrapper.CreateDelegate wraps n_GetMirror so Java can invoke it as a native
        /// method.
        /// </summary>
        static Delegate GetGetMirrorHandler()
        {
            if (cb_getMirror == null)
                cb_getMirror = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetMirror);
            return cb_getMirror;
        }

        /// <summary>
        /// Java-to-managed entry point. It finds the managed peer for the Java this without taking
        /// ownership, because the reference belongs to the JNI call, and returns its Mirror. Unless
        /// a subclass overrides Mirror, that getter calls back into Java.
        /// </summary>
        static bool n_GetMirror(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Mirror;
        }
#pragma warning restore 0169

        static Delegate cb_setMirror_Z;
#pragma warning disable 0169
        static Delegate GetSetMirror_ZHandler()
        {
            if (cb_setMirror_Z == null)
                cb_setMirror_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetMirror);
            return cb_setMirror_Z;
        }

        /// <summary>
        /// Reverse path of the setter: a Java setMirror call on a managed subclass lands here with
        /// the boolean already converted.
        /// </summary>
        static void n_SetMirror(IntPtr jnienv, IntPtr native__this, bool mirror)
        {
            Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Mirror = mirror;
        }
#pragma warning restore 0169

        static Delegate cb_getVideoScaleType;
#pragma warning disable 0169
        static Delegate GetGetVideoScaleTypeHandler()
        {
            if (cb_getVideoScaleType == null)
                cb_getVideoScaleType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetVideoScaleType);
            return cb_getVideoScaleType;
        }

        /// <summary>
        /// Java receives a new local reference rather than the wrapper's own handle, so the
        /// wrapper's reference is not given away; a null property becomes IntPtr.Zero.
        /// </summary>
        static IntPtr n_GetVideoScaleType(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).VideoScaleType);
        }
#pragma warning restore 0169

        static Delegate cb_setVideoScaleType_Lcom_twilio_video_VideoScaleType_;
#pragma warning disable 0169
        static Delegate GetSetVideoScaleType_Lcom_twilio_video_VideoScaleType_Handler()
        {
            if (cb_setVideoScaleType_Lcom_twilio_video_VideoScaleType_ == null)
                cb_setVideoScaleType_Lcom_twilio_video_VideoScaleType_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetVideoScaleType_Lcom_twilio_video_VideoScaleType_);
            return cb_setVideoScaleType_Lcom_twilio_video_VideoScaleType_;
        }

        /// <summary>
        /// Both the view and the scale type are borrowed from the JNI call, so neither wrapper
        /// takes ownership of its incoming reference.
        /// </summary>
        static void n_SetVideoScaleType_Lcom_twilio_video_VideoScaleType_(IntPtr jnienv, IntPtr native__this, IntPtr native_scalingType)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            VideoScaleType scalingType = Java.Lang.Object.GetObject<VideoScaleType>(native_scalingType, JniHandleOwnership.DoNotTransfer);
            __this.VideoScaleType = scalingType;
        }
#pragma warning restore 0169

        /// <summary>
        /// JNI class reference for this Java view class; new hides the inherited TextureView
        /// class_ref so code here resolves to this class.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType identify the Java class and managed type these members
        /// were generated for. The runtime compares them with the instance's actual type to choose
        /// between virtual and non-virtual Java calls.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance; transfer says whether this
        /// wrapper takes over releasing javaReference.
        /// </summary>
        protected VideoTextureView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        //
        // Summary:
        //     Public constructors for the view.
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe VideoTextureView(Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, as when Java creates an
            // instance of a managed subclass and the runtime activates this peer. In that case
            // creating another Java object here would give the wrapper a second, different object.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : context.Handle);
            // StartCreateInstance is given GetType() so a managed subclass gets its own Java class
            // instead of the base view. SetHandle takes ownership of the returned local reference
            // and registers this peer before FinishCreateInstance completes construction.
            // Callbacks made during Java construction can therefore find this managed object.
            var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
        }

        //
        // Summary:
        //     Public constructors for the view.
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe VideoTextureView(Context context, IAttributeSet attrs)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : context.Handle);
            // Same guard and creation sequence as the one-argument constructor; a null attrs is
            // passed to Java as null.
            __args[1] = new JniArgumentValue((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
        }

        /// <summary>
        /// Connector and callback for the surface-texture-available event follow the same caching
        /// and lookup pattern as Mirror.
        /// </summary>
        static Delegate cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
#pragma warning disable 0169
        static Delegate GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler()
        {
            if (cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II == null)
                cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>)n_OnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II);
            return cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
        }

        /// <summary>
        /// Java calls this when the surface texture becomes available. Width and height arrive as
        /// plain ints, and the SurfaceTexture wrapper is found or created without owning the
        /// reference.
        /// </summary>
        static void n_OnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II(IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceTexture, int width, int height)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            SurfaceTexture surfaceTexture = Java.Lang.Object.GetObject<SurfaceTexture>(native_surfaceTexture, JniHandleOwnership.DoNotTransfer);
            __this.OnSurfaceTextureAvailable(surfaceTexture, width, height);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the listener event to the Java view's own implementation; a managed override
        /// that does not call base leaves that implementation uncalled.
        /// </summary>
        [Register("onSurfaceTextureAvailable", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler")]
        public virtual unsafe void OnSurfaceTextureAvailable(SurfaceTexture surfaceTexture, int width, int height)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((surfaceTexture == null) ? IntPtr.Zero : ((global::Java.Lang.Object)surfaceTexture).Handle);
            __args[1] = new JniArgumentValue(width);
            __args[2] = new JniArgumentValue(height);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceTextureAvailable.(Landroid/graphics/SurfaceTexture;II)V", this, __args);
        }

        static Delegate cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
#pragma warning disable 0169
        static Delegate GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler()
        {
            if (cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ == null)
                cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_OnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_);
            return cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
        }

        /// <summary>
        /// The boolean returned here goes back to Java as the result of onSurfaceTextureDestroyed.
        /// </summary>
        static bool n_OnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_(IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceTexture)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            SurfaceTexture surfaceTexture = Java.Lang.Object.GetObject<SurfaceTexture>(native_surfaceTexture, JniHandleOwnership.DoNotTransfer);
            return __this.OnSurfaceTextureDestroyed(surfaceTexture);
        }
#pragma warning restore 0169

        /// <summary>
        /// Under Android's SurfaceTextureListener contract, returning true lets the TextureView
        /// release the SurfaceTexture, while false leaves releasing it to whoever handled the
        /// event.
        /// </summary>
        [Register("onSurfaceTextureDestroyed", "(Landroid/graphics/SurfaceTexture;)Z", "GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler")]
        public virtual unsafe bool OnSurfaceTextureDestroyed(SurfaceTexture surfaceTexture)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((surfaceTexture == null) ? IntPtr.Zero : ((Java.Lang.Object)surfaceTexture).Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("onSurfaceTextureDestroyed.(Landroid/graphics/SurfaceTexture;)Z", this, __args);
        }

        static Delegate cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
#pragma warning disable 0169
        static Delegate GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler()
        {
            if (cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II == null)
                cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>)n_OnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II);
            return cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
        }

        /// <summary>
        /// Size changes arrive with the new width and height in pixels and are forwarded to the
        /// virtual OnSurfaceTextureSizeChanged.
        /// </summary>
        static void n_OnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II(IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceTexture, int width, int height)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            SurfaceTexture surfaceTexture = Java.Lang.Object.GetObject<SurfaceTexture>(native_surfaceTexture, JniHandleOwnership.DoNotTransfer);
            __this.OnSurfaceTextureSizeChanged(surfaceTexture, width, height);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same packing as OnSurfaceTextureAvailable: one handle slot followed by two int slots,
        /// matching the (SurfaceTexture, int, int) signature.
        /// </summary>
        [Register("onSurfaceTextureSizeChanged", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler")]
        public virtual unsafe void OnSurfaceTextureSizeChanged(SurfaceTexture surfaceTexture, int width, int height)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((surfaceTexture == null) ? IntPtr.Zero : ((global::Java.Lang.Object)surfaceTexture).Handle);
            __args[1] = new JniArgumentValue(width);
            __args[2] = new JniArgumentValue(height);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceTextureSizeChanged.(Landroid/graphics/SurfaceTexture;II)V", this, __args);
        }

        static Delegate cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
#pragma warning disable 0169
        static Delegate GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler()
        {
            if (cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ == null)
                cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_);
            return cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
        }

        /// <summary>
        /// Forwards Java's texture-updated notification to the managed override, borrowing the
        /// texture reference.
        /// </summary>
        static void n_OnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_(IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceTexture)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            SurfaceTexture surfaceTexture = Java.Lang.Object.GetObject<SurfaceTexture>(native_surfaceTexture, JniHandleOwnership.DoNotTransfer);
            __this.OnSurfaceTextureUpdated(surfaceTexture);
        }
#pragma warning restore 0169

        /// <summary>
        /// A null surfaceTexture is passed to Java as a null reference.
        /// </summary>
        [Register("onSurfaceTextureUpdated", "(Landroid/graphics/SurfaceTexture;)V", "GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler")]
        public virtual unsafe void OnSurfaceTextureUpdated(SurfaceTexture surfaceTexture)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((surfaceTexture == null) ? IntPtr.Zero : ((Java.Lang.Object)surfaceTexture).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceTextureUpdated.(Landroid/graphics/SurfaceTexture;)V", this, __args);
        }

        static Delegate cb_renderFrame_Lcom_twilio_video_I420Frame_;
#pragma warning disable 0169
        static Delegate GetRenderFrame_Lcom_twilio_video_I420Frame_Handler()
        {
            if (cb_renderFrame_Lcom_twilio_video_I420Frame_ == null)
                cb_renderFrame_Lcom_twilio_video_I420Frame_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RenderFrame_Lcom_twilio_video_I420Frame_);
            return cb_renderFrame_Lcom_twilio_video_I420Frame_;
        }

        /// <summary>
        /// Java calls to renderFrame on a managed subclass arrive here; the frame wrapper borrows
        /// the reference from the call.
        /// </summary>
        static void n_RenderFrame_Lcom_twilio_video_I420Frame_(IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            I420Frame frame = Java.Lang.Object.GetObject<I420Frame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.RenderFrame(frame);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the frame's handle straight to Java's renderFrame, which draws it; a null frame
        /// becomes a Java null.
        /// </summary>
        [Register("renderFrame", "(Lcom/twilio/video/I420Frame;)V", "GetRenderFrame_Lcom_twilio_video_I420Frame_Handler")]
        public virtual unsafe void RenderFrame(I420Frame frame)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((frame == null) ? IntPtr.Zero : frame.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("renderFrame.(Lcom/twilio/video/I420Frame;)V", this, __args);
        }

        static Delegate cb_setListener_Lcom_twilio_video_VideoRenderer_Listener_;
#pragma warning disable 0169
        static Delegate GetSetListener_Lcom_twilio_video_VideoRenderer_Listener_Handler()
        {
            if (cb_setListener_Lcom_twilio_video_VideoRenderer_Listener_ == null)
                cb_setListener_Lcom_twilio_video_VideoRenderer_Listener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetListener_Lcom_twilio_video_VideoRenderer_Listener_);
            return cb_setListener_Lcom_twilio_video_VideoRenderer_Listener_;
        }

        static void n_SetListener_Lcom_twilio_video_VideoRenderer_Listener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            VideoTextureView __this = Java.Lang.Object.GetObject<VideoTextureView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener is resolved as an interface wrapper over the incoming reference without
            // taking ownership.
            IVideoRendererListener listener = Java.Lang.Object.GetObject<IVideoRendererListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetListener(listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// The listener must be a Java-backed object, because it is cast through object to
        /// Java.Lang.Object to get its handle. A purely managed class implementing
        /// IVideoRendererListener throws InvalidCastException here; null is passed as a Java null.
        /// </summary>
        [Register("setListener", "(Lcom/twilio/video/VideoRenderer$Listener;)V", "GetSetListener_Lcom_twilio_video_VideoRenderer_Listener_Handler")]
        public virtual unsafe void SetListener(IVideoRendererListener listener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)(object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setListener.(Lcom/twilio/video/VideoRenderer$Listener;)V", this, __args);
        }

        private IVideoRendererListenerImplementor __CreateIVideoRendererListenerImplementor()
        {
            return new IVideoRendererListenerImplementor(this);
        }

        /// <summary>
        /// One table of Java class and method IDs, shared by every member above. The class name
        /// must match the Java class exactly, and typeof(VideoTextureView) marks the type whose own
        /// instances get virtual dispatch.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/video/VideoTextureView", typeof(VideoTextureView));
    }
}
