/*
 * Binds the Java interface tvi/webrtc/VideoSink, whose single callback OnFrame takes one
 * VideoFrame and returns nothing (signature (Ltvi/webrtc/VideoFrame;)V).
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/VideoSink", "", "Tvi.Webrtc.IVideoSinkInvoker")]
    public interface IVideoSink : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onFrame", "(Ltvi/webrtc/VideoFrame;)V", "GetOnFrame_Ltvi_webrtc_VideoFrame_Handler:Tvi.Webrtc.IVideoSinkInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnFrame(global::Tvi.Webrtc.VideoFrame p0);
    }
}
