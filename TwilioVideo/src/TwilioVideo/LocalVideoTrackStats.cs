/*
 * Managed wrapper for the Java class com.twilio.video.LocalVideoTrackStats, built on the
 * LocalTrackStats binding and carrying its own JNI lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackStats']"
	/// <summary>
	/// Statistics of a local video track, as a StatsReport lists them.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/LocalVideoTrackStats", DoNotGenerateAcw=true)]
	public sealed partial class LocalVideoTrackStats : global::TwilioVideo.LocalTrackStats {
		/// <summary>
		/// Lookups keyed to com/twilio/video/LocalVideoTrackStats instead of its base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalVideoTrackStats", typeof (LocalVideoTrackStats));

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
		/// Hands the Java handle to the LocalTrackStats constructor; transfer decides whether this
		/// wrapper owns that reference.
		/// </summary>
		internal LocalVideoTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
