/*
 * Wraps the Java class com.twilio.video.AudioOptions. No members are bound, so the audio
 * processing switches it carries are set and read only on the Java side, and managed code passes
 * the object along as a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='AudioOptions']"
	/// <summary>
	/// Settings of a local audio track (echo cancellation, noise suppression...), as
	/// LocalAudioTrack.Create takes them.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/AudioOptions", DoNotGenerateAcw=true)]
	public sealed partial class AudioOptions : global::Java.Lang.Object {
		/// <summary>
		/// Binds the wrapper to its Java class by JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/AudioOptions", typeof (AudioOptions));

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
		/// Internal, so code outside this assembly never builds one itself and only gets wrappers
		/// over Java objects that already exist.
		/// </summary>
		internal AudioOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
