/*
 * Wraps a Java VideoCapturer object so managed code can query its screencast flag and supported
 * formats and start or stop capture, and routes Java calls on managed implementations back to
 * them. The constructor validates the handle and keeps a global reference to its runtime class.
 * Each member looks up its Java method ID against that class on first call and caches it. The
 * static n_ methods are the reverse path: they resolve the managed capturer and its arguments from
 * JNI handles, run the member, and convert any result back to a JNI value.
 */
namespace TwilioVideo
{
	using System;
	using System.Runtime;
	using System.Collections.Generic;
	using Android.Runtime;
	using Java.Interop;

	[Register ("com/twilio/video/VideoCapturer", DoNotGenerateAcw=true)]
	internal class IVideoCapturerInvoker : Java.Lang.Object,
		IVideoCapturer
	{

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IVideoCapturer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This check runs before the base constructor, so a handle that does not implement
			// VideoCapturer fails with InvalidCastException instead of producing a wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.VideoCapturer"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference taken in the constructor; zeroing it keeps a
		/// repeated Dispose from deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoCapturerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes from the instance, not the interface, so method lookups run against
			// the concrete implementation. The local reference is swapped for a global one because
			// locals expire when the JNI call returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_isScreencast;
		static Delegate cb_isScreencast;

		/// <summary>
		/// Creates the callback delegate once and caches it in a static field, which keeps it
		/// reachable instead of letting it be collected.
		/// </summary>
		static Delegate GetIsScreencastHandler ()
		{
			if (cb_isScreencast == null)
				cb_isScreencast = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScreencast);
			return cb_isScreencast;
		}

		static bool n_IsScreencast (IntPtr jnienv, IntPtr native__this)
		{
			TwilioVideo.IVideoCapturer __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsScreencast;
		}

		public bool IsScreencast {
			get {
				// The method ID is zero until the first call, which looks it up by name and the
				// ()Z signature and caches it for this instance.
				if (id_isScreencast == IntPtr.Zero)
					id_isScreencast = JNIEnv.GetMethodID (class_ref, "isScreencast", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isScreencast);
			}
		}

		IntPtr id_getSupportedFormats;
		static Delegate cb_getSupportedFormats;

		static Delegate GetGetSupportedFormatsHandler ()
		{
			if (cb_getSupportedFormats == null)
				cb_getSupportedFormats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportedFormats);
			return cb_getSupportedFormats;
		}

		static IntPtr n_GetSupportedFormats (IntPtr jnienv, IntPtr native__this)
		{
			TwilioVideo.IVideoCapturer __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed list into a Java list and returns a local reference for the Java
			// caller to receive.
			return JavaList<TwilioVideo.VideoFormat>.ToLocalJniHandle (__this.SupportedFormats);
		}

		public System.Collections.Generic.IList<TwilioVideo.VideoFormat> SupportedFormats {
			get {
				if (id_getSupportedFormats == IntPtr.Zero)
					id_getSupportedFormats = JNIEnv.GetMethodID (class_ref, "getSupportedFormats", "()Ljava/util/List;");
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// takes ownership of it.
				return JavaList<TwilioVideo.VideoFormat>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSupportedFormats), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_;
		static Delegate cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_;

		static Delegate GetStartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_Handler ()
		{
			if (cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ == null)
				cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_);
			return cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_;
		}

		static void n_StartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			TwilioVideo.IVideoCapturer __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are borrowed from the Java caller, so they are wrapped with
			// DoNotTransfer; a zero handle yields a null argument.
			TwilioVideo.VideoFormat p0 = Java.Lang.Object.GetObject<TwilioVideo.VideoFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			TwilioVideo.IVideoCapturerListener p1 = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturerListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StartCapture (p0, p1);
		}

		unsafe public void StartCapture (TwilioVideo.VideoFormat p0, TwilioVideo.IVideoCapturerListener p1)
		{
			if (id_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ == IntPtr.Zero)
				id_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ = JNIEnv.GetMethodID (class_ref, "startCapture", "(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V");
			// Arguments go into a two-slot stack array in Java parameter order, format then
			// listener. A null argument is sent as a zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_, __args);
		}

		IntPtr id_stopCapture;
		static Delegate cb_stopCapture;

		static Delegate GetStopCaptureHandler ()
		{
			if (cb_stopCapture == null)
				cb_stopCapture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopCapture);
			return cb_stopCapture;
		}

		static void n_StopCapture (IntPtr jnienv, IntPtr native__this)
		{
			TwilioVideo.IVideoCapturer __this = Java.Lang.Object.GetObject<TwilioVideo.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopCapture ();
		}

		public void StopCapture ()
		{
			// Uses the same lazy lookup as the other members: the stopCapture ()V ID is resolved
			// once per instance and then reused.
			if (id_stopCapture == IntPtr.Zero)
				id_stopCapture = JNIEnv.GetMethodID (class_ref, "stopCapture", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stopCapture);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoCapturer", typeof (IVideoCapturerInvoker));

	}
}
