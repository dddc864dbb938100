/*
 * Wraps the Java class tvi.webrtc.VideoSource without binding any of its methods. Managed code can
 * hold a source and hand it to other calls, but everything the source does stays on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoSource']"
	/// <summary>
	/// The source of a WebRTC video track, as PeerConnectionFactory.CreateVideoSource makes it.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoSource", DoNotGenerateAcw=true)]
	public sealed partial class VideoSource : global::Java.Lang.Object {
		/// <summary>
		/// Ties this type to its Java class; class_ref and the threshold properties all read from
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoSource", typeof (VideoSource));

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
		/// Only wraps an existing Java source; transfer says whether this peer takes over the JNI
		/// reference.
		/// </summary>
		internal VideoSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
