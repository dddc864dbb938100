/*
 * Binds the Java enum com.twilio.video.TrackSwitchOffMode as a sealed Java.Lang.Enum subclass, so
 * each managed object wraps one Java enum constant, and every member below reads the one static
 * _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='TrackSwitchOffMode']"
	/// <summary>
	/// When a room switches off remote video tracks to save bandwidth.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/TrackSwitchOffMode", DoNotGenerateAcw=true)]
	public sealed partial class TrackSwitchOffMode : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/TrackSwitchOffMode", typeof (TrackSwitchOffMode));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this type's JNI class
		/// handle and managed type, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TrackSwitchOffMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
