/*
 * Binds the Java interface tvi/webrtc/AudioProcessingFactory; its only method, createNative with
 * signature "()J", returns a Java long as a C# long.
 */
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/AudioProcessingFactory", "", "Tvi.Webrtc.IAudioProcessingFactoryInvoker")]
	public interface IAudioProcessingFactory : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("createNative", "()J", "GetCreateNativeHandler:Tvi.Webrtc.IAudioProcessingFactoryInvoker, Solnovio.TwilioVideoBindings.Android")]
		long CreateNative ();
	}
}
