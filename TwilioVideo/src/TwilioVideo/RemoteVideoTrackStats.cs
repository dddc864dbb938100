/*
 * Binds the Java class com.twilio.video.RemoteVideoTrackStats as a sealed subclass of
 * RemoteTrackStats that declares only peer plumbing, whose members all read the one static
 * _members built from the JNI class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackStats']"
	/// <summary>
	/// Statistics of a remote video track, as a StatsReport lists them.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/RemoteVideoTrackStats", DoNotGenerateAcw=true)]
	public sealed partial class RemoteVideoTrackStats : global::TwilioVideo.RemoteTrackStats {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteVideoTrackStats", typeof (RemoteVideoTrackStats));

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
		/// Wraps an existing Java object, and transfer tells the base whether it takes over the
		/// given JNI reference.
		/// </summary>
		internal RemoteVideoTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
