/*
 * Binds the Java interface VideoEncoder and its nested Callback. InitEncode receives settings
 * together with an IVideoEncoderCallback, whose OnEncodedFrame carries an EncodedImage. Encode,
 * InitEncode, SetChannelParameters, SetRateAllocation and Release each return a VideoCodecStatus,
 * and the two getters are exposed as read-only properties.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/VideoEncoder", "", "Tvi.Webrtc.IVideoEncoderInvoker")]
    public interface IVideoEncoder : global::Android.Runtime.IJavaObject
    {

        string ImplementationName
        {
            [global::Android.Runtime.Register("getImplementationName", "()Ljava/lang/String;", "GetGetImplementationNameHandler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

        /// <summary>
        /// The nested Java type VideoEncoder$ScalingSettings is surfaced under the flattened name
        /// VideoEncoderScalingSettings, and the other nested types below follow the same naming.
        /// </summary>
        global::Tvi.Webrtc.VideoEncoderScalingSettings ScalingSettings
        {
            [global::Android.Runtime.Register("getScalingSettings", "()Ltvi/webrtc/VideoEncoder$ScalingSettings;", "GetGetScalingSettingsHandler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

        /// <summary>
        /// The JNI return type Ltvi/webrtc/VideoCodecStatus; is an object, not a primitive, so the
        /// status comes back as the bound VideoCodecStatus type rather than an int.
        /// </summary>
        [global::Android.Runtime.Register("encode", "(Ltvi/webrtc/VideoFrame;Ltvi/webrtc/VideoEncoder$EncodeInfo;)Ltvi/webrtc/VideoCodecStatus;", "GetEncode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_Handler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.VideoCodecStatus Encode(global::Tvi.Webrtc.VideoFrame p0, global::Tvi.Webrtc.VideoEncoderEncodeInfo p1);

        [global::Android.Runtime.Register("initEncode", "(Ltvi/webrtc/VideoEncoder$Settings;Ltvi/webrtc/VideoEncoder$Callback;)Ltvi/webrtc/VideoCodecStatus;", "GetInitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_Handler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.VideoCodecStatus InitEncode(global::Tvi.Webrtc.VideoEncoderSettings p0, global::Tvi.Webrtc.IVideoEncoderCallback p1);

        [global::Android.Runtime.Register("release", "()Ltvi/webrtc/VideoCodecStatus;", "GetReleaseHandler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.VideoCodecStatus Release();

        /// <summary>
        /// In the signature (SJ), a JNI short maps to C# short and a JNI long maps to C# long.
        /// </summary>
        [global::Android.Runtime.Register("setChannelParameters", "(SJ)Ltvi/webrtc/VideoCodecStatus;", "GetSetChannelParameters_SJHandler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.VideoCodecStatus SetChannelParameters(short p0, long p1);

        [global::Android.Runtime.Register("setRateAllocation", "(Ltvi/webrtc/VideoEncoder$BitrateAllocation;I)Ltvi/webrtc/VideoCodecStatus;", "GetSetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_IHandler:Tvi.Webrtc.IVideoEncoderInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.VideoCodecStatus SetRateAllocation(global::Tvi.Webrtc.VideoEncoderBitrateAllocation p0, int p1);
    }

    /// <summary>
    /// Nested Java interface VideoEncoder$Callback; its one callback receives an EncodedImage and
    /// the nested CodecSpecificInfo.
    /// </summary>
    [global::Android.Runtime.Register("tvi/webrtc/VideoEncoder$Callback", "", "Tvi.Webrtc.IVideoEncoderCallbackInvoker")]
    public interface IVideoEncoderCallback : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onEncodedFrame", "(Ltvi/webrtc/EncodedImage;Ltvi/webrtc/VideoEncoder$CodecSpecificInfo;)V", "GetOnEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_Handler:Tvi.Webrtc.IVideoEncoderCallbackInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnEncodedFrame(global::Tvi.Webrtc.EncodedImage p0, global::Tvi.Webrtc.VideoEncoderCodecSpecificInfo p1);
    }
}
