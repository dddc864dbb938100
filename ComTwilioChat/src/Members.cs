/*
 * Binds Java com/twilio/chat/Members and exposes only the channel's member list, which MembersList
 * fetches anew from Java on each read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Members']"
	/// <summary>
	/// The members of a channel (Channel.Members).
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Members", DoNotGenerateAcw=true)]
	public sealed partial class Members : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Members", typeof (Members));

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

		internal Members (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Not cached: each get calls getMembersList again and returns a new JavaList&lt;Member&gt;
		/// wrapper, so keep the result if you read it more than once.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Twilio.Chat.Member> MembersList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Members']/method[@name='getMembersList' and count(parameter)=0]"
			[Register ("getMembersList", "()Ljava/util/List;", "")]
			get {
				const string __id = "getMembersList.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The wrapper takes over the local reference and reads through to the Java list,
				// turning each element into a Member peer as it is accessed.
				return global::Android.Runtime.JavaList<global::Com.Twilio.Chat.Member>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
