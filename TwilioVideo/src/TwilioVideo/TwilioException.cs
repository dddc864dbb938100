using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='TwilioException']"
	/// <summary>
	/// An error of the video SDK or service (a bad token, a lost connection...): its code, message
	/// and explanation, as Room.IListener.OnConnectFailure and OnDisconnected receive it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/TwilioException", DoNotGenerateAcw=true)]
	public sealed partial class TwilioException : global::Java.Lang.Exception {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/TwilioException", typeof (TwilioException));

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

		internal TwilioException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='TwilioException']/method[@name='getCode' and count(parameter)=0]"
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe string Explanation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='TwilioException']/method[@name='getExplanation' and count(parameter)=0]"
			[Register ("getExplanation", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getExplanation.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
