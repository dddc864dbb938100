/*
 * Managed peer of the Java class com/twilio/chat/NotificationPayload, with no members of its own.
 * Its one members table, looked up by the JNI name, answers class_ref, JniPeerMembers and both
 * threshold properties, so they all name this Java class and this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='NotificationPayload']"
	/// <summary>
	/// A push notification for ChatClient.HandleNotification.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/NotificationPayload", DoNotGenerateAcw=true)]
	public sealed partial class NotificationPayload : global::Java.Lang.Object {
		/// <summary>
		/// Built once per class and shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/NotificationPayload", typeof (NotificationPayload));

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
		/// Internal, so callers get instances only by wrapping an existing Java reference; the
		/// transfer value says whether that reference becomes the wrapper's own.
		/// </summary>
		internal NotificationPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
