/*
 * Binds two Java interfaces, VideoCapturer and its nested CapturerObserver. The capturer's
 * Initialize takes a SurfaceTextureHelper, an Android Context and an object of the second
 * interface, whose three callbacks report start, stop and captured frames. Each member only maps
 * onto the Java method named in its attribute.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/VideoCapturer", "", "Tvi.Webrtc.IVideoCapturerInvoker")]
    public interface IVideoCapturer : global::Android.Runtime.IJavaObject
    {

        bool IsScreencast
        {
            [global::Android.Runtime.Register("isScreencast", "()Z", "GetIsScreencastHandler:Tvi.Webrtc.IVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

        /// <summary>
        /// Signature (III)V: three JNI ints in and void out; StartCapture below has the same shape.
        /// </summary>
        [global::Android.Runtime.Register("changeCaptureFormat", "(III)V", "GetChangeCaptureFormat_IIIHandler:Tvi.Webrtc.IVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void ChangeCaptureFormat(int p0, int p1, int p2);

        /// <summary>
        /// IJavaObject already brings in IDisposable.Dispose, so this member with the same
        /// signature hides it; a public Dispose on an implementing class satisfies both.
        /// </summary>
        [global::Android.Runtime.Register("dispose", "()V", "GetDisposeHandler:Tvi.Webrtc.IVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void Dispose();

        /// <summary>
        /// The JNI signature lists the three parameter types in order, and
        /// VideoCapturer$CapturerObserver maps to the IVideoCapturerCapturerObserver interface
        /// declared below.
        /// </summary>
        [global::Android.Runtime.Register("initialize", "(Ltvi/webrtc/SurfaceTextureHelper;Landroid/content/Context;Ltvi/webrtc/VideoCapturer$CapturerObserver;)V", "GetInitialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_Handler:Tvi.Webrtc.IVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void Initialize(global::Tvi.Webrtc.SurfaceTextureHelper p0, global::Android.Content.Context p1, global::Tvi.Webrtc.IVideoCapturerCapturerObserver p2);

        [global::Android.Runtime.Register("startCapture", "(III)V", "GetStartCapture_IIIHandler:Tvi.Webrtc.IVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void StartCapture(int p0, int p1, int p2);

        [global::Android.Runtime.Register("stopCapture", "()V", "GetStopCaptureHandler:Tvi.Webrtc.IVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void StopCapture();
    }

    /// <summary>
    /// Its three callbacks take a boolean, nothing and a VideoFrame, in that order.
    /// </summary>
    [global::Android.Runtime.Register("tvi/webrtc/VideoCapturer$CapturerObserver", "", "Tvi.Webrtc.IVideoCapturerCapturerObserverInvoker")]
    public interface IVideoCapturerCapturerObserver : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onCapturerStarted", "(Z)V", "GetOnCapturerStarted_ZHandler:Tvi.Webrtc.IVideoCapturerCapturerObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCapturerStarted(bool p0);

        [global::Android.Runtime.Register("onCapturerStopped", "()V", "GetOnCapturerStoppedHandler:Tvi.Webrtc.IVideoCapturerCapturerObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCapturerStopped();

        [global::Android.Runtime.Register("onFrameCaptured", "(Ltvi/webrtc/VideoFrame;)V", "GetOnFrameCaptured_Ltvi_webrtc_VideoFrame_Handler:Tvi.Webrtc.IVideoCapturerCapturerObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnFrameCaptured(global::Tvi.Webrtc.VideoFrame p0);
    }
}
