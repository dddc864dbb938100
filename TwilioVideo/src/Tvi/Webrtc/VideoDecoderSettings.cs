/*
 * Managed peer for the nested Java class VideoDecoder$Settings. It has no bound fields, so its
 * decoder settings stay on the Java side, and managed code only carries the handle between the
 * calls that produce and consume it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoDecoder.Settings']"
	/// <summary>
	/// How a video decoder is set up (cores, width, height).
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoDecoder$Settings", DoNotGenerateAcw=true)]
	public sealed partial class VideoDecoderSettings : global::Java.Lang.Object {
		/// <summary>
		/// Names the nested Java class; class_ref, ThresholdClass and the constructor all go
		/// through this one binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoDecoder$Settings", typeof (VideoDecoderSettings));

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
		/// Internal, so code outside this assembly never creates one and only gets wrappers over
		/// Java objects that already exist.
		/// </summary>
		internal VideoDecoderSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
