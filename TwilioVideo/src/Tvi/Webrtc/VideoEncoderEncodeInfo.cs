/*
 * Managed peer for the nested Java class VideoEncoder$EncodeInfo. It exposes no members, so the
 * frame types requested for an encode call are set and read in Java, and .NET code carries only
 * the handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoEncoder.EncodeInfo']"
	/// <summary>
	/// Extra information with a frame to encode (the frame types wanted).
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoder$EncodeInfo", DoNotGenerateAcw=true)]
	public sealed partial class VideoEncoderEncodeInfo : global::Java.Lang.Object {
		/// <summary>
		/// Connects this wrapper to the nested Java class; the '$' marks EncodeInfo as declared
		/// inside VideoEncoder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoder$EncodeInfo", typeof (VideoEncoderEncodeInfo));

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
		/// Used only to wrap an existing Java object; transfer tells whether this peer takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		internal VideoEncoderEncodeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
