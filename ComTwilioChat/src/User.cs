/*
 * Managed peers of the Java class com/twilio/chat/User and its nested enum User$UpdateReason. Each
 * type has its own members table, looked up by its JNI name. Either can be made only from an
 * existing Java reference through its internal constructor. No user data is read in these classes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='User']"
	/// <summary>
	/// A chat user, as the client's user events give it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/User", DoNotGenerateAcw=true)]
	public sealed partial class User : global::Java.Lang.Object {
		/// <summary>
		/// The outer class's table. Inside UpdateReason, a field of the same name hides this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/User", typeof (User));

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

		internal User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='User.UpdateReason']"
		/// <summary>
		/// Which part of a user changed, as onUserUpdated reports it.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/User$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {
			/// <summary>
			/// Looked up as User$UpdateReason, the JNI name of a nested class. Inside this type,
			/// class_ref and the threshold properties read this table, not User's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/User$UpdateReason", typeof (UpdateReason));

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
			/// Enum constants come only from Java, so wrapping a reference is the only way to get
			/// one.
			/// </summary>
			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
