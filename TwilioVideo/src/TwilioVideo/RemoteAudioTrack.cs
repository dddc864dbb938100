/*
 * Wraps a Java remote audio track so managed code can read its playback flag and SID and turn
 * playback on or off; each member forwards to the Java method through the shared _members table.
 * Calls also run from Java to managed code: the static n_ methods are reached through the cached
 * delegates that the Register attributes name. They find the managed wrapper for the Java object
 * and call its property or method, so a managed override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrack']"
	[global::Android.Runtime.Register ("com/twilio/video/RemoteAudioTrack", DoNotGenerateAcw=true)]
	public class RemoteAudioTrack : global::TwilioVideo.AudioTrack {
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static Delegate cb_isPlaybackEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for isPlaybackEnabled on the first request and returns the cached
		/// one after that. The Register attribute on the getter names this method, so the runtime
		/// calls it when it binds an override.
		/// </summary>
		static Delegate GetIsPlaybackEnabledHandler ()
		{
			if (cb_isPlaybackEnabled == null)
				cb_isPlaybackEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPlaybackEnabled);
			return cb_isPlaybackEnabled;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsPlaybackEnabled {
			[global::Android.Runtime.Register ("isPlaybackEnabled", "()Z", "GetIsPlaybackEnabledHandler")]
			get {
				const string __id = "isPlaybackEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static bool n_IsPlaybackEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the handle belongs to the incoming JNI call, so the wrapper must not
			// release it.
			global::TwilioVideo.RemoteAudioTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaybackEnabled;
		}

		static Delegate cb_getSid;
#pragma warning disable 0169
		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSid);
			return cb_getSid;
		}

		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new Java string reference, and Java receives it as the return
			// value.
			return Android.Runtime.JNIEnv.NewString (__this.Sid);
		}
#pragma warning restore 0169

		public virtual unsafe string Sid {
			[global::Android.Runtime.Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				// TransferLocalRef lets GetString release the local reference to the returned Java
				// string once it has been copied into a .NET string.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_enablePlayback_Z;
#pragma warning disable 0169
		static Delegate GetEnablePlayback_ZHandler ()
		{
			if (cb_enablePlayback_Z == null)
				cb_enablePlayback_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnablePlayback_Z);
			return cb_enablePlayback_Z;
		}

		static void n_EnablePlayback_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::TwilioVideo.RemoteAudioTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnablePlayback (enable);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("enablePlayback", "(Z)V", "GetEnablePlayback_ZHandler")]
		public virtual unsafe void EnablePlayback (bool enable)
		{
			const string __id = "enablePlayback.(Z)V";
				// The single boolean argument lives in a stack buffer that is valid only for the
				// length of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enable);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// JNI lookup table for this Java class; members are found by keys that join a name and a
		/// signature, such as "enablePlayback.(Z)V".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteAudioTrack", typeof (RemoteAudioTrack));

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
		/// The runtime uses this to wrap an existing Java instance; transfer says whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected RemoteAudioTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
