/*
 * Adapts a Java media recorder handler object to ICameraVideoCapturerMediaRecorderHandler and
 * carries success and error notifications in both directions. Managed calls look up
 * onMediaRecorderSuccess or onMediaRecorderError on the wrapped object's runtime class and invoke
 * them on Handle. The error text is turned into a temporary Java string for the call. Java calls
 * enter via the static n_ methods, which look up the managed peer and forward the notification.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraVideoCapturer$MediaRecorderHandler", DoNotGenerateAcw=true)]
	internal partial class ICameraVideoCapturerMediaRecorderHandlerInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler {

		/// <summary>
		/// Keyed by the nested Java type name; java_class_ref and Validate depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraVideoCapturer$MediaRecorderHandler", typeof (ICameraVideoCapturerMediaRecorderHandlerInvoker));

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
		/// Global reference to the wrapped object's concrete class, used for both method ID
		/// lookups. It is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual Java class, when the handle's object does
		/// not implement the handler interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraVideoCapturer.MediaRecorderHandler"));
			return handle;
		}

		/// <summary>
		/// Deletes class_ref once and zeroes it before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Keeps the runtime class as a global reference for later lookups and drops the local
		/// reference from GetObjectClass right away.
		/// </summary>
		public ICameraVideoCapturerMediaRecorderHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onMediaRecorderError_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for n_OnMediaRecorderError and keeps it in a static field.
		/// </summary>
		static Delegate GetOnMediaRecorderError_Ljava_lang_String_Handler ()
		{
			if (cb_onMediaRecorderError_Ljava_lang_String_ == null)
				cb_onMediaRecorderError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMediaRecorderError_Ljava_lang_String_);
			return cb_onMediaRecorderError_Ljava_lang_String_;
		}

		/// <summary>
		/// Both the receiver and the string argument are borrowed. The string is copied into
		/// managed memory before forwarding.
		/// </summary>
		static void n_OnMediaRecorderError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMediaRecorderError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMediaRecorderError_Ljava_lang_String_;
		/// <summary>
		/// Resolves onMediaRecorderError with signature (Ljava/lang/String;)V. It creates a local
		/// Java string for p0, passes it, and deletes it after the call.
		/// </summary>
		public unsafe void OnMediaRecorderError (string p0)
		{
			if (id_onMediaRecorderError_Ljava_lang_String_ == IntPtr.Zero)
				id_onMediaRecorderError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onMediaRecorderError", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onMediaRecorderError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onMediaRecorderSuccess;
#pragma warning disable 0169
		static Delegate GetOnMediaRecorderSuccessHandler ()
		{
			if (cb_onMediaRecorderSuccess == null)
				cb_onMediaRecorderSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnMediaRecorderSuccess);
			return cb_onMediaRecorderSuccess;
		}

		/// <summary>
		/// Forwards a success notification from Java without any argument conversion.
		/// </summary>
		static void n_OnMediaRecorderSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerMediaRecorderHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMediaRecorderSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onMediaRecorderSuccess;
		/// <summary>
		/// Calls onMediaRecorderSuccess with no arguments after looking up its method ID once.
		/// </summary>
		public unsafe void OnMediaRecorderSuccess ()
		{
			if (id_onMediaRecorderSuccess == IntPtr.Zero)
				id_onMediaRecorderSuccess = JNIEnv.GetMethodID (class_ref, "onMediaRecorderSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onMediaRecorderSuccess);
		}
	}
}
