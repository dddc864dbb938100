/*
 * Wraps one constant of the Java CameraSession$FailureType enum so managed code can hold it and
 * pass it back; instances only ever wrap references Java already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='CameraSession.FailureType']"
	/// <summary>
	/// Why a camera session failed (an error or the camera disconnected).
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession$FailureType", DoNotGenerateAcw=true)]
	public sealed partial class CameraSessionFailureType : global::Java.Lang.Enum {
		/// <summary>
		/// Binds the Java class name to this managed type; the handle and type properties below all
		/// read from this one shared instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraSession$FailureType", typeof (CameraSessionFailureType));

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
		/// Wraps an existing Java reference; transfer tells the base whether this wrapper takes
		/// over that reference.
		/// </summary>
		internal CameraSessionFailureType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
