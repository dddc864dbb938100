/*
 * Binds the abstract Java class com.twilio.video.BaseTrackStats without any of its fields, so the
 * statistics values stay in Java. Since an abstract type cannot be instantiated,
 * BaseTrackStatsInvoker is a concrete subclass, registered under the same Java name, through which
 * a Java stats object can still get a managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='BaseTrackStats']"
	/// <summary>
	/// What the statistics of every track share: its codec, packets lost, ids and timestamp.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/BaseTrackStats", DoNotGenerateAcw=true)]
	public abstract partial class BaseTrackStats : global::Java.Lang.Object {
		/// <summary>
		/// Binding for the abstract base; the invoker keeps its own under its own type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/BaseTrackStats", typeof (BaseTrackStats));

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
		/// Protected, so only subclasses wrap an existing Java stats object through this
		/// constructor.
		/// </summary>
		protected BaseTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/twilio/video/BaseTrackStats", DoNotGenerateAcw=true)]
	internal partial class BaseTrackStatsInvoker : BaseTrackStats {
		/// <summary>
		/// Hands the handle to the base unchanged; no check is made that the object is a
		/// BaseTrackStats.
		/// </summary>
		public BaseTrackStatsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Same Java name, registered under typeof(BaseTrackStatsInvoker) so that ThresholdType
		/// reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/BaseTrackStats", typeof (BaseTrackStatsInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
