/*
 * Binds the Java interface tvi/webrtc/CameraVideoCapturer, which extends IVideoCapturer. Its three
 * methods attach or detach an Android MediaRecorder and switch cameras, each with a handler object
 * passed in from the caller.
 */
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/CameraVideoCapturer", "", "Tvi.Webrtc.ICameraVideoCapturerInvoker")]
	public interface ICameraVideoCapturer : global::Tvi.Webrtc.IVideoCapturer, IJavaObject, IJavaPeerable {

		/// <summary>
		/// The MediaRecorder and the handler are passed together; the same handler type is what
		/// RemoveMediaRecorderFromCamera later takes.
		/// </summary>
		[global::Android.Runtime.Register ("addMediaRecorderToCamera", "(Landroid/media/MediaRecorder;Ltvi/webrtc/CameraVideoCapturer$MediaRecorderHandler;)V", "GetAddMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_Handler:Tvi.Webrtc.ICameraVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
		void AddMediaRecorderToCamera (global::Android.Media.MediaRecorder p0, global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler p1);

		[global::Android.Runtime.Register ("removeMediaRecorderFromCamera", "(Ltvi/webrtc/CameraVideoCapturer$MediaRecorderHandler;)V", "GetRemoveMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_Handler:Tvi.Webrtc.ICameraVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
		void RemoveMediaRecorderFromCamera (global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler p0);

		/// <summary>
		/// Takes a CameraSwitchHandler object, as the JNI signature requires.
		/// </summary>
		[global::Android.Runtime.Register ("switchCamera", "(Ltvi/webrtc/CameraVideoCapturer$CameraSwitchHandler;)V", "GetSwitchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_Handler:Tvi.Webrtc.ICameraVideoCapturerInvoker, Solnovio.TwilioVideoBindings.Android")]
		void SwitchCamera (global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler p0);
	}
}
