/*
 * A managed handle for a Java tvi.webrtc.AudioSource object. It has no members of its own, only
 * the peer plumbing that lets the runtime wrap such objects and pass them around.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='AudioSource']"
	/// <summary>
	/// The source of a WebRTC audio track, as PeerConnectionFactory.CreateAudioSource makes it.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/AudioSource", DoNotGenerateAcw=true)]
	public sealed partial class AudioSource : global::Java.Lang.Object {
		/// <summary>
		/// Peer metadata shared by all instances and keyed by the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/AudioSource", typeof (AudioSource));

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
		/// Internal, so instances come only from existing Java references that the bindings wrap.
		/// </summary>
		internal AudioSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
