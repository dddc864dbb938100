/*
 * Wraps a Java VideoCapturer so managed code can drive it, and routes Java calls on VideoCapturer
 * into managed implementations. Each managed member resolves its JNI method ID once against the
 * object's runtime class, which the constructor stores in class_ref, and then makes the call. The
 * static n_ methods do the reverse, wrapping incoming handles as managed objects and forwarding
 * them to IVideoCapturer. Dispose releases class_ref before the base peer is torn down, so no
 * member may be called after that.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoCapturer", DoNotGenerateAcw=true)]
	internal partial class IVideoCapturerInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoCapturer {

		/// <summary>
		/// Names the Java interface by its JNI name; Validate checks handles against its class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoCapturer", typeof (IVideoCapturerInvoker));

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

		IntPtr class_ref;

		public static global::Tvi.Webrtc.IVideoCapturer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An object that doesn't implement VideoCapturer is refused with an
			// InvalidCastException naming its actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoCapturer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The class reference is freed only if still set, then zeroed so a repeated Dispose
			// skips it.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoCapturerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Method IDs are looked up on this runtime class; it is kept as a global reference so
			// it survives past the constructor's JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isScreencast;
#pragma warning disable 0169
		static Delegate GetIsScreencastHandler ()
		{
			// Each callback getter builds its delegate on first request and caches it in a static
			// field shared by all instances.
			if (cb_isScreencast == null)
				cb_isScreencast = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScreencast);
			return cb_isScreencast;
		}

		/// <summary>
		/// Returns the managed implementation's value directly as the JNI boolean result.
		/// </summary>
		static bool n_IsScreencast (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsScreencast;
		}
#pragma warning restore 0169

		IntPtr id_isScreencast;
		public unsafe bool IsScreencast {
			get {
				// Only the method ID is cached; every read of IsScreencast makes a fresh JNI call,
				// so the value can differ between reads.
				if (id_isScreencast == IntPtr.Zero)
					id_isScreencast = JNIEnv.GetMethodID (class_ref, "isScreencast", "()Z");
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isScreencast);
				return __ret;
			}
		}

		static Delegate cb_changeCaptureFormat_III;
#pragma warning disable 0169
		static Delegate GetChangeCaptureFormat_IIIHandler ()
		{
			if (cb_changeCaptureFormat_III == null)
				cb_changeCaptureFormat_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_ChangeCaptureFormat_III);
			return cb_changeCaptureFormat_III;
		}

		static void n_ChangeCaptureFormat_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Tvi.Webrtc.IVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The three ints are forwarded in the same order they arrive.
			__this.ChangeCaptureFormat (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_changeCaptureFormat_III;
		public unsafe void ChangeCaptureFormat (int p0, int p1, int p2)
		{
			if (id_changeCaptureFormat_III == IntPtr.Zero)
				id_changeCaptureFormat_III = JNIEnv.GetMethodID (class_ref, "changeCaptureFormat", "(III)V");
			// The three ints go into the argument array in the order p0, p1, p2, matching the
			// (III) signature position by position.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_changeCaptureFormat_III, __args);
		}

		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Called with the target's handle, which is mapped to the managed object without taking
		/// ownership before forwarding.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}
#pragma warning restore 0169

		IntPtr id_dispose;
		/// <summary>
		/// Implemented explicitly to keep it apart from the peer's own public Dispose. This one
		/// invokes the Java dispose method and leaves the managed peer and class_ref in place,
		/// while the public Dispose releases them.
		/// </summary>
		unsafe void global::Tvi.Webrtc.IVideoCapturer.Dispose ()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod (Handle, id_dispose);
		}

		static Delegate cb_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_;
#pragma warning disable 0169
		static Delegate GetInitialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_Handler ()
		{
			if (cb_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ == null)
				cb_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_);
			return cb_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_;
		}

		static void n_Initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Tvi.Webrtc.IVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each incoming handle is wrapped as its managed type without taking ownership; the
			// Java caller keeps all three references.
			global::Tvi.Webrtc.SurfaceTextureHelper p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SurfaceTextureHelper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.IVideoCapturerCapturerObserver p2 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturerCapturerObserver> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_;
		public unsafe void Initialize (global::Tvi.Webrtc.SurfaceTextureHelper p0, global::Android.Content.Context p1, global::Tvi.Webrtc.IVideoCapturerCapturerObserver p2)
		{
			if (id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ == IntPtr.Zero)
				id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Ltvi/webrtc/SurfaceTextureHelper;Landroid/content/Context;Ltvi/webrtc/VideoCapturer$CapturerObserver;)V");
			JValue* __args = stackalloc JValue [3];
			// Each argument becomes its existing Handle, or Java null when it is null, so no
			// temporary references need freeing afterward.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Ltvi_webrtc_SurfaceTextureHelper_Landroid_content_Context_Ltvi_webrtc_VideoCapturer_CapturerObserver_, __args);
		}

		static Delegate cb_startCapture_III;
#pragma warning disable 0169
		static Delegate GetStartCapture_IIIHandler ()
		{
			if (cb_startCapture_III == null)
				cb_startCapture_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_StartCapture_III);
			return cb_startCapture_III;
		}

		static void n_StartCapture_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Tvi.Webrtc.IVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the three ints unchanged and in order.
			__this.StartCapture (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_startCapture_III;
		public unsafe void StartCapture (int p0, int p1, int p2)
		{
			if (id_startCapture_III == IntPtr.Zero)
				id_startCapture_III = JNIEnv.GetMethodID (class_ref, "startCapture", "(III)V");
			// Same layout as ChangeCaptureFormat: three ints in order, matching (III).
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_startCapture_III, __args);
		}

		static Delegate cb_stopCapture;
#pragma warning disable 0169
		static Delegate GetStopCaptureHandler ()
		{
			if (cb_stopCapture == null)
				cb_stopCapture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopCapture);
			return cb_stopCapture;
		}

		static void n_StopCapture (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoCapturer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Stopping takes no arguments, so only the target object is mapped.
			__this.StopCapture ();
		}
#pragma warning restore 0169

		IntPtr id_stopCapture;
		public unsafe void StopCapture ()
		{
			// Resolved once per instance; a zero ID means no lookup has happened yet.
			if (id_stopCapture == IntPtr.Zero)
				id_stopCapture = JNIEnv.GetMethodID (class_ref, "stopCapture", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stopCapture);
		}
	}
}
