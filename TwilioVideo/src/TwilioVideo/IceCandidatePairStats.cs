/*
 * Managed wrapper for the Java class com.twilio.video.IceCandidatePairStats, binding its Java
 * handle so that such statistics objects can be passed into managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairStats']"
	/// <summary>
	/// Statistics of one pair of ICE candidates, as a StatsReport lists them.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/IceCandidatePairStats", DoNotGenerateAcw=true)]
	public sealed partial class IceCandidatePairStats : global::Java.Lang.Object {
		/// <summary>
		/// Static lookups for com/twilio/video/IceCandidatePairStats, which class_ref and the
		/// threshold members read from.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/IceCandidatePairStats", typeof (IceCandidatePairStats));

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
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// ownership of javaReference or leaves it to the caller.
		/// </summary>
		internal IceCandidatePairStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
