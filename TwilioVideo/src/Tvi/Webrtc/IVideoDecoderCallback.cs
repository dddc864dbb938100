/*
 * Binds the nested Java interface VideoDecoder$Callback. Its one callback receives a VideoFrame
 * and two java.lang.Integer objects. These boxed types can be null in Java, so they arrive as
 * Java.Lang.Integer rather than C# int.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/VideoDecoder$Callback", "", "Tvi.Webrtc.IVideoDecoderCallbackInvoker")]
    public interface IVideoDecoderCallback : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onDecodedFrame", "(Ltvi/webrtc/VideoFrame;Ljava/lang/Integer;Ljava/lang/Integer;)V", "GetOnDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_Handler:Tvi.Webrtc.IVideoDecoderCallbackInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnDecodedFrame(global::Tvi.Webrtc.VideoFrame p0, global::Java.Lang.Integer p1, global::Java.Lang.Integer p2);
    }
}
