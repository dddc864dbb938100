/*
 * Exposes a Java statistics report object to managed code as read-only properties: a
 * peer-connection id string and six lists of per-track and ICE statistics. Each getter calls the
 * Java getter of the same name virtually through the shared _members table and wraps the returned
 * local Java reference, taking ownership of it. Each property also has a static delegate, built on
 * first request, and an n_ method so Java can reach a managed subclass's override. That path
 * converts the managed result back into a new local Java reference.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;
using TwilioVideo;

namespace TwilioVideo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']"
	[global::Android.Runtime.Register ("com/twilio/video/StatsReport", DoNotGenerateAcw=true)]
	public class StatsReport : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table keyed by the Java class name. All seven getters resolve their method ids
		/// through it using the name-and-signature strings below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/StatsReport", typeof (StatsReport));

		/// <summary>
		/// Raw handle of the cached Java class reference, available to other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// The only constructor wraps an existing handle, so instances come from Java and reach
		/// managed code through this path.
		/// </summary>
		protected StatsReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for a managed override of the ICE candidate pair getter, built on the first
		/// request from Java.
		/// </summary>
		static global::System.Delegate cb_getIceCandidatePairStats;
#pragma warning disable 0169
		static global::System.Delegate GetGetIceCandidatePairStatsHandler ()
		{
			if (cb_getIceCandidatePairStats == null)
				cb_getIceCandidatePairStats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIceCandidatePairStats);
			return cb_getIceCandidatePairStats;
		}

		static IntPtr n_GetIceCandidatePairStats (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership and reads the virtual property,
			// so a subclass override supplies the list.
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the managed list into a new local Java List reference that Java receives as
			// the return value.
			return global::Android.Runtime.JavaList<global::TwilioVideo.IceCandidatePairStats>.ToLocalJniHandle (__this.IceCandidatePairStats);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getIceCandidatePairStats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IceCandidatePairStats> IceCandidatePairStats {
			[Register ("getIceCandidatePairStats", "()Ljava/util/List;", "GetGetIceCandidatePairStatsHandler")]
			get {
				const string __id = "getIceCandidatePairStats.()Ljava/util/List;";
				try {
					// Virtual dispatch: the getter on the object's actual Java class produces the
					// list.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned reference to the list wrapper, which
					// then owns it; do not delete it separately.
					return global::Android.Runtime.JavaList<global::TwilioVideo.IceCandidatePairStats>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for a managed override of the ICE candidate getter, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_getIceCandidateStats;
#pragma warning disable 0169
		static global::System.Delegate GetGetIceCandidateStatsHandler ()
		{
			if (cb_getIceCandidateStats == null)
				cb_getIceCandidateStats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIceCandidateStats);
			return cb_getIceCandidateStats;
		}

		static IntPtr n_GetIceCandidateStats (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as the pair-stats callback, but for the candidate list element type.
			return global::Android.Runtime.JavaList<global::TwilioVideo.IceCandidateStats>.ToLocalJniHandle (__this.IceCandidateStats);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getIceCandidateStats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IceCandidateStats> IceCandidateStats {
			[Register ("getIceCandidateStats", "()Ljava/util/List;", "GetGetIceCandidateStatsHandler")]
			get {
				const string __id = "getIceCandidateStats.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The element type argument decides how each Java item is wrapped when read;
					// it must match the Java list's contents.
					return global::Android.Runtime.JavaList<global::TwilioVideo.IceCandidateStats>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for a managed override of the local audio track getter, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_getLocalAudioTrackStats;
#pragma warning disable 0169
		static global::System.Delegate GetGetLocalAudioTrackStatsHandler ()
		{
			if (cb_getLocalAudioTrackStats == null)
				cb_getLocalAudioTrackStats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalAudioTrackStats);
			return cb_getLocalAudioTrackStats;
		}

		static IntPtr n_GetLocalAudioTrackStats (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's managed list to a local Java List reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::TwilioVideo.LocalAudioTrackStats>.ToLocalJniHandle (__this.LocalAudioTrackStats);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getLocalAudioTrackStats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.LocalAudioTrackStats> LocalAudioTrackStats {
			[Register ("getLocalAudioTrackStats", "()Ljava/util/List;", "GetGetLocalAudioTrackStatsHandler")]
			get {
				const string __id = "getLocalAudioTrackStats.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership of the local reference moves to the returned wrapper.
					return global::Android.Runtime.JavaList<global::TwilioVideo.LocalAudioTrackStats>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for a managed override of the local video track getter, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_getLocalVideoTrackStats;
#pragma warning disable 0169
		static global::System.Delegate GetGetLocalVideoTrackStatsHandler ()
		{
			if (cb_getLocalVideoTrackStats == null)
				cb_getLocalVideoTrackStats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalVideoTrackStats);
			return cb_getLocalVideoTrackStats;
		}

		static IntPtr n_GetLocalVideoTrackStats (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's managed list to a local Java List reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::TwilioVideo.LocalVideoTrackStats>.ToLocalJniHandle (__this.LocalVideoTrackStats);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getLocalVideoTrackStats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.LocalVideoTrackStats> LocalVideoTrackStats {
			[Register ("getLocalVideoTrackStats", "()Ljava/util/List;", "GetGetLocalVideoTrackStatsHandler")]
			get {
				const string __id = "getLocalVideoTrackStats.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership of the local reference moves to the returned wrapper.
					return global::Android.Runtime.JavaList<global::TwilioVideo.LocalVideoTrackStats>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for a managed override of the peer-connection id getter, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_getPeerConnectionId;
#pragma warning disable 0169
		static global::System.Delegate GetGetPeerConnectionIdHandler ()
		{
			if (cb_getPeerConnectionId == null)
				cb_getPeerConnectionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPeerConnectionId);
			return cb_getPeerConnectionId;
		}

		static IntPtr n_GetPeerConnectionId (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a new local Java string from the managed value, which Java receives as the
			// getter's result.
			return Android.Runtime.JNIEnv.NewString (__this.PeerConnectionId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getPeerConnectionId' and count(parameter)=0]"
		public virtual unsafe string? PeerConnectionId {
			[Register ("getPeerConnectionId", "()Ljava/lang/String;", "GetGetPeerConnectionIdHandler")]
			get {
				const string __id = "getPeerConnectionId.()Ljava/lang/String;";
				try {
					// The object call returns a Java string reference rather than a list, so it is
					// converted with GetString below.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string, and TransferLocalRef
					// frees the local reference once the copy is made.
					return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for a managed override of the remote audio track getter, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_getRemoteAudioTrackStats;
#pragma warning disable 0169
		static global::System.Delegate GetGetRemoteAudioTrackStatsHandler ()
		{
			if (cb_getRemoteAudioTrackStats == null)
				cb_getRemoteAudioTrackStats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteAudioTrackStats);
			return cb_getRemoteAudioTrackStats;
		}

		static IntPtr n_GetRemoteAudioTrackStats (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's managed list to a local Java List reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteAudioTrackStats>.ToLocalJniHandle (__this.RemoteAudioTrackStats);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getRemoteAudioTrackStats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.RemoteAudioTrackStats> RemoteAudioTrackStats {
			[Register ("getRemoteAudioTrackStats", "()Ljava/util/List;", "GetGetRemoteAudioTrackStatsHandler")]
			get {
				const string __id = "getRemoteAudioTrackStats.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership of the local reference moves to the returned wrapper.
					return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteAudioTrackStats>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for a managed override of the remote video track getter, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_getRemoteVideoTrackStats;
#pragma warning disable 0169
		static global::System.Delegate GetGetRemoteVideoTrackStatsHandler ()
		{
			if (cb_getRemoteVideoTrackStats == null)
				cb_getRemoteVideoTrackStats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteVideoTrackStats);
			return cb_getRemoteVideoTrackStats;
		}

		static IntPtr n_GetRemoteVideoTrackStats (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.StatsReport __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.StatsReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's managed list to a local Java List reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteVideoTrackStats>.ToLocalJniHandle (__this.RemoteVideoTrackStats);
		}
#pragma warning restore 0169, 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='StatsReport']/method[@name='getRemoteVideoTrackStats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.RemoteVideoTrackStats> RemoteVideoTrackStats {
			[Register ("getRemoteVideoTrackStats", "()Ljava/util/List;", "GetGetRemoteVideoTrackStatsHandler")]
			get {
				const string __id = "getRemoteVideoTrackStats.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership of the local reference moves to the returned wrapper, as with the
					// other list getters.
					return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteVideoTrackStats>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
