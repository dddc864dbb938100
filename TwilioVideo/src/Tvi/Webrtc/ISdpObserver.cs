/*
 * Binds the Java callback interface tvi/webrtc/SdpObserver through four callbacks: two failure
 * callbacks that each carry a string, a create-success callback that carries a SessionDescription,
 * and a set-success callback with no arguments.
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
    [global::Android.Runtime.Register("tvi/webrtc/SdpObserver", "", "Tvi.Webrtc.ISdpObserverInvoker")]
    public interface ISdpObserver : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onCreateFailure", "(Ljava/lang/String;)V", "GetOnCreateFailure_Ljava_lang_String_Handler:Tvi.Webrtc.ISdpObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCreateFailure(string p0);

        /// <summary>
        /// The JNI object argument Ltvi/webrtc/SessionDescription; is handed to C# as the bound
        /// SessionDescription type.
        /// </summary>
        [global::Android.Runtime.Register("onCreateSuccess", "(Ltvi/webrtc/SessionDescription;)V", "GetOnCreateSuccess_Ltvi_webrtc_SessionDescription_Handler:Tvi.Webrtc.ISdpObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnCreateSuccess(global::Tvi.Webrtc.SessionDescription p0);

        [global::Android.Runtime.Register("onSetFailure", "(Ljava/lang/String;)V", "GetOnSetFailure_Ljava_lang_String_Handler:Tvi.Webrtc.ISdpObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnSetFailure(string p0);

        [global::Android.Runtime.Register("onSetSuccess", "()V", "GetOnSetSuccessHandler:Tvi.Webrtc.ISdpObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnSetSuccess();
    }
}
