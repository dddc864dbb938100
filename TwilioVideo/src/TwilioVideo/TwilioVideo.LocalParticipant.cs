/*
 * Exposes the Java LocalParticipant class to managed code. Each property and method looks up its
 * Java member in the shared _members table by a name-and-signature key, passes objects as JNI
 * handles with null sent as zero, and wraps the returned reference as a managed object, list or
 * string. For every member, a static handler getter lazily builds a delegate to an n_ method,
 * through which Java calls on a managed subclass's peer reach the managed override.
 * IListenerInvoker calls a Java Listener object from managed code, while IListenerImplementor is a
 * Java-visible listener that turns each callback into an EventHandler call with one of the
 * EventArgs types.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalParticipant", DoNotGenerateAcw=true)]
	public partial class LocalParticipant : global::Java.Lang.Object, global::TwilioVideo.IParticipant {
#pragma warning disable 0169
		/// <summary>
		/// Static delegate caches, one per Java member. Each is filled on first use by its matching
		/// Get...Handler method and then reused for the rest of the process; a null field only
		/// means that member's handler has not been asked for yet.
		/// </summary>
		static Delegate cb_getAudioTracks;
		static Delegate cb_getDataTracks;
		static Delegate cb_getIdentity;
		static Delegate cb_getLocalAudioTracks;
		static Delegate cb_getLocalDataTracks;
		static Delegate cb_getLocalVideoTracks;
		static Delegate cb_getNetworkQualityLevel;
		static Delegate cb_getSid;
		static Delegate cb_getSignalingRegion;
		static Delegate cb_getVideoTracks;
		static Delegate cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_;
		static Delegate cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_;
		static Delegate cb_publishTrack_Lcom_twilio_video_LocalDataTrack_;
		static Delegate cb_publishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_;
		static Delegate cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_;
		static Delegate cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_;
		static Delegate cb_setEncodingParameters_Lcom_twilio_video_EncodingParameters_;
		static Delegate cb_setListener_Lcom_twilio_video_LocalParticipant_Listener_;
		static Delegate cb_unpublishTrack_Lcom_twilio_video_LocalAudioTrack_;
		static Delegate cb_unpublishTrack_Lcom_twilio_video_LocalDataTrack_;
		static Delegate cb_unpublishTrack_Lcom_twilio_video_LocalVideoTrack_;
#pragma warning restore 0169
		/// <summary>
		/// Holds the JNI class reference for the Java LocalParticipant class and caches the method
		/// IDs that the __id keys below resolve to. It is static, so all instances share one lookup
		/// per member signature. Its managed peer type is LocalParticipant itself, which the invoke
		/// helpers compare against the runtime type of each instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalParticipant", typeof (global::TwilioVideo.LocalParticipant));
		/// <summary>
		/// Raw JNI handle of the Java class held by _members, the same value ThresholdClass
		/// reports.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's member table, so calls made on
		/// this instance resolve against the LocalParticipant Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java LocalParticipant class handle as this peer's type boundary, matching
		/// ThresholdType on the managed side.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed peer type registered in _members, which is LocalParticipant, pairing
		/// with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so managed code cannot construct a participant directly; it only wraps an
		/// existing Java object. The transfer value decides whether this wrapper takes over
		/// javaReference and deletes it later, or leaves it to the caller.
		/// </summary>
		protected LocalParticipant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns the delegate that the Register attribute on AudioTracks names as its connector.
		/// The runtime asks for it when a managed subclass overrides the property and binds that
		/// subclass's Java getter to n_GetAudioTracks. The Func takes a JNIEnv pointer and an
		/// object handle and returns an object handle.
		/// </summary>
		static Delegate GetGetAudioTracksHandler ()
		{
			// Built once. JNINativeWrapper.CreateDelegate wraps n_GetAudioTracks so that a managed
			// exception thrown inside it is handled by the Android runtime's exception marshaling
			// instead of unwinding through JNI frames.
			if (cb_getAudioTracks == null)
				cb_getAudioTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAudioTracks);
			return cb_getAudioTracks;
		}

		/// <summary>
		/// Entry point when Java calls getAudioTracks on a managed subclass's peer. It finds the
		/// managed object for native__this and reads the virtual AudioTracks, so the subclass's
		/// override supplies the list.
		/// </summary>
		static IntPtr n_GetAudioTracks (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the JNI call frame; the wrapper
			// found or created here must not delete it.
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a Java list and returned as a local reference, which
			// JNI frees once the native call returns to Java.
			return global::Android.Runtime.JavaList<global::TwilioVideo.IAudioTrackPublication>.ToLocalJniHandle (__this.AudioTracks);
		}

		/// <summary>
		/// Nothing is cached on the managed side; every read calls the Java getter again and wraps
		/// whatever list it returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IAudioTrackPublication> AudioTracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getAudioTracks' and count(parameter)=0]"
			[Register ("getAudioTracks", "()Ljava/util/List;", "GetGetAudioTracksHandler")]
			get {
				// Lookup key for _members: the Java method name, a dot, then its JNI signature.
				// Here ()Ljava/util/List; means no parameters and a java.util.List result. The key
				// must match the Java declaration exactly, or the method lookup fails when the
				// getter runs.
				const string __id = "getAudioTracks.()Ljava/util/List;";
				
				// Resolves the method ID on first use and invokes it on this object with no
				// arguments (null). The call is virtual when this object's type is exactly
				// LocalParticipant. For a managed subclass it is made non-virtually against this
				// class, so an override that reads the base property reaches the Java code instead
				// of looping back through n_GetAudioTracks.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference returned by the call to the list
				// wrapper, which becomes responsible for deleting it. A zero handle from Java
				// yields a null list.
				return global::Android.Runtime.JavaList<global::TwilioVideo.IAudioTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for DataTracks, built and cached the same way as the AudioTracks handler, with
		/// its own cb_getDataTracks field.
		/// </summary>
		static Delegate GetGetDataTracksHandler ()
		{
			if (cb_getDataTracks == null)
				cb_getDataTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataTracks);
			return cb_getDataTracks;
		}

		/// <summary>
		/// Java-to-managed entry for getDataTracks on a subclass peer; the managed override's list
		/// goes back as a Java list local reference.
		/// </summary>
		static IntPtr n_GetDataTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::TwilioVideo.IDataTrackPublication>.ToLocalJniHandle (__this.DataTracks);
		}

		/// <summary>
		/// Same pattern as AudioTracks, returning the participant's data track publications as
		/// IDataTrackPublication items through getDataTracks.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IDataTrackPublication> DataTracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getDataTracks' and count(parameter)=0]"
			[Register ("getDataTracks", "()Ljava/util/List;", "GetGetDataTracksHandler")]
			get {
				const string __id = "getDataTracks.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned list with IDataTrackPublication as its element type, handing
				// the local reference to the wrapper as in AudioTracks.
				return global::Android.Runtime.JavaList<global::TwilioVideo.IDataTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for Identity; its Func has the same handle-in, handle-out shape, since a Java
		/// string is also an object reference.
		/// </summary>
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}

		/// <summary>
		/// Java-to-managed entry for getIdentity, reading the virtual Identity of the managed
		/// object.
		/// </summary>
		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the override's value and returns it as a local
			// reference; a null Identity becomes a Java null.
			return global::Android.Runtime.JNIEnv.NewString (__this.Identity);
		}

		public virtual unsafe string Identity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getIdentity' and count(parameter)=0]"
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler")]
			get {
				const string __id = "getIdentity.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString builds a managed string from the Java one and, because of
				// TransferLocalRef, deletes the local reference afterwards. A null Java result
				// gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for LocalAudioTracks, cached in cb_getLocalAudioTracks.
		/// </summary>
		static Delegate GetGetLocalAudioTracksHandler ()
		{
			if (cb_getLocalAudioTracks == null)
				cb_getLocalAudioTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalAudioTracks);
			return cb_getLocalAudioTracks;
		}

		/// <summary>
		/// Java-to-managed entry for getLocalAudioTracks, converting the override's list of
		/// concrete publications to a Java list.
		/// </summary>
		static IntPtr n_GetLocalAudioTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::TwilioVideo.LocalAudioTrackPublication>.ToLocalJniHandle (__this.LocalAudioTracks);
		}

		/// <summary>
		/// Unlike AudioTracks, which is typed by the IAudioTrackPublication interface, this list is
		/// typed by the concrete LocalAudioTrackPublication class and comes from the Java
		/// getLocalAudioTracks method.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.LocalAudioTrackPublication> LocalAudioTracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getLocalAudioTracks' and count(parameter)=0]"
			[Register ("getLocalAudioTracks", "()Ljava/util/List;", "GetGetLocalAudioTracksHandler")]
			get {
				const string __id = "getLocalAudioTracks.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::TwilioVideo.LocalAudioTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for LocalDataTracks, cached in cb_getLocalDataTracks.
		/// </summary>
		static Delegate GetGetLocalDataTracksHandler ()
		{
			if (cb_getLocalDataTracks == null)
				cb_getLocalDataTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalDataTracks);
			return cb_getLocalDataTracks;
		}

		/// <summary>
		/// Java-to-managed entry for getLocalDataTracks.
		/// </summary>
		static IntPtr n_GetLocalDataTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::TwilioVideo.LocalDataTrackPublication>.ToLocalJniHandle (__this.LocalDataTracks);
		}

		/// <summary>
		/// Concrete LocalDataTrackPublication counterpart of DataTracks, read through
		/// getLocalDataTracks on every access.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.LocalDataTrackPublication> LocalDataTracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getLocalDataTracks' and count(parameter)=0]"
			[Register ("getLocalDataTracks", "()Ljava/util/List;", "GetGetLocalDataTracksHandler")]
			get {
				const string __id = "getLocalDataTracks.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::TwilioVideo.LocalDataTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for LocalVideoTracks, cached in cb_getLocalVideoTracks.
		/// </summary>
		static Delegate GetGetLocalVideoTracksHandler ()
		{
			if (cb_getLocalVideoTracks == null)
				cb_getLocalVideoTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalVideoTracks);
			return cb_getLocalVideoTracks;
		}

		/// <summary>
		/// Java-to-managed entry for getLocalVideoTracks.
		/// </summary>
		static IntPtr n_GetLocalVideoTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::TwilioVideo.LocalVideoTrackPublication>.ToLocalJniHandle (__this.LocalVideoTracks);
		}

		/// <summary>
		/// Concrete LocalVideoTrackPublication counterpart of VideoTracks, read through
		/// getLocalVideoTracks on every access.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.LocalVideoTrackPublication> LocalVideoTracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getLocalVideoTracks' and count(parameter)=0]"
			[Register ("getLocalVideoTracks", "()Ljava/util/List;", "GetGetLocalVideoTracksHandler")]
			get {
				const string __id = "getLocalVideoTracks.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::TwilioVideo.LocalVideoTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for NetworkQualityLevel; the level travels as an object handle, so the Func
		/// shape matches the list getters.
		/// </summary>
		static Delegate GetGetNetworkQualityLevelHandler ()
		{
			if (cb_getNetworkQualityLevel == null)
				cb_getNetworkQualityLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNetworkQualityLevel);
			return cb_getNetworkQualityLevel;
		}

		/// <summary>
		/// Java-to-managed entry for getNetworkQualityLevel on a subclass peer.
		/// </summary>
		static IntPtr n_GetNetworkQualityLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NetworkQualityLevel is a Java object, not a primitive, so the override's value goes
			// back to Java as a new local reference to its peer, or as zero when it is null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NetworkQualityLevel);
		}

		public virtual unsafe global::TwilioVideo.NetworkQualityLevel NetworkQualityLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getNetworkQualityLevel' and count(parameter)=0]"
			[Register ("getNetworkQualityLevel", "()Lcom/twilio/video/NetworkQualityLevel;", "GetGetNetworkQualityLevelHandler")]
			get {
				const string __id = "getNetworkQualityLevel.()Lcom/twilio/video/NetworkQualityLevel;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as NetworkQualityLevel and takes ownership of the
				// local reference; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for Sid, cached in cb_getSid.
		/// </summary>
		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSid);
			return cb_getSid;
		}

		/// <summary>
		/// Java-to-managed entry for getSid.
		/// </summary>
		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's Sid becomes a new Java string local reference, or a Java null if it
			// is null.
			return global::Android.Runtime.JNIEnv.NewString (__this.Sid);
		}

		/// <summary>
		/// Same string round trip as Identity, through getSid.
		/// </summary>
		public virtual unsafe string Sid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getSid' and count(parameter)=0]"
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for SignalingRegion, cached in cb_getSignalingRegion.
		/// </summary>
		static Delegate GetGetSignalingRegionHandler ()
		{
			if (cb_getSignalingRegion == null)
				cb_getSignalingRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignalingRegion);
			return cb_getSignalingRegion;
		}

		/// <summary>
		/// Java-to-managed entry for getSignalingRegion.
		/// </summary>
		static IntPtr n_GetSignalingRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.SignalingRegion);
		}

		/// <summary>
		/// Same string round trip as Identity, through getSignalingRegion.
		/// </summary>
		public virtual unsafe string SignalingRegion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getSignalingRegion' and count(parameter)=0]"
			[Register ("getSignalingRegion", "()Ljava/lang/String;", "GetGetSignalingRegionHandler")]
			get {
				const string __id = "getSignalingRegion.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for VideoTracks, cached in cb_getVideoTracks.
		/// </summary>
		static Delegate GetGetVideoTracksHandler ()
		{
			if (cb_getVideoTracks == null)
				cb_getVideoTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoTracks);
			return cb_getVideoTracks;
		}

		/// <summary>
		/// Java-to-managed entry for getVideoTracks.
		/// </summary>
		static IntPtr n_GetVideoTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::TwilioVideo.IVideoTrackPublication>.ToLocalJniHandle (__this.VideoTracks);
		}

		/// <summary>
		/// Interface-typed video publication list, parallel to AudioTracks and DataTracks, read
		/// through getVideoTracks.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IVideoTrackPublication> VideoTracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='getVideoTracks' and count(parameter)=0]"
			[Register ("getVideoTracks", "()Ljava/util/List;", "GetGetVideoTracksHandler")]
			get {
				const string __id = "getVideoTracks.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::TwilioVideo.IVideoTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The six PublishTrack overloads all map to Java methods named publishTrack. The connector
		/// name carries the parameter types (LocalAudioTrack here), so each overload gets its own
		/// delegate and cache field. The Func returns bool because the Java method returns a
		/// boolean (Z).
		/// </summary>
		static Delegate GetPublishTrack_Lcom_twilio_video_LocalAudioTrack_Handler ()
		{
			if (cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_ == null)
				cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_PublishTrack_Lcom_twilio_video_LocalAudioTrack_);
			return cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides this overload. Both handles are
		/// wrapped without taking ownership, and the virtual managed PublishTrack decides the
		/// result that goes back to Java.
		/// </summary>
		static bool n_PublishTrack_Lcom_twilio_video_LocalAudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localAudioTrack)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_localAudioTrack wraps to null, so an override receives null whenever
			// Java passes null.
			global::TwilioVideo.LocalAudioTrack localAudioTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (native_localAudioTrack, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PublishTrack (localAudioTrack);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='publishTrack' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalAudioTrack']]"
		[Register ("publishTrack", "(Lcom/twilio/video/LocalAudioTrack;)Z", "GetPublishTrack_Lcom_twilio_video_LocalAudioTrack_Handler")]
		public virtual unsafe bool PublishTrack (global::TwilioVideo.LocalAudioTrack localAudioTrack)
		{
			// The signature (Lcom/twilio/video/LocalAudioTrack;)Z means one LocalAudioTrack
			// parameter and a boolean result. It is what tells this overload apart from the data
			// and video ones that share the Java name publishTrack.
			const string __id = "publishTrack.(Lcom/twilio/video/LocalAudioTrack;)Z";
			
			// The arguments live in a stack buffer sized to the parameter count (one here). This
			// avoids a heap allocation and is why the method is marked unsafe.
			var __args = stackalloc JniArgumentValue [1];
			// A null track is sent as IntPtr.Zero, which Java sees as null. Otherwise the handle
			// of the track's Java peer is passed, and ownership stays with the track.
			__args [0] = new JniArgumentValue ((localAudioTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localAudioTrack).Handle);
			// The boolean result of the Java method is returned unchanged; the call is virtual or
			// non-virtual as described for AudioTracks.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the audio overload with options; its Func has one more IntPtr for the
		/// options handle.
		/// </summary>
		static Delegate GetPublishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_Handler ()
		{
			if (cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ == null)
				cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_PublishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_);
			return cb_publishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_;
		}

		/// <summary>
		/// Two-argument variant of the audio n_ handler. The options handle is wrapped the same way
		/// and may likewise arrive as null.
		/// </summary>
		static bool n_PublishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localAudioTrack, IntPtr native_localTrackPublicationOptions)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalAudioTrack localAudioTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (native_localAudioTrack, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalTrackPublicationOptions localTrackPublicationOptions = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalTrackPublicationOptions> (native_localTrackPublicationOptions, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PublishTrack (localAudioTrack, localTrackPublicationOptions);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='publishTrack' and count(parameter)=2 and parameter[1][@type='com.twilio.video.LocalAudioTrack'] and parameter[2][@type='com.twilio.video.LocalTrackPublicationOptions']]"
		[Register ("publishTrack", "(Lcom/twilio/video/LocalAudioTrack;Lcom/twilio/video/LocalTrackPublicationOptions;)Z", "GetPublishTrack_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_LocalTrackPublicationOptions_Handler")]
		public virtual unsafe bool PublishTrack (global::TwilioVideo.LocalAudioTrack localAudioTrack, global::TwilioVideo.LocalTrackPublicationOptions localTrackPublicationOptions)
		{
			// Two parameters in the signature, a LocalAudioTrack and then
			// LocalTrackPublicationOptions; __args below must be filled in this same order.
			const string __id = "publishTrack.(Lcom/twilio/video/LocalAudioTrack;Lcom/twilio/video/LocalTrackPublicationOptions;)Z";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((localAudioTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localAudioTrack).Handle);
			// Slot 1 carries the options. A null value sends a Java null rather than dropping the
			// argument, so the two-parameter Java overload is still the one called.
			__args [1] = new JniArgumentValue ((localTrackPublicationOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localTrackPublicationOptions).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the data track overload, separate from the audio one because the JNI
		/// signature differs.
		/// </summary>
		static Delegate GetPublishTrack_Lcom_twilio_video_LocalDataTrack_Handler ()
		{
			if (cb_publishTrack_Lcom_twilio_video_LocalDataTrack_ == null)
				cb_publishTrack_Lcom_twilio_video_LocalDataTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_PublishTrack_Lcom_twilio_video_LocalDataTrack_);
			return cb_publishTrack_Lcom_twilio_video_LocalDataTrack_;
		}

		/// <summary>
		/// Data track n_ handler; it works like the audio one but wraps a LocalDataTrack.
		/// </summary>
		static bool n_PublishTrack_Lcom_twilio_video_LocalDataTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localDataTrack)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalDataTrack localDataTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalDataTrack> (native_localDataTrack, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PublishTrack (localDataTrack);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='publishTrack' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalDataTrack']]"
		[Register ("publishTrack", "(Lcom/twilio/video/LocalDataTrack;)Z", "GetPublishTrack_Lcom_twilio_video_LocalDataTrack_Handler")]
		public virtual unsafe bool PublishTrack (global::TwilioVideo.LocalDataTrack localDataTrack)
		{
			// Java overload keyed by (Lcom/twilio/video/LocalDataTrack;)Z; otherwise it is
			// identical to the audio form.
			const string __id = "publishTrack.(Lcom/twilio/video/LocalDataTrack;)Z";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((localDataTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localDataTrack).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the data track overload with options.
		/// </summary>
		static Delegate GetPublishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_Handler ()
		{
			if (cb_publishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ == null)
				cb_publishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_PublishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_);
			return cb_publishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_;
		}

		/// <summary>
		/// Wraps the data track and the options, either possibly null, and calls the managed
		/// two-argument override.
		/// </summary>
		static bool n_PublishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localDataTrack, IntPtr native_localTrackPublicationOptions)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalDataTrack localDataTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalDataTrack> (native_localDataTrack, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalTrackPublicationOptions localTrackPublicationOptions = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalTrackPublicationOptions> (native_localTrackPublicationOptions, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PublishTrack (localDataTrack, localTrackPublicationOptions);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='publishTrack' and count(parameter)=2 and parameter[1][@type='com.twilio.video.LocalDataTrack'] and parameter[2][@type='com.twilio.video.LocalTrackPublicationOptions']]"
		[Register ("publishTrack", "(Lcom/twilio/video/LocalDataTrack;Lcom/twilio/video/LocalTrackPublicationOptions;)Z", "GetPublishTrack_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_LocalTrackPublicationOptions_Handler")]
		public virtual unsafe bool PublishTrack (global::TwilioVideo.LocalDataTrack localDataTrack, global::TwilioVideo.LocalTrackPublicationOptions localTrackPublicationOptions)
		{
			// Data track plus options, with the arguments in slots 0 and 1 in signature order.
			const string __id = "publishTrack.(Lcom/twilio/video/LocalDataTrack;Lcom/twilio/video/LocalTrackPublicationOptions;)Z";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((localDataTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localDataTrack).Handle);
			__args [1] = new JniArgumentValue ((localTrackPublicationOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localTrackPublicationOptions).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the video track overload.
		/// </summary>
		static Delegate GetPublishTrack_Lcom_twilio_video_LocalVideoTrack_Handler ()
		{
			if (cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_ == null)
				cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_PublishTrack_Lcom_twilio_video_LocalVideoTrack_);
			return cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_;
		}

		/// <summary>
		/// Video track n_ handler, wrapping a LocalVideoTrack for the managed override.
		/// </summary>
		static bool n_PublishTrack_Lcom_twilio_video_LocalVideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localVideoTrack)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalVideoTrack localVideoTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (native_localVideoTrack, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PublishTrack (localVideoTrack);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='publishTrack' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalVideoTrack']]"
		[Register ("publishTrack", "(Lcom/twilio/video/LocalVideoTrack;)Z", "GetPublishTrack_Lcom_twilio_video_LocalVideoTrack_Handler")]
		public virtual unsafe bool PublishTrack (global::TwilioVideo.LocalVideoTrack localVideoTrack)
		{
			// Java overload keyed by (Lcom/twilio/video/LocalVideoTrack;)Z.
			const string __id = "publishTrack.(Lcom/twilio/video/LocalVideoTrack;)Z";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((localVideoTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localVideoTrack).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the video track overload with options.
		/// </summary>
		static Delegate GetPublishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_Handler ()
		{
			if (cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ == null)
				cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_PublishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_);
			return cb_publishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_;
		}

		/// <summary>
		/// Wraps the video track and the options and calls the managed two-argument override.
		/// </summary>
		static bool n_PublishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localVideoTrack, IntPtr native_localTrackPublicationOptions)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalVideoTrack localVideoTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (native_localVideoTrack, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalTrackPublicationOptions localTrackPublicationOptions = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalTrackPublicationOptions> (native_localTrackPublicationOptions, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PublishTrack (localVideoTrack, localTrackPublicationOptions);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='publishTrack' and count(parameter)=2 and parameter[1][@type='com.twilio.video.LocalVideoTrack'] and parameter[2][@type='com.twilio.video.LocalTrackPublicationOptions']]"
		[Register ("publishTrack", "(Lcom/twilio/video/LocalVideoTrack;Lcom/twilio/video/LocalTrackPublicationOptions;)Z", "GetPublishTrack_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_LocalTrackPublicationOptions_Handler")]
		public virtual unsafe bool PublishTrack (global::TwilioVideo.LocalVideoTrack localVideoTrack, global::TwilioVideo.LocalTrackPublicationOptions localTrackPublicationOptions)
		{
			// Video track plus options; the result is the Java boolean, returned as is.
			const string __id = "publishTrack.(Lcom/twilio/video/LocalVideoTrack;Lcom/twilio/video/LocalTrackPublicationOptions;)Z";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((localVideoTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localVideoTrack).Handle);
			__args [1] = new JniArgumentValue ((localTrackPublicationOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localTrackPublicationOptions).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Uses Action rather than Func because setEncodingParameters returns void (V), so there is
		/// no result to send back to Java.
		/// </summary>
		static Delegate GetSetEncodingParameters_Lcom_twilio_video_EncodingParameters_Handler ()
		{
			if (cb_setEncodingParameters_Lcom_twilio_video_EncodingParameters_ == null)
				cb_setEncodingParameters_Lcom_twilio_video_EncodingParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEncodingParameters_Lcom_twilio_video_EncodingParameters_);
			return cb_setEncodingParameters_Lcom_twilio_video_EncodingParameters_;
		}

		/// <summary>
		/// Wraps the encoding parameters without ownership and forwards them to the virtual
		/// SetEncodingParameters, so a managed override runs.
		/// </summary>
		static void n_SetEncodingParameters_Lcom_twilio_video_EncodingParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encodingParameters)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.EncodingParameters encodingParameters = global::Java.Lang.Object.GetObject<global::TwilioVideo.EncodingParameters> (native_encodingParameters, JniHandleOwnership.DoNotTransfer);
			__this.SetEncodingParameters (encodingParameters);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='setEncodingParameters' and count(parameter)=1 and parameter[1][@type='com.twilio.video.EncodingParameters']]"
		[Register ("setEncodingParameters", "(Lcom/twilio/video/EncodingParameters;)V", "GetSetEncodingParameters_Lcom_twilio_video_EncodingParameters_Handler")]
		public virtual unsafe void SetEncodingParameters (global::TwilioVideo.EncodingParameters encodingParameters)
		{
			const string __id = "setEncodingParameters.(Lcom/twilio/video/EncodingParameters;)V";
			
			var __args = stackalloc JniArgumentValue [1];
			// Null parameters are sent as a Java null; the method does not check for null on the
			// managed side.
			__args [0] = new JniArgumentValue ((encodingParameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encodingParameters).Handle);
			// Void invoke: nothing comes back, so there is no local reference to take over.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setListener; its Action shape matches SetEncodingParameters.
		/// </summary>
		static Delegate GetSetListener_Lcom_twilio_video_LocalParticipant_Listener_Handler ()
		{
			if (cb_setListener_Lcom_twilio_video_LocalParticipant_Listener_ == null)
				cb_setListener_Lcom_twilio_video_LocalParticipant_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_twilio_video_LocalParticipant_Listener_);
			return cb_setListener_Lcom_twilio_video_LocalParticipant_Listener_;
		}

		/// <summary>
		/// Java-to-managed entry for setListener on a managed subclass's peer.
		/// </summary>
		static void n_SetListener_Lcom_twilio_video_LocalParticipant_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener arrives typed as an interface. When its Java object has no managed peer
			// yet, the runtime wraps it in IListenerInvoker, the invoker type named on the
			// IListener Register attribute.
			global::TwilioVideo.LocalParticipant.IListener listener = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalParticipant.Listener']]"
		[Register ("setListener", "(Lcom/twilio/video/LocalParticipant$Listener;)V", "GetSetListener_Lcom_twilio_video_LocalParticipant_Listener_Handler")]
		public virtual unsafe void SetListener (global::TwilioVideo.LocalParticipant.IListener listener)
		{
			const string __id = "setListener.(Lcom/twilio/video/LocalParticipant$Listener;)V";
			
			var __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object followed by ?. sends IntPtr.Zero for a null listener,
			// the same result the other methods get with an explicit null test. A listener object
			// that is not a Java.Lang.Object makes the cast throw InvalidCastException.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) listener)?.Handle ?? IntPtr.Zero);
			// Passing a zero handle forwards a null listener to the Java setListener.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for unpublishing an audio track, a Func returning bool like the publish
		/// connectors.
		/// </summary>
		static Delegate GetUnpublishTrack_Lcom_twilio_video_LocalAudioTrack_Handler ()
		{
			if (cb_unpublishTrack_Lcom_twilio_video_LocalAudioTrack_ == null)
				cb_unpublishTrack_Lcom_twilio_video_LocalAudioTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UnpublishTrack_Lcom_twilio_video_LocalAudioTrack_);
			return cb_unpublishTrack_Lcom_twilio_video_LocalAudioTrack_;
		}

		/// <summary>
		/// The unpublish handlers mirror the publish ones: one per track kind, each wrapping the
		/// track and returning the override's boolean to Java.
		/// </summary>
		static bool n_UnpublishTrack_Lcom_twilio_video_LocalAudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localAudioTrack)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalAudioTrack localAudioTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (native_localAudioTrack, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UnpublishTrack (localAudioTrack);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='unpublishTrack' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalAudioTrack']]"
		[Register ("unpublishTrack", "(Lcom/twilio/video/LocalAudioTrack;)Z", "GetUnpublishTrack_Lcom_twilio_video_LocalAudioTrack_Handler")]
		public virtual unsafe bool UnpublishTrack (global::TwilioVideo.LocalAudioTrack localAudioTrack)
		{
			// Signature (Lcom/twilio/video/LocalAudioTrack;)Z. The boolean result of the Java
			// unpublishTrack is returned unchanged, and a null track goes across as zero.
			const string __id = "unpublishTrack.(Lcom/twilio/video/LocalAudioTrack;)Z";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((localAudioTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localAudioTrack).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for unpublishing a data track.
		/// </summary>
		static Delegate GetUnpublishTrack_Lcom_twilio_video_LocalDataTrack_Handler ()
		{
			if (cb_unpublishTrack_Lcom_twilio_video_LocalDataTrack_ == null)
				cb_unpublishTrack_Lcom_twilio_video_LocalDataTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UnpublishTrack_Lcom_twilio_video_LocalDataTrack_);
			return cb_unpublishTrack_Lcom_twilio_video_LocalDataTrack_;
		}

		/// <summary>
		/// Wraps the data track and returns the managed override's result to Java.
		/// </summary>
		static bool n_UnpublishTrack_Lcom_twilio_video_LocalDataTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localDataTrack)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalDataTrack localDataTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalDataTrack> (native_localDataTrack, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UnpublishTrack (localDataTrack);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='unpublishTrack' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalDataTrack']]"
		[Register ("unpublishTrack", "(Lcom/twilio/video/LocalDataTrack;)Z", "GetUnpublishTrack_Lcom_twilio_video_LocalDataTrack_Handler")]
		public virtual unsafe bool UnpublishTrack (global::TwilioVideo.LocalDataTrack localDataTrack)
		{
			// Data track form of unpublishTrack, with the same marshaling as the audio form.
			const string __id = "unpublishTrack.(Lcom/twilio/video/LocalDataTrack;)Z";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((localDataTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localDataTrack).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for unpublishing a video track.
		/// </summary>
		static Delegate GetUnpublishTrack_Lcom_twilio_video_LocalVideoTrack_Handler ()
		{
			if (cb_unpublishTrack_Lcom_twilio_video_LocalVideoTrack_ == null)
				cb_unpublishTrack_Lcom_twilio_video_LocalVideoTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UnpublishTrack_Lcom_twilio_video_LocalVideoTrack_);
			return cb_unpublishTrack_Lcom_twilio_video_LocalVideoTrack_;
		}

		/// <summary>
		/// Wraps the video track and returns the managed override's result to Java.
		/// </summary>
		static bool n_UnpublishTrack_Lcom_twilio_video_LocalVideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localVideoTrack)
		{
			global::TwilioVideo.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.LocalVideoTrack localVideoTrack = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (native_localVideoTrack, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UnpublishTrack (localVideoTrack);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalParticipant']/method[@name='unpublishTrack' and count(parameter)=1 and parameter[1][@type='com.twilio.video.LocalVideoTrack']]"
		[Register ("unpublishTrack", "(Lcom/twilio/video/LocalVideoTrack;)Z", "GetUnpublishTrack_Lcom_twilio_video_LocalVideoTrack_Handler")]
		public virtual unsafe bool UnpublishTrack (global::TwilioVideo.LocalVideoTrack localVideoTrack)
		{
			// Video track form of unpublishTrack, with the same marshaling as the audio form.
			const string __id = "unpublishTrack.(Lcom/twilio/video/LocalVideoTrack;)Z";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((localVideoTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localVideoTrack).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}
		
		/// <summary>
		/// Builds an IListenerImplementor whose sender is this participant, so every EventHandler
		/// it raises reports this LocalParticipant as the sender.
		/// </summary>
		IListenerImplementor __CreateIListenerImplementor ()
		{
			return new IListenerImplementor (this);
		}
		
		
		/// <summary>
		/// Managed proxy for a Java object that implements LocalParticipant$Listener: each
		/// IListener method call is forwarded to that Java object through JNI. It also holds the
		/// static n_ handlers that IListener's Register attributes point to, which are used when
		/// Java calls a managed IListener implementation.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/LocalParticipant$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
		
			/// <summary>
			/// Member table keyed to the Listener interface type. Here it only supplies
			/// java_class_ref and the JniPeerMembers override; the callbacks below look up their
			/// methods on the object's concrete class instead.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalParticipant$Listener", typeof (IListenerInvoker));
		
			/// <summary>
			/// JNI handle of the Listener interface itself, which Validate uses to check that a
			/// handle implements it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the instance field class_ref, the concrete Java class of the wrapped object.
			/// Inside this nested class, that field hides the outer class's static class_ref
			/// property.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		
			/// <summary>
			/// Global reference to the wrapped object's runtime class, taken in the constructor and
			/// released in Dispose. It is zero after disposal.
			/// </summary>
			IntPtr class_ref;
		
			/// <summary>
			/// Static helper that returns the managed IListener for a handle. An existing managed
			/// peer is reused; otherwise the runtime creates a wrapper, and transfer decides who
			/// owns the handle.
			/// </summary>
			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<TwilioVideo.LocalParticipant.IListener> (handle, transfer);
			}
		
			/// <summary>
			/// Runs before the base constructor takes the handle. A reference to an object that
			/// does not implement the Listener interface is rejected with an InvalidCastException
			/// naming both types, and no wrapper is built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.LocalParticipant.Listener"));
				return handle;
			}
		
			/// <summary>
			/// Releases the global class reference before the base class releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a repeated Dispose skip the delete, and makes
				// ThresholdClass report zero afterwards.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
		
			/// <summary>
			/// Validate checks the handle before the base constructor stores it with the given
			/// ownership, so the class lookup below only runs for a confirmed Listener object.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only until the current
				// native frame returns. class_ref must last as long as this wrapper, so it is
				// promoted to a global reference.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists, and deleting
				// it keeps it from holding a slot in the local reference table.
				JNIEnv.DeleteLocalRef (local_ref);
			}
		
			/// <summary>
			/// Cached delegate for the onAudioTrackPublicationFailed connector. It is static, so
			/// all invokers and all managed IListener implementations share it.
			/// </summary>
			static Delegate cb_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on IListener.OnAudioTrackPublicationFailed, so the
			/// runtime binds the Java callback of a managed implementation to this delegate. The
			/// Action takes the JNI environment, the listener handle and three argument handles.
			/// </summary>
			static Delegate GetOnAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_ == null)
					cb_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_);
				return cb_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Maps the four handles to managed objects without taking ownership and calls the
			/// managed listener. For a managed implementation, that is the application's own class.
			/// </summary>
			static void n_OnAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalAudioTrack p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The exception argument is wrapped as TwilioException; a zero handle becomes null
				// like the other arguments.
				global::TwilioVideo.TwilioException p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackPublicationFailed (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache. IntPtr.Zero means it has not been resolved yet; it is
			/// filled on the first call and reused afterwards.
			/// </summary>
			IntPtr id_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_;
			/// <summary>
			/// Calls the Java object's onAudioTrackPublicationFailed with the three arguments
			/// passed as handles, with null ones passed as zero.
			/// </summary>
			public unsafe void OnAudioTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrack p1, global::TwilioVideo.TwilioException p2)
			{
				// The method ID is looked up on class_ref, the object's concrete class, with the
				// exact JNI signature. A name or signature mismatch here makes the lookup fail
				// when the callback is invoked.
				if (id_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackPublicationFailed", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrack;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// TwilioException is cast to Java.Lang.Throwable for its handle. Throwable derives
				// from System.Exception rather than Java.Lang.Object, so the Object cast used for
				// the other arguments does not apply.
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				// A plain virtual JNI call on the wrapped object, so whatever class implements the
				// Java interface handles it.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_, __args);
			}

			static Delegate cb_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onAudioTrackPublished. The Action has one argument handle fewer than
			/// the failure callback because no exception is passed.
			/// </summary>
			static Delegate GetOnAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_Handler ()
			{
				if (cb_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_ == null)
					cb_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_);
				return cb_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_;
			}

			/// <summary>
			/// Wraps the participant and the LocalAudioTrackPublication and forwards them to the
			/// managed listener.
			/// </summary>
			static void n_OnAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalAudioTrackPublication p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackPublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_;
			/// <summary>
			/// Forwards the published audio publication to the Java listener, resolving its method
			/// ID on first use.
			/// </summary>
			public unsafe void OnAudioTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrackPublication p1)
			{
				if (id_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_ == IntPtr.Zero)
					id_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackPublished", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_, __args);
			}

			static Delegate cb_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onDataTrackPublicationFailed, with the same five-handle shape as the
			/// audio failure callback.
			/// </summary>
			static Delegate GetOnDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_ == null)
					cb_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_);
				return cb_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Wraps the participant, the LocalDataTrack and the TwilioException, then calls the
			/// managed listener.
			/// </summary>
			static void n_OnDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalDataTrack p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalDataTrack> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackPublicationFailed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_;
			/// <summary>
			/// Java-side call for a failed data track publication; the exception again goes through
			/// the Throwable cast.
			/// </summary>
			public unsafe void OnDataTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrack p1, global::TwilioVideo.TwilioException p2)
			{
				if (id_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onDataTrackPublicationFailed", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalDataTrack;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_, __args);
			}

			static Delegate cb_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onDataTrackPublished, with four handles like the audio published
			/// callback.
			/// </summary>
			static Delegate GetOnDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_Handler ()
			{
				if (cb_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_ == null)
					cb_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_);
				return cb_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_;
			}

			/// <summary>
			/// Wraps the participant and the LocalDataTrackPublication for the managed listener.
			/// </summary>
			static void n_OnDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalDataTrackPublication p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalDataTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackPublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_;
			/// <summary>
			/// Forwards a published data track publication to the Java listener.
			/// </summary>
			public unsafe void OnDataTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrackPublication p1)
			{
				if (id_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_ == IntPtr.Zero)
					id_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onDataTrackPublished", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalDataTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_, __args);
			}

			static Delegate cb_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onNetworkQualityLevelChanged. Its parameters carry descriptive names
			/// instead of p0 and p1, but the marshaling is the same.
			/// </summary>
			static Delegate GetOnNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_Handler ()
			{
				if (cb_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_ == null)
					cb_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_);
				return cb_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_;
			}

			/// <summary>
			/// Wraps the participant and the NetworkQualityLevel object for the managed listener;
			/// either one is null if Java passes null.
			/// </summary>
			static void n_OnNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localParticipant, IntPtr native_networkQualityLevel)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant localParticipant = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_localParticipant, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.NetworkQualityLevel networkQualityLevel = global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (native_networkQualityLevel, JniHandleOwnership.DoNotTransfer);
				__this.OnNetworkQualityLevelChanged (localParticipant, networkQualityLevel);
			}
#pragma warning restore 0169

			IntPtr id_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_;
			/// <summary>
			/// Sends a network quality change to the Java listener, resolving the method ID on
			/// first use.
			/// </summary>
			public unsafe void OnNetworkQualityLevelChanged (global::TwilioVideo.LocalParticipant localParticipant, global::TwilioVideo.NetworkQualityLevel networkQualityLevel)
			{
				if (id_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_ == IntPtr.Zero)
					id_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_ = JNIEnv.GetMethodID (class_ref, "onNetworkQualityLevelChanged", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/NetworkQualityLevel;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (localParticipant == null ? IntPtr.Zero : ((global::Java.Lang.Object) localParticipant).Handle);
				// NetworkQualityLevel is passed as an object handle, not a number, and null is
				// sent as zero.
				__args [1] = new JValue (networkQualityLevel == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkQualityLevel).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_, __args);
			}

			static Delegate cb_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onVideoTrackPublicationFailed, with five handles including the
			/// exception.
			/// </summary>
			static Delegate GetOnVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_ == null)
					cb_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_);
				return cb_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Wraps the participant, the LocalVideoTrack and the TwilioException for the managed
			/// listener.
			/// </summary>
			static void n_OnVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalVideoTrack p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackPublicationFailed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_;
			/// <summary>
			/// Java-side call for a failed video track publication, with the exception passed
			/// through the Throwable cast.
			/// </summary>
			public unsafe void OnVideoTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrack p1, global::TwilioVideo.TwilioException p2)
			{
				if (id_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackPublicationFailed", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrack;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_, __args);
			}

			static Delegate cb_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onVideoTrackPublished, the last of the seven Listener callbacks.
			/// </summary>
			static Delegate GetOnVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_Handler ()
			{
				if (cb_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_ == null)
					cb_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_);
				return cb_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_;
			}

			/// <summary>
			/// Wraps the participant and the LocalVideoTrackPublication for the managed listener.
			/// </summary>
			static void n_OnVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.LocalParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalParticipant p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.LocalVideoTrackPublication p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackPublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_;
			/// <summary>
			/// Forwards a published video track publication to the Java listener.
			/// </summary>
			public unsafe void OnVideoTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrackPublication p1)
			{
				if (id_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_ == IntPtr.Zero)
					id_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackPublished", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_, __args);
			}
		
		}
		
		/// <summary>
		/// Java-visible listener whose Java peer class is registered under the mono/ name given
		/// here. Java calls on its Listener methods land in the managed methods below, and each of
		/// those raises the matching EventHandler field. The handlers receive sender, not this
		/// listener.
		/// </summary>
		[Register ("mono/com/twilio/video/LocalParticipant_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
	
			/// <summary>
			/// The object reported as the sender of every raised event. It is set in the
			/// constructor and not changed afterwards; __CreateIListenerImplementor passes the
			/// LocalParticipant here.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer in two steps. StartCreateInstance allocates an instance of the
			/// registered Java class and hands its local reference to the base constructor
			/// (TransferLocalRef). FinishCreateInstance then runs the no-argument Java constructor,
			/// so the managed peer already exists before any Java constructor code runs.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/video/LocalParticipant_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java "()V" constructor on the handle the base constructor now owns;
				// sender is assigned only after it returns.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Target for the audio publication failure callback. Null means nothing is subscribed,
			/// and the callback then does nothing. It is a public field, so code outside this class
			/// assigns it.
			/// </summary>
			public EventHandler<LocalParticipant.AudioTrackPublicationFailedEventArgs> OnAudioTrackPublicationFailedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Raises OnAudioTrackPublicationFailedHandler with a new
			/// AudioTrackPublicationFailedEventArgs that holds the three callback arguments as
			/// received.
			/// </summary>
			public void OnAudioTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrack p1, global::TwilioVideo.TwilioException p2)
			{
				// Copied to a local first, so a handler removed on another thread between the null
				// test and the call cannot cause a NullReferenceException; the snapshot is what
				// gets invoked.
				var __h = OnAudioTrackPublicationFailedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.AudioTrackPublicationFailedEventArgs (p0, p1, p2));
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for successful audio publications; null when nothing is subscribed.
			/// </summary>
			public EventHandler<LocalParticipant.AudioTrackPublishedEventArgs> OnAudioTrackPublishedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Packs the participant and the audio publication into AudioTrackPublishedEventArgs
			/// and raises the snapshot handler, if there is one.
			/// </summary>
			public void OnAudioTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrackPublication p1)
			{
				var __h = OnAudioTrackPublishedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.AudioTrackPublishedEventArgs (p0, p1));
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for data track publication failures; null when nothing is subscribed.
			/// </summary>
			public EventHandler<LocalParticipant.DataTrackPublicationFailedEventArgs> OnDataTrackPublicationFailedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Wraps the three failure arguments in DataTrackPublicationFailedEventArgs and raises
			/// the snapshot handler.
			/// </summary>
			public void OnDataTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrack p1, global::TwilioVideo.TwilioException p2)
			{
				var __h = OnDataTrackPublicationFailedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.DataTrackPublicationFailedEventArgs (p0, p1, p2));
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for successful data publications; null when nothing is subscribed.
			/// </summary>
			public EventHandler<LocalParticipant.DataTrackPublishedEventArgs> OnDataTrackPublishedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Packs the participant and the data publication into DataTrackPublishedEventArgs for
			/// the snapshot handler.
			/// </summary>
			public void OnDataTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrackPublication p1)
			{
				var __h = OnDataTrackPublishedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.DataTrackPublishedEventArgs (p0, p1));
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for network quality changes; null when nothing is subscribed.
			/// </summary>
			public EventHandler<LocalParticipant.NetworkQualityLevelChangedEventArgs> OnNetworkQualityLevelChangedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Passes the participant and the level through NetworkQualityLevelChangedEventArgs,
			/// whose properties keep these descriptive names.
			/// </summary>
			public void OnNetworkQualityLevelChanged (global::TwilioVideo.LocalParticipant localParticipant, global::TwilioVideo.NetworkQualityLevel networkQualityLevel)
			{
				var __h = OnNetworkQualityLevelChangedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.NetworkQualityLevelChangedEventArgs (localParticipant, networkQualityLevel));
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for video track publication failures; null when nothing is subscribed.
			/// </summary>
			public EventHandler<LocalParticipant.VideoTrackPublicationFailedEventArgs> OnVideoTrackPublicationFailedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Wraps the three failure arguments in VideoTrackPublicationFailedEventArgs and raises
			/// the snapshot handler.
			/// </summary>
			public void OnVideoTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrack p1, global::TwilioVideo.TwilioException p2)
			{
				var __h = OnVideoTrackPublicationFailedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.VideoTrackPublicationFailedEventArgs (p0, p1, p2));
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for successful video publications; null when nothing is subscribed.
			/// </summary>
			public EventHandler<LocalParticipant.VideoTrackPublishedEventArgs> OnVideoTrackPublishedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Packs the participant and the video publication into VideoTrackPublishedEventArgs
			/// for the snapshot handler.
			/// </summary>
			public void OnVideoTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrackPublication p1)
			{
				var __h = OnVideoTrackPublishedHandler;
				if (__h != null)
					__h (sender, new LocalParticipant.VideoTrackPublishedEventArgs (p0, p1));
			}

			/// <summary>
			/// Returns true only when all seven handler fields are null, meaning the implementor
			/// has no subscriber left for any callback; a single non-null field makes it false.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnAudioTrackPublicationFailedHandler == null && value.OnAudioTrackPublishedHandler == null && value.OnDataTrackPublicationFailedHandler == null && value.OnDataTrackPublishedHandler == null && value.OnNetworkQualityLevelChangedHandler == null && value.OnVideoTrackPublicationFailedHandler == null && value.OnVideoTrackPublishedHandler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/interface[@name='LocalParticipant.Listener']"
		[Register ("com/twilio/video/LocalParticipant$Listener", "", "TwilioVideo.LocalParticipant/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			
			/// <summary>
			/// Each Register attribute ties a method to its Java name and JNI signature. It also
			/// names the handler getter in IListenerInvoker and the assembly that holds it, so a
			/// managed class that implements IListener has its Java callbacks routed through that
			/// getter's n_ method.
			/// </summary>
			[Register ("onAudioTrackPublicationFailed", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrack;Lcom/twilio/video/TwilioException;)V", "GetOnAudioTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrack_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrack p1, global::TwilioVideo.TwilioException p2);
			
			/// <summary>
			/// Receives the participant and a LocalAudioTrackPublication through
			/// onAudioTrackPublished.
			/// </summary>
			[Register ("onAudioTrackPublished", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrackPublication;)V", "GetOnAudioTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalAudioTrackPublication_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrackPublication p1);
			
			/// <summary>
			/// Failure callback for data tracks, carrying the exception as a TwilioException.
			/// </summary>
			[Register ("onDataTrackPublicationFailed", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalDataTrack;Lcom/twilio/video/TwilioException;)V", "GetOnDataTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrack_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrack p1, global::TwilioVideo.TwilioException p2);
			
			/// <summary>
			/// Receives the participant and a LocalDataTrackPublication through
			/// onDataTrackPublished.
			/// </summary>
			[Register ("onDataTrackPublished", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalDataTrackPublication;)V", "GetOnDataTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalDataTrackPublication_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrackPublication p1);
			
			/// <summary>
			/// Receives the participant and a NetworkQualityLevel object through
			/// onNetworkQualityLevelChanged.
			/// </summary>
			[Register ("onNetworkQualityLevelChanged", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/NetworkQualityLevel;)V", "GetOnNetworkQualityLevelChanged_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_NetworkQualityLevel_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnNetworkQualityLevelChanged (global::TwilioVideo.LocalParticipant localParticipant, global::TwilioVideo.NetworkQualityLevel networkQualityLevel);

			/// <summary>
			/// Failure callback for video tracks, carrying the exception as a TwilioException.
			/// </summary>
			[Register ("onVideoTrackPublicationFailed", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrack;Lcom/twilio/video/TwilioException;)V", "GetOnVideoTrackPublicationFailed_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrack_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackPublicationFailed (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrack p1, global::TwilioVideo.TwilioException p2);
			
			/// <summary>
			/// Receives the participant and a LocalVideoTrackPublication through
			/// onVideoTrackPublished.
			/// </summary>
			[Register ("onVideoTrackPublished", "(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrackPublication;)V", "GetOnVideoTrackPublished_Lcom_twilio_video_LocalParticipant_Lcom_twilio_video_LocalVideoTrackPublication_Handler:TwilioVideo.LocalParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackPublished (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrackPublication p1);
			
		}
	}
}
