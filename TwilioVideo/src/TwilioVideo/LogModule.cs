/*
 * Wraps the Java enum com.twilio.video.LogModule as a Java.Lang.Enum subclass, so each managed
 * value refers to a Java constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LogModule']"
	/// <summary>
	/// A part of the SDK whose log level Video.SetModuleLogLevel sets.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/LogModule", DoNotGenerateAcw=true)]
	public sealed partial class LogModule : global::Java.Lang.Enum {
		/// <summary>
		/// Lookups for com/twilio/video/LogModule, held once and shared by every value.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LogModule", typeof (LogModule));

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
		/// Wraps a Java LogModule constant; transfer says who owns the reference afterwards.
		/// </summary>
		internal LogModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
