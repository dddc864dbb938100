using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoCodecInfo']"
	/// <summary>
	/// A video codec's name and parameters, as video encoder and decoder factories use them.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoCodecInfo", DoNotGenerateAcw=true)]
	public sealed partial class VideoCodecInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoCodecInfo", typeof (VideoCodecInfo));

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

		internal VideoCodecInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
