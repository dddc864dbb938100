/*
 * Managed peer for the nested Java class VideoEncoder$ScalingSettings. With no bound members, its
 * quality thresholds stay in Java, and managed code can only pass the object between the encoder
 * calls that return and use it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoEncoder.ScalingSettings']"
	/// <summary>
	/// When a video encoder may scale frames down (its quality thresholds).
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoder$ScalingSettings", DoNotGenerateAcw=true)]
	public sealed partial class VideoEncoderScalingSettings : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to the nested Java class; each handle property below reads from this one
		/// binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoder$ScalingSettings", typeof (VideoEncoderScalingSettings));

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

		/// <summary>
		/// Reports the managed type bound here; together with ThresholdClass it tells the
		/// Java.Lang.Object base which class this peer stands for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal VideoEncoderScalingSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
