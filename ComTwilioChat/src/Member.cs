/*
 * Binds Java com/twilio/chat/Member and its nested UpdateReason enum as read-only peers. Neither
 * has a public constructor, so both reach .NET only through the internal handle constructors. The
 * Identity and Sid getters make a fresh JNI call on every read, looked up in _members by method
 * name plus signature, and turn the returned Java string into a .NET string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Member']"
	/// <summary>
	/// A member of a channel, as the channel's member events and Channels.GetMembersByIdentity give it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Member", DoNotGenerateAcw=true)]
	public sealed partial class Member : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the JNI class name, so each getter's __id string must match a method name and
		/// signature on that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Member", typeof (Member));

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

		internal Member (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Identity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Member']/method[@name='getIdentity' and count(parameter)=0]"
			[Register ("getIdentity", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getIdentity.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef releases the local reference once the string is converted, so
				// repeated reads do not pile up references; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Sid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Member']/method[@name='getSid' and count(parameter)=0]"
			[Register ("getSid", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Member.UpdateReason']"
		/// <summary>
		/// Which part of a member changed, as onMemberUpdated reports it.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Member$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {
			/// <summary>
			/// Shadows the outer _members inside UpdateReason, so its members resolve against the
			/// nested Java class, which is named with a $ as JNI spells nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Member$UpdateReason", typeof (UpdateReason));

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
			/// Values are wrapped by the runtime from existing Java enum constants; the shown code
			/// never creates one.
			/// </summary>
			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
