/*
 * Binds the Java callback CameraSession$CreateSessionCallback. OnFailure receives the nested Java
 * enum CameraSession$FailureType, which the type table maps to
 * Tvi.Webrtc.CameraSessionFailureType, plus a string.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession$CreateSessionCallback", "", "Tvi.Webrtc.ICameraSessionCreateSessionCallbackInvoker")]
	public interface ICameraSessionCreateSessionCallback : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onFailure", "(Ltvi/webrtc/CameraSession$FailureType;Ljava/lang/String;)V", "GetOnFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraSessionCreateSessionCallbackInvoker, Solnovio.TwilioVideoBindings.Android")]
		void OnFailure (global::Tvi.Webrtc.CameraSessionFailureType p0, string p1);
	}
}
