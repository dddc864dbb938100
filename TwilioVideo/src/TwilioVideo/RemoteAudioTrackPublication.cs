/*
 * Exposes a Java remote audio track publication to managed code: the audio track in its general
 * and remote forms, whether the track is enabled and subscribed, its publish priority, and its
 * name and SID. Each property getter calls the Java getter through the shared _members table and
 * wraps the returned Java reference as a managed object or string. In the other direction, each
 * getter has a cached delegate and a static n_ method that Java uses to reach a managed override,
 * and that method turns the managed result back into a JNI handle. The class also answers to the
 * audio-track-publication and track-publication interfaces it declares.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']"
	[global::Android.Runtime.Register ("com/twilio/video/RemoteAudioTrackPublication", DoNotGenerateAcw=true)]
	public class RemoteAudioTrackPublication : global::Java.Lang.Object, global::TwilioVideo.IAudioTrackPublication, global::TwilioVideo.ITrackPublication, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// JNI class handle for the Java type this class binds, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static Delegate cb_getAudioTrack;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate for getAudioTrack on the first request and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetGetAudioTrackHandler ()
		{
			if (cb_getAudioTrack == null)
				cb_getAudioTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAudioTrack);
			return cb_getAudioTrack;
		}

		static IntPtr n_GetAudioTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed track returned by the override into a local JNI
			// reference, and Java receives it as the method result.
			return JNIEnv.ToLocalJniHandle (__this.AudioTrack);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='getAudioTrack' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.AudioTrack AudioTrack {
			[global::Android.Runtime.Register ("getAudioTrack", "()Lcom/twilio/video/AudioTrack;", "GetGetAudioTrackHandler")]
			get {
				const string __id = "getAudioTrack.()Lcom/twilio/video/AudioTrack;";
				// The Java call returns a local reference, and TransferLocalRef hands it to
				// GetObject. GetObject reuses an existing managed wrapper for that Java object or
				// creates one, and takes charge of releasing the reference.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.AudioTrack>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isTrackEnabled;
#pragma warning disable 0169
		static Delegate GetIsTrackEnabledHandler ()
		{
			if (cb_isTrackEnabled == null)
				cb_isTrackEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrackEnabled);
			return cb_isTrackEnabled;
		}

		static bool n_IsTrackEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTrackEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='isTrackEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsTrackEnabled {
			[global::Android.Runtime.Register ("isTrackEnabled", "()Z", "GetIsTrackEnabledHandler")]
			get {
				const string __id = "isTrackEnabled.()Z";
				// The Java boolean comes back directly as a .NET bool, so no reference needs
				// releasing.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isTrackSubscribed;
#pragma warning disable 0169
		static Delegate GetIsTrackSubscribedHandler ()
		{
			if (cb_isTrackSubscribed == null)
				cb_isTrackSubscribed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrackSubscribed);
			return cb_isTrackSubscribed;
		}

		static bool n_IsTrackSubscribed (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTrackSubscribed;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='isTrackSubscribed' and count(parameter)=0]"
		public virtual unsafe bool IsTrackSubscribed {
			[global::Android.Runtime.Register ("isTrackSubscribed", "()Z", "GetIsTrackSubscribedHandler")]
			get {
				const string __id = "isTrackSubscribed.()Z";
				// Read from Java on every access; the managed side keeps no copy of the value.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getPublishPriority;
#pragma warning disable 0169
		static Delegate GetGetPublishPriorityHandler ()
		{
			if (cb_getPublishPriority == null)
				cb_getPublishPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublishPriority);
			return cb_getPublishPriority;
		}

		static IntPtr n_GetPublishPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The priority returned by the override is a Java-backed object, so it goes back to
			// Java as a local reference to that object.
			return JNIEnv.ToLocalJniHandle (__this.PublishPriority);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='getPublishPriority' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.TrackPriority PublishPriority {
			[global::Android.Runtime.Register ("getPublishPriority", "()Lcom/twilio/video/TrackPriority;", "GetGetPublishPriorityHandler")]
			get {
				const string __id = "getPublishPriority.()Lcom/twilio/video/TrackPriority;";
				// TrackPriority is itself a Java object wrapper, so the result is wrapped with
				// GetObject rather than turned into a .NET value.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRemoteAudioTrack;
#pragma warning disable 0169
		static Delegate GetGetRemoteAudioTrackHandler ()
		{
			if (cb_getRemoteAudioTrack == null)
				cb_getRemoteAudioTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteAudioTrack);
			return cb_getRemoteAudioTrack;
		}

		static IntPtr n_GetRemoteAudioTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoteAudioTrack);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='getRemoteAudioTrack' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.RemoteAudioTrack RemoteAudioTrack {
			[global::Android.Runtime.Register ("getRemoteAudioTrack", "()Lcom/twilio/video/RemoteAudioTrack;", "GetGetRemoteAudioTrackHandler")]
			get {
				const string __id = "getRemoteAudioTrack.()Lcom/twilio/video/RemoteAudioTrack;";
				// This property is typed as RemoteAudioTrack, while AudioTrack uses the base
				// AudioTrack type; GetObject wraps the result with the requested type.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrack>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTrackName;
#pragma warning disable 0169
		static Delegate GetGetTrackNameHandler ()
		{
			if (cb_getTrackName == null)
				cb_getTrackName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackName);
			return cb_getTrackName;
		}

		static IntPtr n_GetTrackName (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed name is copied into a new Java string, and that reference becomes Java's
			// return value.
			return Android.Runtime.JNIEnv.NewString (__this.TrackName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='getTrackName' and count(parameter)=0]"
		public virtual unsafe string TrackName {
			[global::Android.Runtime.Register ("getTrackName", "()Ljava/lang/String;", "GetGetTrackNameHandler")]
			get {
				const string __id = "getTrackName.()Ljava/lang/String;";
				// Each read crosses into Java and copies the Java string into a new .NET string.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTrackSid;
#pragma warning disable 0169
		static Delegate GetGetTrackSidHandler ()
		{
			if (cb_getTrackSid == null)
				cb_getTrackSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackSid);
			return cb_getTrackSid;
		}

		static IntPtr n_GetTrackSid (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JNIEnv.NewString (__this.TrackSid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteAudioTrackPublication']/method[@name='getTrackSid' and count(parameter)=0]"
		public virtual unsafe string TrackSid {
			[global::Android.Runtime.Register ("getTrackSid", "()Ljava/lang/String;", "GetGetTrackSidHandler")]
			get {
				const string __id = "getTrackSid.()Ljava/lang/String;";
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table keyed by the Java class name; every getter above finds its Java method here
		/// by its name-and-signature id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteAudioTrackPublication", typeof (RemoteAudioTrackPublication));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the member table which Java class and managed type
		/// belong to this binding. A call made on a managed subclass can then be dispatched
		/// non-virtually, so an override that calls the base getter reaches the Java code instead
		/// of calling itself again.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when it wraps an existing Java publication; the class has no
		/// public constructor, so instances come from Java.
		/// </summary>
		protected RemoteAudioTrackPublication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
