/*
 * Wraps the Java enum tvi.webrtc.VideoCodecStatus as a managed type. It declares no members of its
 * own, so an instance only stands for one Java enum constant reached through a JNI handle, and
 * other bindings can pass codec call results around as typed objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoCodecStatus']"
	/// <summary>
	/// What a video encoder or decoder call returned (OK, ERROR...).
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoCodecStatus", DoNotGenerateAcw=true)]
	public sealed partial class VideoCodecStatus : global::Java.Lang.Enum {
		/// <summary>
		/// Binds this type to its Java class by JNI name; every member below gets its class handle
		/// from here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoCodecStatus", typeof (VideoCodecStatus));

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
		/// Wraps an enum constant that already exists on the Java side; transfer says whether this
		/// peer takes over the JNI reference or leaves it with the caller.
		/// </summary>
		internal VideoCodecStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
