/*
 * Managed wrapper for the Java class com.twilio.video.EncodingParameters; it carries only the JNI
 * bindings that let such an object pass between Java and managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='EncodingParameters']"
	/// <summary>
	/// The most bits per second a local participant sends for audio and for video.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/EncodingParameters", DoNotGenerateAcw=true)]
	public sealed partial class EncodingParameters : global::Java.Lang.Object {
		/// <summary>
		/// Lookups for com/twilio/video/EncodingParameters, held once for the class and shared by
		/// every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/EncodingParameters", typeof (EncodingParameters));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside the assembly cannot call it; it wraps a handle Java already
		/// made, and transfer says who owns that reference.
		/// </summary>
		internal EncodingParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
