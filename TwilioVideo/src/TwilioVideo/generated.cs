/*
 * Exposes Java video-track publications, local audio tracks, their publications and their audio
 * statistics to managed code, with calls running in both directions. Each class type keeps a
 * static _members table keyed by its Java class name. Managed members call Java methods and fields
 * through that table using "name.signature" keys. Static n_ methods are the entry points for Java
 * calls into managed members and overrides; the Get...Handler methods build their delegates
 * lazily. Object results arrive as local references that the returned wrapper takes over, while
 * strings are copied into managed strings and their local references are freed. The interface
 * invoker instead caches method IDs per instance, looked up on the object's runtime class.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/interface[@name='VideoTrackPublication']"
	[Register ("com/twilio/video/VideoTrackPublication", DoNotGenerateAcw=true)]
	internal class IVideoTrackPublicationInvoker : Java.Lang.Object, IVideoTrackPublication {

		/// <summary>
		/// Class of the Java interface itself; Validate checks instances against it, while method
		/// lookups go through the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the object's runtime class captured in the constructor, not the interface class,
		/// so the wrapper is tied to the concrete Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer already registered for the handle if there is one, and
		/// otherwise a new wrapper; transfer decides whether the wrapper takes over the handle.
		/// </summary>
		public static TwilioVideo.IVideoTrackPublication GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<TwilioVideo.IVideoTrackPublication> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the object's actual Java class when it does not
			// implement VideoTrackPublication. This runs inside the base-constructor call, so a
			// wrong object is never wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.VideoTrackPublication"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field after the delete lets a repeated Dispose skip the release instead
			// of deleting the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoTrackPublicationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame, so it
			// is promoted to a global reference kept until Dispose, and the local one is deleted
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getVideoTrack;
#pragma warning disable 0169
		static Delegate GetGetVideoTrackHandler ()
		{
			// Created on first request and cached in a static field, so repeated registrations
			// share one delegate and it stays reachable while Java may call it.
			if (cb_getVideoTrack == null)
				cb_getVideoTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVideoTrack);
			return cb_getVideoTrack;
		}

		static IntPtr n_GetVideoTrack (IntPtr jnienv, IntPtr native__this)
		{
			// Java owns native__this for the duration of the callback, so DoNotTransfer keeps the
			// wrapper from deleting it.
			TwilioVideo.IVideoTrackPublication __this = global::Java.Lang.Object.GetObject<TwilioVideo.IVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed track is handed back to the Java caller as a new local reference it can
			// use.
			return JNIEnv.ToLocalJniHandle (__this.VideoTrack);
		}
#pragma warning restore 0169

		IntPtr id_getVideoTrack;
		public unsafe TwilioVideo.VideoTrack VideoTrack {
			get {
				// Zero marks an ID not yet looked up. The first access resolves getVideoTrack on
				// class_ref, and later accesses on this wrapper reuse it.
				if (id_getVideoTrack == IntPtr.Zero)
					id_getVideoTrack = JNIEnv.GetMethodID (class_ref, "getVideoTrack", "()Lcom/twilio/video/VideoTrack;");
				// TransferLocalRef hands the local reference returned by the call to the wrapper,
				// so nothing is left to delete here.
				return global::Java.Lang.Object.GetObject<TwilioVideo.VideoTrack> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getVideoTrack), JniHandleOwnership.TransferLocalRef);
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
			TwilioVideo.IVideoTrackPublication __this = global::Java.Lang.Object.GetObject<TwilioVideo.IVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed bool goes back to Java as a JNI boolean, with no reference handling
			// needed.
			return __this.IsTrackEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isTrackEnabled;
		public unsafe bool IsTrackEnabled {
			get {
				if (id_isTrackEnabled == IntPtr.Zero)
					id_isTrackEnabled = JNIEnv.GetMethodID (class_ref, "isTrackEnabled", "()Z");
				// A primitive result, so unlike the object getters there is no reference to take
				// over or release.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isTrackEnabled);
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
			TwilioVideo.IVideoTrackPublication __this = global::Java.Lang.Object.GetObject<TwilioVideo.IVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string and returns its local
			// reference to the Java caller.
			return JNIEnv.NewString (__this.TrackName);
		}
#pragma warning restore 0169

		IntPtr id_getTrackName;
		public unsafe string TrackName {
			get {
				if (id_getTrackName == IntPtr.Zero)
					id_getTrackName = JNIEnv.GetMethodID (class_ref, "getTrackName", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and, because of
				// TransferLocalRef, then deletes the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTrackName), JniHandleOwnership.TransferLocalRef);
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
			TwilioVideo.IVideoTrackPublication __this = global::Java.Lang.Object.GetObject<TwilioVideo.IVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackSid);
		}
#pragma warning restore 0169

		IntPtr id_getTrackSid;
		public unsafe string TrackSid {
			get {
				if (id_getTrackSid == IntPtr.Zero)
					id_getTrackSid = JNIEnv.GetMethodID (class_ref, "getTrackSid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTrackSid), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds the Java interface name to this invoker type; the static class handle and the peer
		/// type above both come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoTrackPublication", typeof (IVideoTrackPublicationInvoker));

	}
}



namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalAudioTrack", DoNotGenerateAcw=true)]
	public class LocalAudioTrack : global::TwilioVideo.AudioTrack {
		/// <summary>
		/// Unlike the invoker's per-instance class_ref, this class handle comes from _members and
		/// is shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points interop lookups for this object at LocalAudioTrack's own member table, keyed by
		/// the Java class name.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used to wrap an existing Java LocalAudioTrack; transfer decides whether this wrapper
		/// owns the reference and later frees it.
		/// </summary>
		protected LocalAudioTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']/method[@name='create' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("create", "(Landroid/content/Context;Z)Lcom/twilio/video/LocalAudioTrack;", "")]
		public static unsafe global::TwilioVideo.LocalAudioTrack Create (global::Android.Content.Context context, bool enabled)
		{
			// Argument slots follow the Java parameter order: context first, then the enabled
			// flag.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context is passed to Java as a null reference rather than being rejected
			// here.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (enabled);
			// Static calls are resolved by a "name.signature" key, so each Create overload reaches
			// the Java create whose parameter list matches its key.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;Z)Lcom/twilio/video/LocalAudioTrack;", __args);
			// The new track's local reference is handed to the returned wrapper, which becomes
			// responsible for it.
			return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='com.twilio.video.AudioOptions']]"
		[Register ("create", "(Landroid/content/Context;ZLcom/twilio/video/AudioOptions;)Lcom/twilio/video/LocalAudioTrack;", "")]
		public static unsafe global::TwilioVideo.LocalAudioTrack Create (global::Android.Content.Context context, bool enabled, global::TwilioVideo.AudioOptions audioOptions)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (enabled);
			// A null audioOptions is passed to Java as a null reference.
			__args [2] = new JniArgumentValue (audioOptions == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioOptions).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;ZLcom/twilio/video/AudioOptions;)Lcom/twilio/video/LocalAudioTrack;", __args);
			return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']/method[@name='create' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='com.twilio.video.AudioOptions'] and parameter[4][@type='java.lang.String']]"
		[Register ("create", "(Landroid/content/Context;ZLcom/twilio/video/AudioOptions;Ljava/lang/String;)Lcom/twilio/video/LocalAudioTrack;", "")]
		public static unsafe global::TwilioVideo.LocalAudioTrack Create (global::Android.Content.Context context, bool enabled, global::TwilioVideo.AudioOptions audioOptions, string name)
		{
			// The name must cross to Java as a Java string; this method owns that local reference
			// and frees it in the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (enabled);
				__args [2] = new JniArgumentValue (audioOptions == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioOptions).Handle);
				__args [3] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;ZLcom/twilio/video/AudioOptions;Ljava/lang/String;)Lcom/twilio/video/LocalAudioTrack;", __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value has been built, and also when the Java call throws,
				// so the temporary string reference is deleted on both paths.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
		[Register ("create", "(Landroid/content/Context;ZLjava/lang/String;)Lcom/twilio/video/LocalAudioTrack;", "")]
		public static unsafe global::TwilioVideo.LocalAudioTrack Create (global::Android.Content.Context context, bool enabled, string name)
		{
			// Same string handling as the four-argument overload: the string is created before the
			// call and deleted in finally whether or not the call succeeds.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (enabled);
				__args [2] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;ZLjava/lang/String;)Lcom/twilio/video/LocalAudioTrack;", __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate cb_enable_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Enable, which is how the runtime finds this delegate
		/// when Java's enable must reach a managed override.
		/// </summary>
		static Delegate GetEnable_ZHandler ()
		{
			if (cb_enable_Z == null)
				cb_enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Enable_Z);
			return cb_enable_Z;
		}

		/// <summary>
		/// Entry point for Java calls to enable: it finds the managed peer and calls Enable on it,
		/// so a managed override of Enable runs.
		/// </summary>
		static void n_Enable_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::TwilioVideo.LocalAudioTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enable (enable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']/method[@name='enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enable", "(Z)V", "GetEnable_ZHandler")]
		public virtual unsafe void Enable (bool enable)
		{
			// Key into _members in "name.signature" form, where (Z)V means one boolean argument
			// and no result.
			const string __id = "enable.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enable);
			// Calls the Java enable method on the object behind this wrapper, passing the single
			// boolean argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalAudioTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java call to release reaches the managed Release, including any override of it.
			__this.Release ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrack']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			try {
				// release takes no arguments, so a null argument pointer is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalAudioTrack", typeof (LocalAudioTrack));
	}
}



namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalAudioTrackPublication", DoNotGenerateAcw=true)]
	public class LocalAudioTrackPublication : global::Java.Lang.Object, global::TwilioVideo.IAudioTrackPublication {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java publication object; transfer decides whether this wrapper owns
		/// the reference.
		/// </summary>
		protected LocalAudioTrackPublication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getAudioTrack;
#pragma warning disable 0169
		/// <summary>
		/// Built once on demand; it is the Java-side handler named in the Register attribute of the
		/// AudioTrack getter.
		/// </summary>
		static Delegate GetGetAudioTrackHandler ()
		{
			if (cb_getAudioTrack == null)
				cb_getAudioTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAudioTrack);
			return cb_getAudioTrack;
		}

		/// <summary>
		/// Java calls getAudioTrack here, and the managed result goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetAudioTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AudioTrack);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getAudioTrack and wraps the result as the base AudioTrack type.
		/// LocalAudioTrack below calls the separate getLocalAudioTrack method and returns the
		/// derived type.
		/// </summary>
		public virtual unsafe global::TwilioVideo.AudioTrack AudioTrack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']/method[@name='getAudioTrack' and count(parameter)=0]"
			[Register ("getAudioTrack", "()Lcom/twilio/video/AudioTrack;", "GetGetAudioTrackHandler")]
			get {
				const string __id = "getAudioTrack.()Lcom/twilio/video/AudioTrack;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the local reference returned by the call.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.AudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTrackEnabled;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsTrackEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']/method[@name='isTrackEnabled' and count(parameter)=0]"
			[Register ("isTrackEnabled", "()Z", "GetIsTrackEnabledHandler")]
			get {
				const string __id = "isTrackEnabled.()Z";
				try {
					// The boolean comes back directly, with no reference to release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getLocalAudioTrack;
#pragma warning disable 0169
		static Delegate GetGetLocalAudioTrackHandler ()
		{
			if (cb_getLocalAudioTrack == null)
				cb_getLocalAudioTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalAudioTrack);
			return cb_getLocalAudioTrack;
		}

		static IntPtr n_GetLocalAudioTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LocalAudioTrack);
		}
#pragma warning restore 0169

		public virtual unsafe global::TwilioVideo.LocalAudioTrack LocalAudioTrack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']/method[@name='getLocalAudioTrack' and count(parameter)=0]"
			[Register ("getLocalAudioTrack", "()Lcom/twilio/video/LocalAudioTrack;", "GetGetLocalAudioTrackHandler")]
			get {
				const string __id = "getLocalAudioTrack.()Lcom/twilio/video/LocalAudioTrack;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership handover as AudioTrack, but the result is wrapped as
					// LocalAudioTrack.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPriority;
#pragma warning disable 0169
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPriority);
			return cb_getPriority;
		}

		static IntPtr n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// TrackPriority is a Java object, so it goes back to Java as a local reference rather
			// than a plain value.
			return JNIEnv.ToLocalJniHandle (__this.Priority);
		}
#pragma warning restore 0169

		static Delegate cb_setPriority_Lcom_twilio_video_TrackPriority_;
#pragma warning disable 0169
		static Delegate GetSetPriority_Lcom_twilio_video_TrackPriority_Handler ()
		{
			if (cb_setPriority_Lcom_twilio_video_TrackPriority_ == null)
				cb_setPriority_Lcom_twilio_video_TrackPriority_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPriority_Lcom_twilio_video_TrackPriority_);
			return cb_setPriority_Lcom_twilio_video_TrackPriority_;
		}

		static void n_SetPriority_Lcom_twilio_video_TrackPriority_ (IntPtr jnienv, IntPtr native__this, IntPtr native_priority)
		{
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The priority argument stays owned by Java during the callback, hence DoNotTransfer,
			// before it is assigned through the managed setter.
			global::TwilioVideo.TrackPriority priority = global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (native_priority, JniHandleOwnership.DoNotTransfer);
			__this.Priority = priority;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter map to the separate Java methods getPriority and setPriority, each
		/// with its own Register entry and Java-side handler.
		/// </summary>
		public virtual unsafe global::TwilioVideo.TrackPriority Priority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']/method[@name='getPriority' and count(parameter)=0]"
			[Register ("getPriority", "()Lcom/twilio/video/TrackPriority;", "GetGetPriorityHandler")]
			get {
				const string __id = "getPriority.()Lcom/twilio/video/TrackPriority;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned TrackPriority wrapper takes over the local reference from
					// getPriority.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPriority", "(Lcom/twilio/video/TrackPriority;)V", "GetSetPriority_Lcom_twilio_video_TrackPriority_Handler")]
			set {
				const string __id = "setPriority.(Lcom/twilio/video/TrackPriority;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null sends a Java null to setPriority.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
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

		/// <summary>
		/// Java calls getTrackName here and receives a new Java string copied from the managed
		/// TrackName.
		/// </summary>
		static IntPtr n_GetTrackName (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackName);
		}
#pragma warning restore 0169

		public virtual unsafe string TrackName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']/method[@name='getTrackName' and count(parameter)=0]"
			[Register ("getTrackName", "()Ljava/lang/String;", "GetGetTrackNameHandler")]
			get {
				const string __id = "getTrackName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java result into a managed string and frees its local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			global::TwilioVideo.LocalAudioTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalAudioTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_GetTrackName: the managed TrackSid is copied into a new Java string for
			// the caller.
			return JNIEnv.NewString (__this.TrackSid);
		}
#pragma warning restore 0169

		public virtual unsafe string TrackSid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackPublication']/method[@name='getTrackSid' and count(parameter)=0]"
			[Register ("getTrackSid", "()Ljava/lang/String;", "GetGetTrackSidHandler")]
			get {
				const string __id = "getTrackSid.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds the Java class name to LocalAudioTrackPublication; every "name.signature" lookup
		/// in this class goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalAudioTrackPublication", typeof (LocalAudioTrackPublication));
	}
}



namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackStats']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalAudioTrackStats", DoNotGenerateAcw=true)]
	public class LocalAudioTrackStats : global::TwilioVideo.LocalTrackStats {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackStats']/field[@name='audioLevel']"
		[Register ("audioLevel")]
		public int AudioLevel {
			// Reads the Java object's audioLevel field directly on each access, with no
			// managed-side copy; ".I" is the JNI type code for an int field.
			get {
				return _members.InstanceFields.GetInt32Value ("audioLevel.I", this);
			}
			set {
				// Writes straight into the Java object's field, so Java code reading audioLevel
				// sees the new value.
				_members.InstanceFields.SetValue ("audioLevel.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalAudioTrackStats']/field[@name='jitter']"
		[Register ("jitter")]
		public int Jitter {
			get {
				// Same direct int field access as AudioLevel, against the Java jitter field.
				return _members.InstanceFields.GetInt32Value ("jitter.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("jitter.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java stats object; transfer decides whether this wrapper owns the
		/// reference.
		/// </summary>
		protected LocalAudioTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the Java stats class name to this type; the field keys audioLevel.I and jitter.I
		/// are resolved through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalAudioTrackStats", typeof (LocalAudioTrackStats));
	}
}
