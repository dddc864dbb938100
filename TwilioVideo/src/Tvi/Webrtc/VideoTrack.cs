/*
 * Wraps the Java class tvi.webrtc.VideoTrack without binding any of its methods, so .NET code only
 * passes track handles between the calls that make and use them, and all track behaviour runs in
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoTrack']"
	/// <summary>
	/// A WebRTC video track, as PeerConnectionFactory.CreateVideoTrack makes it.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoTrack", DoNotGenerateAcw=true)]
	public sealed partial class VideoTrack : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to its Java class by JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoTrack", typeof (VideoTrack));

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
		/// Internal, so code outside this assembly only gets wrappers over Java tracks that already
		/// exist.
		/// </summary>
		internal VideoTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
