using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrack']"
	/// <summary>
	/// A remote participant's video track the local participant is subscribed to; its frames reach
	/// the renderers added with VideoTrack.AddRenderer.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/RemoteVideoTrack", DoNotGenerateAcw=true)]
	public sealed partial class RemoteVideoTrack : global::TwilioVideo.VideoTrack {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteVideoTrack", typeof (RemoteVideoTrack));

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

		internal RemoteVideoTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Sid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrack']/method[@name='getSid' and count(parameter)=0]"
			[Register ("getSid", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
