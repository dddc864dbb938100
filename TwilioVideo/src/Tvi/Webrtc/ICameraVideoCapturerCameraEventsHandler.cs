/*
 * Binds the Java callback interface nested in CameraVideoCapturer so a .NET object can receive its
 * six notifications. When Java calls a registered method, the connector named in that attribute
 * dispatches it to the managed implementation. Three of the callbacks take no arguments and three
 * take a single string.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc {
    /// <summary>
    /// The $ in the Java name marks a nested type, so this maps to CameraEventsHandler declared
    /// inside tvi/webrtc/CameraVideoCapturer; the invoker type named last wraps Java objects that
    /// implement it.
    /// </summary>
    [global::Android.Runtime.Register("tvi/webrtc/CameraVideoCapturer$CameraEventsHandler", "", "Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker")]
    public interface ICameraVideoCapturerCameraEventsHandler : global::Android.Runtime.IJavaObject {
        [global::Android.Runtime.Register("onCameraClosed", "()V", "GetOnCameraClosedHandler:Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraClosed();

        [global::Android.Runtime.Register("onCameraDisconnected", "()V", "GetOnCameraDisconnectedHandler:Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraDisconnected();

        /// <summary>
        /// The JNI signature (Ljava/lang/String;)V takes one java.lang.String and returns void,
        /// marshalled to a C# string; the Java name and signature must match the Java method
        /// exactly for JNI to resolve it.
        /// </summary>
        [global::Android.Runtime.Register("onCameraError", "(Ljava/lang/String;)V", "GetOnCameraError_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraError(string p0);

        [global::Android.Runtime.Register("onCameraFreezed", "(Ljava/lang/String;)V", "GetOnCameraFreezed_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraFreezed(string p0);

        [global::Android.Runtime.Register("onCameraOpening", "(Ljava/lang/String;)V", "GetOnCameraOpening_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCameraOpening(string p0);

        [global::Android.Runtime.Register("onFirstFrameAvailable", "()V", "GetOnFirstFrameAvailableHandler:Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandlerInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnFirstFrameAvailable();
    }
}
