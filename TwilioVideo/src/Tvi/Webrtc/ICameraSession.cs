/*
 * Binds the Java interface tvi/webrtc/CameraSession, whose only method, stop, takes and returns
 * nothing ("()V").
 */
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession", "", "Tvi.Webrtc.ICameraSessionInvoker")]
	public interface ICameraSession : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:Tvi.Webrtc.ICameraSessionInvoker, Solnovio.TwilioVideoBindings.Android")]
		void Stop ();
	}
}
