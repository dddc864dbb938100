/*
 * Binds the Java callback CameraSession$Events; its OnCameraOpening takes and returns nothing
 * ("()V").
 */
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession$Events", "", "Tvi.Webrtc.ICameraSessionEventsInvoker")]
	public interface ICameraSessionEvents : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onCameraOpening", "()V", "GetOnCameraOpeningHandler:Tvi.Webrtc.ICameraSessionEventsInvoker, Solnovio.TwilioVideoBindings.Android")]
		void OnCameraOpening ();
	}
}
