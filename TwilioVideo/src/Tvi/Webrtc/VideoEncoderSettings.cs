/*
 * Managed peer for the nested Java class VideoEncoder$Settings. It binds no fields, so the encoder
 * setup values stay in Java, and .NET code only holds the handle that encoder initialisation
 * takes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoEncoder.Settings']"
	/// <summary>
	/// How a video encoder is set up (cores, size, bitrate, frame rate).
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoder$Settings", DoNotGenerateAcw=true)]
	public sealed partial class VideoEncoderSettings : global::Java.Lang.Object {
		/// <summary>
		/// Names the nested Java class whose handle class_ref and ThresholdClass return.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoder$Settings", typeof (VideoEncoderSettings));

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
		/// Internal, so code outside this assembly gets instances only as wrappers over Java
		/// objects that already exist.
		/// </summary>
		internal VideoEncoderSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
