/*
 * Wraps a Java object that implements the camera events handler interface so that managed code can
 * use it as ICameraVideoCapturerCameraEventsHandler, and it routes calls in both directions. A
 * managed call such as OnCameraError looks up a JNI method ID on the wrapped object's runtime
 * class. It turns any string argument into a JNI local reference and invokes the Java method on
 * Handle. A call from Java arrives through a static n_ method, reached via a cached delegate,
 * which resolves the managed peer of the Java receiver and forwards to the same interface member.
 * The constructor validates the handle and captures class_ref before any call can run, and Dispose
 * releases that class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraVideoCapturer$CameraEventsHandler", DoNotGenerateAcw=true)]
	internal partial class ICameraVideoCapturerCameraEventsHandlerInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler {

		/// <summary>
		/// Peer metadata keyed by the Java interface name. Both java_class_ref and JniPeerMembers
		/// read from it, so this string must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraVideoCapturer$CameraEventsHandler", typeof (ICameraVideoCapturerCameraEventsHandlerInvoker));

		/// <summary>
		/// Handle of the interface class itself, which Validate uses for its instance check. It
		/// differs from class_ref, which holds the concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the wrapped object's runtime class, paired with
		/// ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor and released in Dispose. Every GetMethodID lookup below resolves against it,
		/// so it must be non-zero before any interface call.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle. The transfer argument says whether the caller's
		/// JNI reference is handed over to that peer.
		/// </summary>
		public static global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface is rejected with InvalidCastException before a peer exists. The
		/// error message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraVideoCapturer.CameraEventsHandler"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference before the base releases the object's own handle.
		/// Zeroing the field makes a repeated Dispose skip the delete, so the same reference is
		/// never freed twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame.
		/// The constructor promotes it to a global reference that lives as long as this wrapper,
		/// then deletes the local one at once so the local reference table does not fill.
		/// </summary>
		public ICameraVideoCapturerCameraEventsHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created once per type and kept in a static field. This keeps the delegate alive while
		/// native code may call through it, and every later Get call returns the same instance.
		/// </summary>
		static Delegate cb_onCameraClosed;
#pragma warning disable 0169
		static Delegate GetOnCameraClosedHandler ()
		{
			if (cb_onCameraClosed == null)
				cb_onCameraClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCameraClosed);
			return cb_onCameraClosed;
		}

		/// <summary>
		/// Entry point for calls from Java. native__this is borrowed (DoNotTransfer), so the peer
		/// lookup does not take ownership of the caller's reference before forwarding to the
		/// managed implementation.
		/// </summary>
		static void n_OnCameraClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraClosed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, where zero means it has not been looked up yet. The
		/// lookup uses class_ref with signature ()V, meaning no arguments and a void return.
		/// </summary>
		IntPtr id_onCameraClosed;
		public unsafe void OnCameraClosed ()
		{
			if (id_onCameraClosed == IntPtr.Zero)
				id_onCameraClosed = JNIEnv.GetMethodID (class_ref, "onCameraClosed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCameraClosed);
		}

		static Delegate cb_onCameraDisconnected;
#pragma warning disable 0169
		static Delegate GetOnCameraDisconnectedHandler ()
		{
			if (cb_onCameraDisconnected == null)
				cb_onCameraDisconnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCameraDisconnected);
			return cb_onCameraDisconnected;
		}

		/// <summary>
		/// Same shape as n_OnCameraClosed: resolve the borrowed receiver, then forward.
		/// </summary>
		static void n_OnCameraDisconnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraDisconnected ();
		}
#pragma warning restore 0169

		IntPtr id_onCameraDisconnected;
		public unsafe void OnCameraDisconnected ()
		{
			if (id_onCameraDisconnected == IntPtr.Zero)
				id_onCameraDisconnected = JNIEnv.GetMethodID (class_ref, "onCameraDisconnected", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCameraDisconnected);
		}

		static Delegate cb_onCameraError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCameraError_Ljava_lang_String_Handler ()
		{
			if (cb_onCameraError_Ljava_lang_String_ == null)
				cb_onCameraError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraError_Ljava_lang_String_);
			return cb_onCameraError_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is borrowed, so GetString copies it into a managed string and leaves the
		/// caller's reference alone.
		/// </summary>
		static void n_OnCameraError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCameraError_Ljava_lang_String_;
		/// <summary>
		/// Creates a Java string as a local reference and passes it in a one-slot JValue array on
		/// the stack. The string is deleted after the call returns, so repeated calls do not pile
		/// up local references.
		/// </summary>
		public unsafe void OnCameraError (string p0)
		{
			if (id_onCameraError_Ljava_lang_String_ == IntPtr.Zero)
				id_onCameraError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCameraError", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onCameraError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onCameraFreezed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCameraFreezed_Ljava_lang_String_Handler ()
		{
			if (cb_onCameraFreezed_Ljava_lang_String_ == null)
				cb_onCameraFreezed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraFreezed_Ljava_lang_String_);
			return cb_onCameraFreezed_Ljava_lang_String_;
		}

		static void n_OnCameraFreezed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraFreezed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCameraFreezed_Ljava_lang_String_;
		/// <summary>
		/// Same marshalling as OnCameraError: the local string reference exists only for the
		/// duration of CallVoidMethod.
		/// </summary>
		public unsafe void OnCameraFreezed (string p0)
		{
			if (id_onCameraFreezed_Ljava_lang_String_ == IntPtr.Zero)
				id_onCameraFreezed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCameraFreezed", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onCameraFreezed_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onCameraOpening_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCameraOpening_Ljava_lang_String_Handler ()
		{
			if (cb_onCameraOpening_Ljava_lang_String_ == null)
				cb_onCameraOpening_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraOpening_Ljava_lang_String_);
			return cb_onCameraOpening_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed string argument before forwarding, as the other string callbacks do.
		/// </summary>
		static void n_OnCameraOpening_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraOpening (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCameraOpening_Ljava_lang_String_;
		/// <summary>
		/// Resolves onCameraOpening with a single String parameter, then creates, passes and frees
		/// a temporary Java string, as in OnCameraError.
		/// </summary>
		public unsafe void OnCameraOpening (string p0)
		{
			if (id_onCameraOpening_Ljava_lang_String_ == IntPtr.Zero)
				id_onCameraOpening_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCameraOpening", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onCameraOpening_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onFirstFrameAvailable;
#pragma warning disable 0169
		static Delegate GetOnFirstFrameAvailableHandler ()
		{
			if (cb_onFirstFrameAvailable == null)
				cb_onFirstFrameAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFirstFrameAvailable);
			return cb_onFirstFrameAvailable;
		}

		/// <summary>
		/// Resolves the peer and forwards; the Java receiver reference stays owned by the caller.
		/// </summary>
		static void n_OnFirstFrameAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFirstFrameAvailable ();
		}
#pragma warning restore 0169

		IntPtr id_onFirstFrameAvailable;
		/// <summary>
		/// Looks up onFirstFrameAvailable with signature ()V on first use. There are no arguments,
		/// so no local references are created.
		/// </summary>
		public unsafe void OnFirstFrameAvailable ()
		{
			if (id_onFirstFrameAvailable == IntPtr.Zero)
				id_onFirstFrameAvailable = JNIEnv.GetMethodID (class_ref, "onFirstFrameAvailable", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onFirstFrameAvailable);
		}
	}
}
