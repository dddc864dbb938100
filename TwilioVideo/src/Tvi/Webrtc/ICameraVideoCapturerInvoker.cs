/*
 * Lets managed code drive a Java camera capturer object through ICameraVideoCapturer, and lets
 * Java invoke a managed implementation of the media recorder and switch methods. Each outgoing
 * call looks up a JNI method ID on first use against class_ref, packs its arguments into a JValue
 * array on the stack, and calls the Java method on Handle. Object arguments pass their own
 * handles, and null is sent as a zero reference. Incoming calls come through the static n_
 * methods, which convert each argument to its managed peer before forwarding. The capture members
 * inherited from IVideoCapturer have no n_ entry point in this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraVideoCapturer", DoNotGenerateAcw=true)]
	internal partial class ICameraVideoCapturerInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraVideoCapturer {

		/// <summary>
		/// Keyed by the Java interface name. It must agree with the Register attribute and with the
		/// type named in Validate's error message.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraVideoCapturer", typeof (ICameraVideoCapturerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Global reference to the wrapped object's runtime class, owned by this wrapper from the
		/// constructor until Dispose. Every method ID below is looked up on it.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.ICameraVideoCapturer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturer> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose Java object is not a CameraVideoCapturer before the base
		/// constructor keeps it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraVideoCapturer"));
			return handle;
		}

		/// <summary>
		/// Releases class_ref exactly once; the zeroed field guards a repeated Dispose. This does
		/// not call the Java dispose method, which is the explicit IVideoCapturer.Dispose further
		/// down.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the runtime class to a global reference so the cached method IDs stay valid
		/// outside the current JNI frame, then frees the temporary local reference.
		/// </summary>
		public ICameraVideoCapturerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the two-argument delegate once and caches it statically, so native code keeps
		/// calling a live instance.
		/// </summary>
		static Delegate GetAddMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_Handler ()
		{
			if (cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ == null)
				cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_);
			return cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_;
		}

		/// <summary>
		/// Resolves three peers from borrowed references: the receiver, the MediaRecorder and the
		/// handler. Each lookup leaves ownership with the Java caller.
		/// </summary>
		static void n_AddMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.ICameraVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaRecorder p0 = global::Java.Lang.Object.GetObject<global::Android.Media.MediaRecorder> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddMediaRecorderToCamera (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_;
		/// <summary>
		/// The signature takes a MediaRecorder and a MediaRecorderHandler and returns void. A null
		/// argument is sent as a zero handle, which JNI receives as Java null.
		/// </summary>
		public unsafe void AddMediaRecorderToCamera (global::Android.Media.MediaRecorder p0, global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler p1)
		{
			if (id_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ == IntPtr.Zero)
				id_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ = JNIEnv.GetMethodID (class_ref, "addMediaRecorderToCamera", "(Landroid/media/MediaRecorder;Ltvi/webrtc/CameraVideoCapturer$MediaRecorderHandler;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			JNIEnv.CallVoidMethod (Handle, id_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_, __args);
		}

		static Delegate cb_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_;
#pragma warning disable 0169
		static Delegate GetRemoveMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_Handler ()
		{
			if (cb_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ == null)
				cb_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_);
			return cb_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_;
		}

		static void n_RemoveMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Converts the borrowed handler reference to its managed interface before the call.
			global::Tvi.Webrtc.ICameraVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveMediaRecorderFromCamera (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_;
		/// <summary>
		/// One-slot argument array holding the handler's JNI handle, or zero when p0 is null.
		/// </summary>
		public unsafe void RemoveMediaRecorderFromCamera (global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler p0)
		{
			if (id_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ == IntPtr.Zero)
				id_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_ = JNIEnv.GetMethodID (class_ref, "removeMediaRecorderFromCamera", "(Ltvi/webrtc/CameraVideoCapturer$MediaRecorderHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_removeMediaRecorderFromCamera_Ltvi_webrtc_CameraVideoCapturer_MediaRecorderHandler_, __args);
		}

		static Delegate cb_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_;
#pragma warning disable 0169
		static Delegate GetSwitchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_Handler ()
		{
			if (cb_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_ == null)
				cb_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SwitchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_);
			return cb_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_;
		}

		static void n_SwitchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handler argument is turned into its managed peer, so the managed SwitchCamera
			// receives an interface reference rather than a raw handle.
			global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SwitchCamera (p0);
		}
#pragma warning restore 0169

		IntPtr id_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_;
		/// <summary>
		/// Looks up switchCamera once per instance and passes the handler's handle, or zero when p0
		/// is null.
		/// </summary>
		public unsafe void SwitchCamera (global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler p0)
		{
			if (id_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_ == IntPtr.Zero)
				id_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_ = JNIEnv.GetMethodID (class_ref, "switchCamera", "(Ltvi/webrtc/CameraVideoCapturer$CameraSwitchHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_switchCamera_Ltvi_webrtc_CameraVideoCapturer_CameraSwitchHandler_, __args);
		}

		IntPtr id_isScreencast;
		/// <summary>
		/// Property getter mapped to the Java method isScreencast with signature ()Z.
		/// CallBooleanMethod converts the returned jboolean to bool.
		/// </summary>
		public unsafe bool IsScreencast {
			get {
				if (id_isScreencast == IntPtr.Zero)
					id_isScreencast = JNIEnv.GetMethodID (class_ref, "isScreencast", "()Z");
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isScreencast);
				return __ret;
			}
		}

		IntPtr id_changeCaptureFormat_III;
		/// <summary>
		/// Signature (III)V takes three ints in declaration order p0, p1, p2, each in its own
		/// JValue slot.
		/// </summary>
		public unsafe void ChangeCaptureFormat (int p0, int p1, int p2)
		{
			if (id_changeCaptureFormat_III == IntPtr.Zero)
				id_changeCaptureFormat_III = JNIEnv.GetMethodID (class_ref, "changeCaptureFormat", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_changeCaptureFormat_III, __args);
		}

		IntPtr id_dispose;
		/// <summary>
		/// Explicit implementation of IVideoCapturer.Dispose, separate from Dispose(bool) above. It
		/// invokes the Java dispose() method on the wrapped capturer and does not release this
		/// wrapper's handle or class_ref. Code can reach it only through an IVideoCapturer
		/// reference.
		/// </summary>
		unsafe void global::Tvi.Webrtc.IVideoCapturer.Dispose ()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod (Handle, id_dispose);
		}

		IntPtr id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_;
		/// <summary>
		/// Passes the SurfaceTextureHelper, Context and CapturerObserver handles in that order; any
		/// null argument becomes a zero handle.
		/// </summary>
		public unsafe void Initialize (global::Tvi.Webrtc.SurfaceTextureHelper p0, global::Android.Content.Context p1, global::Tvi.Webrtc.IVideoCapturerCapturerObserver p2)
		{
			if (id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ == IntPtr.Zero)
				id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Ltvi/webrtc/SurfaceTextureHelper;Landroid/content/Context;Ltvi/webrtc/VideoCapturer$CapturerObserver;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_, __args);
		}

		IntPtr id_startCapture_III;
		/// <summary>
		/// Same (III)V marshalling as ChangeCaptureFormat, with its own cached method ID.
		/// </summary>
		public unsafe void StartCapture (int p0, int p1, int p2)
		{
			if (id_startCapture_III == IntPtr.Zero)
				id_startCapture_III = JNIEnv.GetMethodID (class_ref, "startCapture", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_startCapture_III, __args);
		}

		IntPtr id_stopCapture;
		/// <summary>
		/// A no-argument void call whose method ID is looked up on first use, like the others.
		/// </summary>
		public unsafe void StopCapture ()
		{
			if (id_stopCapture == IntPtr.Zero)
				id_stopCapture = JNIEnv.GetMethodID (class_ref, "stopCapture", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stopCapture);
		}
	}
}
