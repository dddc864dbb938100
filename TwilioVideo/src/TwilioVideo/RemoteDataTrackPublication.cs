/*
 * Lets C# code read the properties of the Java class com/twilio/video/RemoteDataTrackPublication
 * through a managed wrapper. Each property getter calls its Java method through the shared
 * _members table, keyed by a name-plus-signature id, and turns the returned JNI local reference
 * into a managed object or string. Calls also run the other way: each property has a static
 * handler method, named in its Register attribute, that builds and caches a delegate. That
 * delegate's n_ method finds the managed instance for a Java receiver and returns the property's
 * value as a JNI handle, so Java callers reach managed overrides. Everything depends on _members,
 * the single static table for this Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace TwilioVideo {
	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper from being generated, because this type
	/// binds a Java class that already exists rather than defining a new one.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/RemoteDataTrackPublication", DoNotGenerateAcw=true)]
	public class RemoteDataTrackPublication : global::Java.Lang.Object, global::TwilioVideo.IDataTrackPublication {

		/// <summary>
		/// The JNI handle of the Java class, read from _members. The new modifier hides the base
		/// class's own class_ref, so code in this type resolves to this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two overrides report the Java class and managed type this wrapper is bound to, so
		/// the runtime can tell this exact type apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected RemoteDataTrackPublication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Null until GetGetDataTrackHandler first runs, then holds the cached delegate so every
		/// later request reuses the same instance.
		/// </summary>
		static Delegate? cb_getDataTrack;
		static Delegate GetGetDataTrackHandler ()
		{
			if (cb_getDataTrack == null)
				cb_getDataTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataTrack);
			return cb_getDataTrack;
		}

		/// <summary>
		/// The managed peer is looked up with DoNotTransfer because native__this belongs to the
		/// Java caller and must not be released here. The result is returned as a new local handle,
		/// which the Java side then owns.
		/// </summary>
		static IntPtr n_GetDataTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DataTrack);
		}

		public virtual unsafe global::TwilioVideo.DataTrack? DataTrack
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='getDataTrack' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDataTrack", "()Lcom/twilio/video/DataTrack;", "GetGetDataTrackHandler")]
			get {
				const string __id = "getDataTrack.()Lcom/twilio/video/DataTrack;";
				// InvokeVirtualObjectMethod dispatches virtually, so an override in a Java
				// subclass is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference returned by Java to the wrapper, so
				// it is not leaked or released twice.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.DataTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isTrackEnabled;
		static Delegate GetIsTrackEnabledHandler ()
		{
			if (cb_isTrackEnabled == null)
				cb_isTrackEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrackEnabled);
			return cb_isTrackEnabled;
		}

		/// <summary>
		/// The Java boolean comes back as a C# bool with no handle to convert, unlike the
		/// object-returning callbacks.
		/// </summary>
		static bool n_IsTrackEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsTrackEnabled;
		}

		public virtual unsafe bool IsTrackEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='isTrackEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isTrackEnabled", "()Z", "GetIsTrackEnabledHandler")]
			get {
				const string __id = "isTrackEnabled.()Z";
				// The Java boolean is returned as is, so this getter has no reference ownership to
				// handle.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_isTrackSubscribed;
		static Delegate GetIsTrackSubscribedHandler ()
		{
			if (cb_isTrackSubscribed == null)
				cb_isTrackSubscribed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrackSubscribed);
			return cb_isTrackSubscribed;
		}

		static bool n_IsTrackSubscribed (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsTrackSubscribed;
		}

		public virtual unsafe bool IsTrackSubscribed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='isTrackSubscribed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isTrackSubscribed", "()Z", "GetIsTrackSubscribedHandler")]
			get {
				const string __id = "isTrackSubscribed.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getPublishPriority;
		static Delegate GetGetPublishPriorityHandler ()
		{
			if (cb_getPublishPriority == null)
				cb_getPublishPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublishPriority);
			return cb_getPublishPriority;
		}

		/// <summary>
		/// Works the same way as n_GetDataTrack, but for the TrackPriority object.
		/// </summary>
		static IntPtr n_GetPublishPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PublishPriority);
		}

		public virtual unsafe global::TwilioVideo.TrackPriority? PublishPriority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='getPublishPriority' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPublishPriority", "()Lcom/twilio/video/TrackPriority;", "GetGetPublishPriorityHandler")]
			get {
				const string __id = "getPublishPriority.()Lcom/twilio/video/TrackPriority;";
				// Object result: the returned local reference must be wrapped with
				// TransferLocalRef on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRemoteDataTrack;
		static Delegate GetGetRemoteDataTrackHandler ()
		{
			if (cb_getRemoteDataTrack == null)
				cb_getRemoteDataTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteDataTrack);
			return cb_getRemoteDataTrack;
		}

		static IntPtr n_GetRemoteDataTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as the DataTrack callback, but it reads the RemoteDataTrack property,
			// which can be overridden separately from DataTrack.
			return JNIEnv.ToLocalJniHandle (__this.RemoteDataTrack);
		}

		public virtual unsafe global::TwilioVideo.RemoteDataTrack? RemoteDataTrack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='getRemoteDataTrack' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRemoteDataTrack", "()Lcom/twilio/video/RemoteDataTrack;", "GetGetRemoteDataTrackHandler")]
			get {
				const string __id = "getRemoteDataTrack.()Lcom/twilio/video/RemoteDataTrack;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTrackName;
		static Delegate GetGetTrackNameHandler ()
		{
			if (cb_getTrackName == null)
				cb_getTrackName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackName);
			return cb_getTrackName;
		}

		static IntPtr n_GetTrackName (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString creates a new Java string from the managed value, because Java
			// needs a Java string object rather than a managed one.
			return JNIEnv.NewString (__this.TrackName);
		}

		public virtual unsafe string? TrackName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='getTrackName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTrackName", "()Ljava/lang/String;", "GetGetTrackNameHandler")]
			get {
				const string __id = "getTrackName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString copies the Java string into a managed string and takes
				// ownership of the local reference through TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTrackSid;
		static Delegate GetGetTrackSidHandler ()
		{
			if (cb_getTrackSid == null)
				cb_getTrackSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackSid);
			return cb_getTrackSid;
		}

		static IntPtr n_GetTrackSid (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as n_GetTrackName, applied to TrackSid.
			return JNIEnv.NewString (__this.TrackSid);
		}

		public virtual unsafe string? TrackSid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrackPublication']/method[@name='getTrackSid' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTrackSid", "()Ljava/lang/String;", "GetGetTrackSidHandler")]
			get {
				const string __id = "getTrackSid.()Ljava/lang/String;";
				// Like TrackName, the sid arrives as a Java string reference, and the next line
				// converts it to a managed string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java class name and managed type given here must match the Register attribute on the
		/// class. Static initialisation sets this field before any member that reads it can run,
		/// even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/twilio/video/RemoteDataTrackPublication", typeof (global::TwilioVideo.RemoteDataTrackPublication));
	}
}
