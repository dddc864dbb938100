/*
 * Binds the Java interface tvi/webrtc/EglBase to a managed interface. Its members create a surface
 * from a SurfaceTexture, a Surface or two ints, make the context current or detach it, swap
 * buffers and release resources. Each member is a thin mapping, and its behaviour lives in the
 * Java implementation that the invoker wraps.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/EglBase", "", "Tvi.Webrtc.IEglBaseInvoker")]
    public interface IEglBase : global::Android.Runtime.IJavaObject
    {

        /// <summary>
        /// The JNI return type Ltvi/webrtc/EglBase$Context; is surfaced as the bound
        /// IEglBaseContext, so the returned Java object comes back wrapped in that interface.
        /// </summary>
        global::Tvi.Webrtc.IEglBaseContext EglBaseContext
        {
            [global::Android.Runtime.Register("getEglBaseContext", "()Ltvi/webrtc/EglBase$Context;", "GetGetEglBaseContextHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

        bool HasSurface
        {
            [global::Android.Runtime.Register("hasSurface", "()Z", "GetHasSurfaceHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

        [global::Android.Runtime.Register("createDummyPbufferSurface", "()V", "GetCreateDummyPbufferSurfaceHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void CreateDummyPbufferSurface();

        /// <summary>
        /// Signature (II)V: two JNI ints in and void out.
        /// </summary>
        [global::Android.Runtime.Register("createPbufferSurface", "(II)V", "GetCreatePbufferSurface_IIHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void CreatePbufferSurface(int p0, int p1);

        [global::Android.Runtime.Register("createSurface", "(Landroid/graphics/SurfaceTexture;)V", "GetCreateSurface_Landroid_graphics_SurfaceTexture_Handler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void CreateSurface(global::Android.Graphics.SurfaceTexture p0);

        /// <summary>
        /// This overload shares the Java name createSurface with the one above but has a different
        /// signature, and JNI uses the signature to tell the two apart; each overload has its own
        /// connector.
        /// </summary>
        [global::Android.Runtime.Register("createSurface", "(Landroid/view/Surface;)V", "GetCreateSurface_Landroid_view_Surface_Handler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void CreateSurface(global::Android.Views.Surface p0);

        [global::Android.Runtime.Register("detachCurrent", "()V", "GetDetachCurrentHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void DetachCurrent();

        [global::Android.Runtime.Register("makeCurrent", "()V", "GetMakeCurrentHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void MakeCurrent();

        [global::Android.Runtime.Register("release", "()V", "GetReleaseHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void Release();

        [global::Android.Runtime.Register("releaseSurface", "()V", "GetReleaseSurfaceHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void ReleaseSurface();

        /// <summary>
        /// SurfaceHeight and SurfaceWidth are bound as methods rather than properties; each returns
        /// a JNI int (signature ()I).
        /// </summary>
        [global::Android.Runtime.Register("surfaceHeight", "()I", "GetSurfaceHeightHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        int SurfaceHeight();

        [global::Android.Runtime.Register("surfaceWidth", "()I", "GetSurfaceWidthHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        int SurfaceWidth();

        [global::Android.Runtime.Register("swapBuffers", "()V", "GetSwapBuffersHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void SwapBuffers();

        /// <summary>
        /// This overload adds one JNI long argument (signature (J)V) and is registered apart from
        /// the parameterless swapBuffers.
        /// </summary>
        [global::Android.Runtime.Register("swapBuffers", "(J)V", "GetSwapBuffers_JHandler:Tvi.Webrtc.IEglBaseInvoker, Solnovio.TwilioVideoBindings.Android")]
        void SwapBuffers(long p0);
    }
}
