/*
 * Exposes Java tvi.webrtc.MediaConstraints objects to managed code as a sealed peer type. The
 * static _members entry holds the JNI class name and this type, and class_ref, JniPeerMembers,
 * ThresholdClass and ThresholdType all answer from it, so the Java.Lang.Object base resolves
 * everything against this one Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='MediaConstraints']"
	/// <summary>
	/// Constraints on media (mandatory and optional key-value pairs) a WebRTC call is made with.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/MediaConstraints", DoNotGenerateAcw=true)]
	public sealed partial class MediaConstraints : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/MediaConstraints", typeof (MediaConstraints));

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
		/// Wraps an existing Java reference; transfer decides whether the base takes over the
		/// incoming handle or leaves it with the caller.
		/// </summary>
		internal MediaConstraints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
