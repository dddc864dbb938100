/*
 * Managed peer for the nested Java class VideoEncoder$BitrateAllocation. It adds no members, so
 * the per-layer bitrates it holds are read and written only on the Java side, and .NET code passes
 * the object through as an opaque handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoEncoder.BitrateAllocation']"
	/// <summary>
	/// The bits per second a video encoder gives each layer.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoder$BitrateAllocation", DoNotGenerateAcw=true)]
	public sealed partial class VideoEncoderBitrateAllocation : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the nested Java class; the '$' separates it from its outer class
		/// VideoEncoder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoder$BitrateAllocation", typeof (VideoEncoderBitrateAllocation));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// stands for; the Java.Lang.Object base uses them when it dispatches calls on the peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal VideoEncoderBitrateAllocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
