/*
 * Binds the Java annotation tvi/webrtc/CalledByNative as a managed interface extending
 * IAnnotation; Value returns the annotation's string element.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Tvi.Webrtc {
	[global::Android.Runtime.Register ("tvi/webrtc/CalledByNative", "", "Tvi.Webrtc.ICalledByNativeInvoker")]
	public interface ICalledByNative : global::Java.Lang.Annotation.IAnnotation, IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "GetValueHandler:Tvi.Webrtc.ICalledByNativeInvoker, Solnovio.TwilioVideoBindings.Android")]
		string Value ();
	}
}
