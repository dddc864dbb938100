/*
 * Wraps the Java class com.twilio.video.RemoteVideoTrackPublication. Its read-only properties
 * forward each read to the Java getter of the same meaning. Each getter invokes its method
 * virtually by name and JNI signature through the static lookups. Boolean results come back
 * directly, strings are copied into .NET strings, and objects are wrapped with GetObject. The
 * wrapper holds no state beyond its handle, so every read reflects the Java object at the moment
 * it is made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']"
	/// <summary>
	/// A video track a remote participant published: its sid and name, whether it is enabled, and
	/// the RemoteVideoTrack once the local participant is subscribed to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/RemoteVideoTrackPublication", DoNotGenerateAcw=true)]
	public sealed partial class RemoteVideoTrackPublication : global::Java.Lang.Object, global::TwilioVideo.IVideoTrackPublication {
		/// <summary>
		/// Lookups for com/twilio/video/RemoteVideoTrackPublication, through which every getter
		/// below makes its call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteVideoTrackPublication", typeof (RemoteVideoTrackPublication));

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
		/// Wraps a publication object that Java already created; transfer decides whether this
		/// wrapper owns the reference.
		/// </summary>
		internal RemoteVideoTrackPublication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls isTrackEnabled, signature ()Z, on every read; the JNI boolean comes back as a
		/// bool.
		/// </summary>
		public unsafe bool IsTrackEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']/method[@name='isTrackEnabled' and count(parameter)=0]"
			[Register ("isTrackEnabled", "()Z", "")]
			get {
				const string __id = "isTrackEnabled.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Calls isTrackSubscribed on every read, so a value read earlier can differ from what Java
		/// holds now.
		/// </summary>
		public unsafe bool IsTrackSubscribed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']/method[@name='isTrackSubscribed' and count(parameter)=0]"
			[Register ("isTrackSubscribed", "()Z", "")]
			get {
				const string __id = "isTrackSubscribed.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Calls getRemoteVideoTrack and wraps the result as RemoteVideoTrack, taking over the
		/// returned local reference.
		/// </summary>
		public unsafe global::TwilioVideo.RemoteVideoTrack RemoteVideoTrack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']/method[@name='getRemoteVideoTrack' and count(parameter)=0]"
			[Register ("getRemoteVideoTrack", "()Lcom/twilio/video/RemoteVideoTrack;", "")]
			get {
				const string __id = "getRemoteVideoTrack.()Lcom/twilio/video/RemoteVideoTrack;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNIEnv.GetString copies the Java string into a .NET string and, given TransferLocalRef,
		/// frees the local reference.
		/// </summary>
		public unsafe string TrackName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']/method[@name='getTrackName' and count(parameter)=0]"
			[Register ("getTrackName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTrackName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads getTrackSid the same way as TrackName, with a new Java call on every access.
		/// </summary>
		public unsafe string TrackSid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']/method[@name='getTrackSid' and count(parameter)=0]"
			[Register ("getTrackSid", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTrackSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls getVideoTrack and wraps the result under the base type VideoTrack, taking over the
		/// local reference.
		/// </summary>
		public unsafe global::TwilioVideo.VideoTrack VideoTrack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteVideoTrackPublication']/method[@name='getVideoTrack' and count(parameter)=0]"
			[Register ("getVideoTrack", "()Lcom/twilio/video/VideoTrack;", "")]
			get {
				const string __id = "getVideoTrack.()Lcom/twilio/video/VideoTrack;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
