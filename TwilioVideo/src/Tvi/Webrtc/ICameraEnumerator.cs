/*
 * Binds the Java interface tvi/webrtc/CameraEnumerator, whose five methods list, describe and open
 * cameras. Each Register attribute pairs a managed method with the Java name and JNI signature it
 * must keep. It also names the handler on ICameraEnumeratorInvoker used for that method.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/CameraEnumerator", "", "Tvi.Webrtc.ICameraEnumeratorInvoker")]
	public interface ICameraEnumerator : IJavaObject, IJavaPeerable {

		/// <summary>
		/// Takes a string and an events handler and returns the capturer as the
		/// ICameraVideoCapturer interface.
		/// </summary>
		[global::Android.Runtime.Register ("createCapturer", "(Ljava/lang/String;Ltvi/webrtc/CameraVideoCapturer$CameraEventsHandler;)Ltvi/webrtc/CameraVideoCapturer;", "GetCreateCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_Handler:Tvi.Webrtc.ICameraEnumeratorInvoker, Solnovio.TwilioVideoBindings.Android")]
		global::Tvi.Webrtc.ICameraVideoCapturer CreateCapturer (string p0, global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler p1);

		/// <summary>
		/// The Java String[] result, signature "()[Ljava/lang/String;", arrives as a managed string
		/// array.
		/// </summary>
		[global::Android.Runtime.Register ("getDeviceNames", "()[Ljava/lang/String;", "GetGetDeviceNamesHandler:Tvi.Webrtc.ICameraEnumeratorInvoker, Solnovio.TwilioVideoBindings.Android")]
		string[] GetDeviceNames ();

		/// <summary>
		/// The Java List result is exposed as an IList of CaptureFormat.
		/// </summary>
		[global::Android.Runtime.Register ("getSupportedFormats", "(Ljava/lang/String;)Ljava/util/List;", "GetGetSupportedFormats_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraEnumeratorInvoker, Solnovio.TwilioVideoBindings.Android")]
		global::System.Collections.Generic.IList<global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat> GetSupportedFormats (string p0);

		[global::Android.Runtime.Register ("isBackFacing", "(Ljava/lang/String;)Z", "GetIsBackFacing_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraEnumeratorInvoker, Solnovio.TwilioVideoBindings.Android")]
		bool IsBackFacing (string p0);

		[global::Android.Runtime.Register ("isFrontFacing", "(Ljava/lang/String;)Z", "GetIsFrontFacing_Ljava_lang_String_Handler:Tvi.Webrtc.ICameraEnumeratorInvoker, Solnovio.TwilioVideoBindings.Android")]
		bool IsFrontFacing (string p0);
	}
}
