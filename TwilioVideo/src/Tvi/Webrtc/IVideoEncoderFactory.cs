/*
 * Binds the Java interface VideoEncoderFactory. CreateEncoder takes a VideoCodecInfo and returns a
 * Java VideoEncoder wrapped as IVideoEncoder. GetSupportedCodecs, with signature
 * ()[Ltvi/webrtc/VideoCodecInfo;, returns a Java array marshalled to a C# VideoCodecInfo array.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/VideoEncoderFactory", "", "Tvi.Webrtc.IVideoEncoderFactoryInvoker")]
    public interface IVideoEncoderFactory : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("createEncoder", "(Ltvi/webrtc/VideoCodecInfo;)Ltvi/webrtc/VideoEncoder;", "GetCreateEncoder_Ltvi_webrtc_VideoCodecInfo_Handler:Tvi.Webrtc.IVideoEncoderFactoryInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.IVideoEncoder CreateEncoder(global::Tvi.Webrtc.VideoCodecInfo p0);

        [global::Android.Runtime.Register("getSupportedCodecs", "()[Ltvi/webrtc/VideoCodecInfo;", "GetGetSupportedCodecsHandler:Tvi.Webrtc.IVideoEncoderFactoryInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.VideoCodecInfo[] GetSupportedCodecs();
    }
}
