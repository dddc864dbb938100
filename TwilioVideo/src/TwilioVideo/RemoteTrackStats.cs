/*
 * Binds the abstract Java class com.twilio.video.RemoteTrackStats, which extends the
 * BaseTrackStats binding, and adds an internal concrete invoker. The managed class is abstract and
 * cannot be created, so RemoteTrackStatsInvoker is registered under the same Java name and gives
 * the runtime a type to instantiate when it wraps a Java object of this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteTrackStats']"
	/// <summary>
	/// What the statistics of every remote track share, as received.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/RemoteTrackStats", DoNotGenerateAcw=true)]
	public abstract partial class RemoteTrackStats : global::TwilioVideo.BaseTrackStats {
		/// <summary>
		/// Lookups for com/twilio/video/RemoteTrackStats, used by class_ref and the threshold
		/// members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteTrackStats", typeof (RemoteTrackStats));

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
		/// Protected, so only subclasses pass a handle through it on to BaseTrackStats.
		/// </summary>
		protected RemoteTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/twilio/video/RemoteTrackStats", DoNotGenerateAcw=true)]
	internal partial class RemoteTrackStatsInvoker : RemoteTrackStats {
		/// <summary>
		/// Wraps a Java RemoteTrackStats handle and adds nothing to the abstract base.
		/// </summary>
		public RemoteTrackStatsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Same Java class as the base, but keyed to the invoker's managed type, which
		/// ThresholdType then reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteTrackStats", typeof (RemoteTrackStatsInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
