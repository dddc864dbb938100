/*
 * Binds the nested Java interface CameraVideoCapturer$MediaRecorderHandler, which has two
 * callbacks: one with a string argument and one with none, each routed through its own connector
 * on the invoker type.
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
    [global::Android.Runtime.Register("tvi/webrtc/CameraVideoCapturer$MediaRecorderHandler", "", "Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandlerInvoker")]
    public interface ICameraVideoCapturerMediaRecorderHandler : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onMediaRecorderError", "(Ljava/lang/String;)V", "GetOnMediaRecorderError_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnMediaRecorderError(string p0);

        /// <summary>
        /// Signature ()V: no arguments and no result, so the connector only forwards the call.
        /// </summary>
        [global::Android.Runtime.Register("onMediaRecorderSuccess", "()V", "GetOnMediaRecorderSuccessHandler:Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnMediaRecorderSuccess();
    }
}
