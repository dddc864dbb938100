/*
 * Wraps a Java LocalVideoTrackPublication and exposes it as IVideoTrackPublication. Each property
 * getter calls the matching Java getter through a virtual JNI call and converts the result, and
 * Priority also has a setter that calls setPriority. Every Java method has a cached delegate and
 * an n_ callback, so calls made on the Java side reach the managed virtual members and their
 * overrides. Object results are wrapped with ownership of the returned local reference, strings
 * are copied into managed strings, and the enabled flag comes back as a plain bool. All lookups
 * use the static _members table.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/interface[@name='VideoTrackPublication']"
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalVideoTrackPublication", DoNotGenerateAcw=true)]
	public partial class LocalVideoTrackPublication : global::Java.Lang.Object, global::TwilioVideo.IVideoTrackPublication {

		/// <summary>
		/// One table for the class. The delegate fields below are static too and are shared by all
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalVideoTrackPublication", typeof (LocalVideoTrackPublication));

		static Delegate cb_isTrackEnabled;
		static Delegate cb_getLocalVideoTrack;
		static Delegate cb_getPriority;
		static Delegate cb_setPriority_Lcom_twilio_video_TrackPriority_;
		static Delegate cb_getTrackName;
		static Delegate cb_getTrackSid;
		static Delegate cb_getVideoTrack;
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing Java publication.
		/// </summary>
		protected LocalVideoTrackPublication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate GetIsTrackEnabledHandler ()
		{
			if (cb_isTrackEnabled == null)
				cb_isTrackEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrackEnabled);
			return cb_isTrackEnabled;
		}

		static bool n_IsTrackEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property value directly, since a bool needs no JNI handle
			// conversion.
			return __this.IsTrackEnabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']/method[@name='isTrackEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsTrackEnabled {
			[Register ("isTrackEnabled", "()Z", "GetIsTrackEnabledHandler")]
			get {
				const string __id = "isTrackEnabled.()Z";
				try {
					// The boolean result needs no wrapping and no reference cleanup.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetLocalVideoTrackHandler ()
		{
			if (cb_getLocalVideoTrack == null)
				cb_getLocalVideoTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalVideoTrack);
			return cb_getLocalVideoTrack;
		}

		static IntPtr n_GetLocalVideoTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// LocalVideoTrack is this instance's property, converted into a new local reference
			// for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.LocalVideoTrack);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']/method[@name='getLocalVideoTrack' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.LocalVideoTrack LocalVideoTrack {
			[Register ("getLocalVideoTrack", "()Lcom/twilio/video/LocalVideoTrack;", "GetGetLocalVideoTrackHandler")]
			get {
				const string __id = "getLocalVideoTrack.()Lcom/twilio/video/LocalVideoTrack;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Typed as LocalVideoTrack. The VideoTrack property further down calls
					// getVideoTrack instead and returns the VideoTrack base type.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPriority);
			return cb_getPriority;
		}

		static IntPtr n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the other object getters: the managed Priority becomes a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.Priority);
		}

		static Delegate GetSetPriority_Lcom_twilio_video_TrackPriority_Handler ()
		{
			if (cb_setPriority_Lcom_twilio_video_TrackPriority_ == null)
				cb_setPriority_Lcom_twilio_video_TrackPriority_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPriority_Lcom_twilio_video_TrackPriority_);
			return cb_setPriority_Lcom_twilio_video_TrackPriority_;
		}

		static void n_SetPriority_Lcom_twilio_video_TrackPriority_ (IntPtr jnienv, IntPtr native__this, IntPtr native_priority)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The priority argument is wrapped with DoNotTransfer because the Java caller keeps
			// ownership of that reference.
			global::TwilioVideo.TrackPriority priority = global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (native_priority, JniHandleOwnership.DoNotTransfer);
			// Assigning the virtual property runs a managed override of the setter when one
			// exists.
			__this.Priority = priority;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']/method[@name='getPriority' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.TrackPriority Priority {
			[Register ("getPriority", "()Lcom/twilio/video/TrackPriority;", "GetGetPriorityHandler")]
			get {
				const string __id = "getPriority.()Lcom/twilio/video/TrackPriority;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef means the returned wrapper owns the local reference from
					// getPriority.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPriority", "(Lcom/twilio/video/TrackPriority;)V", "GetSetPriority_Lcom_twilio_video_TrackPriority_Handler")]
			set {
				const string __id = "setPriority.(Lcom/twilio/video/TrackPriority;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Assigning null passes a Java null reference to setPriority.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Virtual dispatch, so an override of setPriority runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetTrackNameHandler ()
		{
			if (cb_getTrackName == null)
				cb_getTrackName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackName);
			return cb_getTrackName;
		}

		static IntPtr n_GetTrackName (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed string has no JNI handle, so the value is copied into a new Java string,
			// and that local reference goes back to Java.
			return JNIEnv.NewString (__this.TrackName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']/method[@name='getTrackName' and count(parameter)=0]"
		public virtual unsafe string TrackName {
			[Register ("getTrackName", "()Ljava/lang/String;", "GetGetTrackNameHandler")]
			get {
				const string __id = "getTrackName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a managed string; TransferLocalRef lets
					// GetString release the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetTrackSidHandler ()
		{
			if (cb_getTrackSid == null)
				cb_getTrackSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackSid);
			return cb_getTrackSid;
		}

		static IntPtr n_GetTrackSid (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackSid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']/method[@name='getTrackSid' and count(parameter)=0]"
		public virtual unsafe string TrackSid {
			[Register ("getTrackSid", "()Ljava/lang/String;", "GetGetTrackSidHandler")]
			get {
				const string __id = "getTrackSid.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same conversion as TrackName: the Java string is copied and its local
					// reference released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetVideoTrackHandler ()
		{
			if (cb_getVideoTrack == null)
				cb_getVideoTrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVideoTrack);
			return cb_getVideoTrack;
		}

		static IntPtr n_GetVideoTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrackPublication __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrackPublication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed VideoTrack property and hands Java a new local reference to it.
			return JNIEnv.ToLocalJniHandle (__this.VideoTrack);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrackPublication']/method[@name='getVideoTrack' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.VideoTrack VideoTrack {
			[Register ("getVideoTrack", "()Lcom/twilio/video/VideoTrack;", "GetGetVideoTrackHandler")]
			get {
				const string __id = "getVideoTrack.()Lcom/twilio/video/VideoTrack;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef moves ownership of the returned reference to the wrapper.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
