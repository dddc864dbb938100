/*
 * Binds the Java interface VideoDecoderFactory. CreateDecoder takes a string and returns a Java
 * VideoDecoder object, which the binding hands back wrapped as the managed IVideoDecoder
 * interface.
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
    [global::Android.Runtime.Register("tvi/webrtc/VideoDecoderFactory", "", "Tvi.Webrtc.IVideoDecoderFactoryInvoker")]
    public interface IVideoDecoderFactory : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("createDecoder", "(Ljava/lang/String;)Ltvi/webrtc/VideoDecoder;", "GetCreateDecoder_Ljava_lang_String_Handler:Tvi.Webrtc.IVideoDecoderFactoryInvoker, Solnovio.TwilioVideoBindings.Android")]
        global::Tvi.Webrtc.IVideoDecoder CreateDecoder(string p0);
    }
}
