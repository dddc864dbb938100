/*
 * Managed peer of the abstract Java class com/twilio/chat/ProgressListener. It has no public
 * constructor and no callbacks, so the only way in is the protected constructor that wraps a Java
 * reference a subclass already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ProgressListener']"
	/// <summary>
	/// Progress of a media upload or download (Message.Options.WithMediaProgressListener,
	/// MessageMedia.Download).
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/ProgressListener", DoNotGenerateAcw=true)]
	public abstract partial class ProgressListener : global::Java.Lang.Object {
		/// <summary>
		/// Looked up by its JNI type name; class_ref, JniPeerMembers, ThresholdClass and
		/// ThresholdType all answer from this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ProgressListener", typeof (ProgressListener));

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
		/// Protected, so only subclasses can wrap a reference; the transfer value tells whether the
		/// reference passes to this object.
		/// </summary>
		protected ProgressListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
