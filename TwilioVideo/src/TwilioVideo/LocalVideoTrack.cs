/*
 * Wraps a Java LocalVideoTrack. The static Create overloads call the Java factory with a context,
 * an enabled flag and a capturer, plus optional constraints and a name, and return the wrapped
 * result. Instance members forward to the Java object through virtual JNI calls: they read the
 * capturer and the constraints, switch the track with Enable and call release through Release.
 * Each of these four instance methods has a cached delegate and an n_ callback, so Java-side calls
 * reach managed overrides. All class and method lookups share the static _members table.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalVideoTrack", DoNotGenerateAcw=true)]
	public partial class LocalVideoTrack : global::TwilioVideo.VideoTrack {

		/// <summary>
		/// Keyed to this class's Java name, so member IDs are looked up on LocalVideoTrack rather
		/// than on the VideoTrack base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalVideoTrack", typeof (LocalVideoTrack));

		/// <summary>
		/// Each cb_ field holds one callback delegate. Its Get…Handler method builds it lazily and
		/// reuses it afterwards.
		/// </summary>
		static Delegate cb_getVideoCapturer;
		static Delegate cb_getVideoConstraints;
		static Delegate cb_enable_Z;
		static Delegate cb_release;
		/// <summary>
		/// The new modifier hides the inherited class_ref, so ThresholdClass below returns this
		/// class's Java class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java track; transfer decides whether this wrapper takes ownership of
		/// the reference.
		/// </summary>
		protected LocalVideoTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate GetGetVideoCapturerHandler ()
		{
			// The first call builds the marshalling delegate around n_GetVideoCapturer; later
			// calls return the cached one.
			if (cb_getVideoCapturer == null)
				cb_getVideoCapturer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVideoCapturer);
			return cb_getVideoCapturer;
		}

		static IntPtr n_GetVideoCapturer (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to the Java caller, so DoNotTransfer leaves it untouched.
			global::TwilioVideo.LocalVideoTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override in a managed subclass decides the result,
			// which goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.VideoCapturer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='getVideoCapturer' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.IVideoCapturer VideoCapturer {
			[Register ("getVideoCapturer", "()Lcom/twilio/video/VideoCapturer;", "GetGetVideoCapturerHandler")]
			get {
				const string __id = "getVideoCapturer.()Lcom/twilio/video/VideoCapturer;";
				try {
					// Virtual invocation lets an override of getVideoCapturer answer; the method
					// ID comes from _members under __id.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is typed as the IVideoCapturer interface, and TransferLocalRef
					// gives the wrapper ownership of the returned local reference.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.IVideoCapturer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetVideoConstraintsHandler ()
		{
			if (cb_getVideoConstraints == null)
				cb_getVideoConstraints = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVideoConstraints);
			return cb_getVideoConstraints;
		}

		static IntPtr n_GetVideoConstraints (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as n_GetVideoCapturer: the managed VideoConstraints property supplies
			// the value that is handed back to Java.
			return JNIEnv.ToLocalJniHandle (__this.VideoConstraints);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='getVideoConstraints' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.VideoConstraints VideoConstraints {
			[Register ("getVideoConstraints", "()Lcom/twilio/video/VideoConstraints;", "GetGetVideoConstraintsHandler")]
			get {
				const string __id = "getVideoConstraints.()Lcom/twilio/video/VideoConstraints;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='com.twilio.video.VideoCapturer']]"
		[Register ("create", "(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;)Lcom/twilio/video/LocalVideoTrack;", "")]
		public static unsafe global::TwilioVideo.LocalVideoTrack Create (global::Android.Content.Context context, bool enabled, global::TwilioVideo.IVideoCapturer videoCapturer)
		{
			// This is a static factory, so no Java instance exists yet. The call goes through
			// StaticMethods, and the result is wrapped as a LocalVideoTrack.
			const string __id = "create.(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;)Lcom/twilio/video/LocalVideoTrack;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null context or a null capturer is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The bool is passed as a JNI boolean, which matches the Z in the signature.
			__args [1] = new JniArgumentValue (enabled);
			__args [2] = new JniArgumentValue ((videoCapturer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoCapturer).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='create' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='com.twilio.video.VideoCapturer'] and parameter[4][@type='com.twilio.video.VideoConstraints']]"
		[Register ("create", "(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Lcom/twilio/video/VideoConstraints;)Lcom/twilio/video/LocalVideoTrack;", "")]
		public static unsafe global::TwilioVideo.LocalVideoTrack Create (global::Android.Content.Context context, bool enabled, global::TwilioVideo.IVideoCapturer videoCapturer, global::TwilioVideo.VideoConstraints videoConstraints)
		{
			// Like the three-argument overload, with constraints in the fourth slot. A literal
			// null as the fourth argument matches both this overload and the one taking a string
			// name, so the call needs a cast such as (VideoConstraints)null.
			const string __id = "create.(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Lcom/twilio/video/VideoConstraints;)Lcom/twilio/video/LocalVideoTrack;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (enabled);
			__args [2] = new JniArgumentValue ((videoCapturer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoCapturer).Handle);
			__args [3] = new JniArgumentValue ((videoConstraints == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoConstraints).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='create' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='com.twilio.video.VideoCapturer'] and parameter[4][@type='com.twilio.video.VideoConstraints'] and parameter[5][@type='java.lang.String']]"
		[Register ("create", "(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Lcom/twilio/video/VideoConstraints;Ljava/lang/String;)Lcom/twilio/video/LocalVideoTrack;", "")]
		public static unsafe global::TwilioVideo.LocalVideoTrack Create (global::Android.Content.Context context, bool enabled, global::TwilioVideo.IVideoCapturer videoCapturer, global::TwilioVideo.VideoConstraints videoConstraints, string name)
		{
			// The name becomes a Java string local reference before the call. It is deleted in
			// finally, which also runs after the return inside try.
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "create.(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Lcom/twilio/video/VideoConstraints;Ljava/lang/String;)Lcom/twilio/video/LocalVideoTrack;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (enabled);
				__args [2] = new JniArgumentValue ((videoCapturer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoCapturer).Handle);
				__args [3] = new JniArgumentValue ((videoConstraints == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoConstraints).Handle);
				// Slot order follows the signature: context, enabled, capturer, constraints, then
				// name.
				__args [4] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted even when InvokeObjectMethod throws, so the string reference is always
				// freed.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='create' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='com.twilio.video.VideoCapturer'] and parameter[4][@type='java.lang.String']]"
		[Register ("create", "(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Ljava/lang/String;)Lcom/twilio/video/LocalVideoTrack;", "")]
		public static unsafe global::TwilioVideo.LocalVideoTrack Create (global::Android.Content.Context context, bool enabled, global::TwilioVideo.IVideoCapturer videoCapturer, string name)
		{
			// Same as the five-argument overload without constraints, so the name moves to slot 3.
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "create.(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Ljava/lang/String;)Lcom/twilio/video/LocalVideoTrack;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (enabled);
				__args [2] = new JniArgumentValue ((videoCapturer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoCapturer).Handle);
				__args [3] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate GetEnable_ZHandler ()
		{
			// Built once, then reused whenever the runtime registers the callback for enable(Z).
			if (cb_enable_Z == null)
				cb_enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Enable_Z);
			return cb_enable_Z;
		}

		static void n_Enable_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::TwilioVideo.LocalVideoTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual Enable, so a managed override receives the flag
			// passed from Java.
			__this.Enable (enabled);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enable", "(Z)V", "GetEnable_ZHandler")]
		public virtual unsafe void Enable (bool enabled)
		{
			const string __id = "enable.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			// A virtual void call whose only argument is a primitive, so there is no result and no
			// reference to release.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.LocalVideoTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalVideoTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java-side release() to the managed Release, which a subclass may
			// override.
			__this.Release ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalVideoTrack']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			// Passes no argument array (null), which matches the ()V signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}

}
