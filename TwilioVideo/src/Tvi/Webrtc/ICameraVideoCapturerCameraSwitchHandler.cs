/*
 * Binds the nested Java interface CameraVideoCapturer$CameraSwitchHandler so managed code can
 * implement its two callbacks, one taking a boolean and one a string.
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
    [global::Android.Runtime.Register("tvi/webrtc/CameraVideoCapturer$CameraSwitchHandler", "", "Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandlerInvoker")]
    public interface ICameraVideoCapturerCameraSwitchHandler : global::Android.Runtime.IJavaObject
    {

        /// <summary>
        /// Signature (Z)V: a single JNI boolean in and void out, surfaced to C# as bool.
        /// </summary>
        [global::Android.Runtime.Register("onCameraSwitchDone", "(Z)V", "GetOnCameraSwitchDone_ZHandler:Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraSwitchDone(bool p0);

        [global::Android.Runtime.Register("onCameraSwitchError", "(Ljava/lang/String;)V", "GetOnCameraSwitchError_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraSwitchError(string p0);
    }
}
