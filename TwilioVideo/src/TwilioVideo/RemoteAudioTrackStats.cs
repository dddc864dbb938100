/*
 * Gives managed code read and write access to two integer fields, audio level and jitter, of a
 * Java remote audio track statistics object, on top of its RemoteTrackStats base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackStats']"
	[global::Android.Runtime.Register ("com/twilio/video/RemoteAudioTrackStats", DoNotGenerateAcw=true)]
	public class RemoteAudioTrackStats : global::TwilioVideo.RemoteTrackStats {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackStats']/field[@name='audioLevel']"
		[global::Android.Runtime.Register ("audioLevel")]
		public int AudioLevel {
			get {
				return _members.InstanceFields.GetInt32Value ("audioLevel.I", this);
			}
			set {
				// Writes straight into the Java object's field, so the change is visible to Java
				// code that holds the same object.
				_members.InstanceFields.SetValue ("audioLevel.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackStats']/field[@name='jitter']"
		[global::Android.Runtime.Register ("jitter")]
		public int Jitter {
			get {
				return _members.InstanceFields.GetInt32Value ("jitter.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("jitter.I", this, value);
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteAudioTrackStats", typeof (RemoteAudioTrackStats));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected RemoteAudioTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
