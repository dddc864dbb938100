using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ErrorInfo']"
	/// <summary>
	/// An error the chat service or the SDK reports: its code and message, as OnError receives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/ErrorInfo", DoNotGenerateAcw=true)]
	public sealed partial class ErrorInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ErrorInfo", typeof (ErrorInfo));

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

		internal ErrorInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ErrorInfo']/method[@name='getCode' and count(parameter)=0]"
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe string Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ErrorInfo']/method[@name='getMessage' and count(parameter)=0]"
			[Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
