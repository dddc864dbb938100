/*
 * Wraps the Java enum com.twilio.video.LogLevel. It derives from Java.Lang.Enum, so each managed
 * value is a handle to a Java enum constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LogLevel']"
	/// <summary>
	/// How much the SDK logs, as Video.LogLevel reads and sets it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/LogLevel", DoNotGenerateAcw=true)]
	public sealed partial class LogLevel : global::Java.Lang.Enum {
		/// <summary>
		/// Lookups for com/twilio/video/LogLevel, shared by all of its values.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LogLevel", typeof (LogLevel));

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
		/// Wraps a Java LogLevel constant; transfer says whether the reference passes to this
		/// wrapper.
		/// </summary>
		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
