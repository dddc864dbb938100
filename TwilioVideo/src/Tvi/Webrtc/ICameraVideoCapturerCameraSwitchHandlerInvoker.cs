/*
 * Binds the Java camera switch handler interface to ICameraVideoCapturerCameraSwitchHandler. A
 * switch result can go from managed code into the Java object, or from Java into a managed
 * implementation. Outgoing calls look up method IDs on first use against class_ref, the runtime
 * class captured in the constructor. Incoming calls enter through the static n_ methods, which are
 * reached by cached delegates. class_ref is held as a global reference from construction until
 * Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraVideoCapturer$CameraSwitchHandler", DoNotGenerateAcw=true)]
	internal partial class ICameraVideoCapturerCameraSwitchHandlerInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler {

		/// <summary>
		/// Keyed by the nested Java type name. Validate checks handles against the class this
		/// resolves.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraVideoCapturer$CameraSwitchHandler", typeof (ICameraVideoCapturerCameraSwitchHandlerInvoker));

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
		/// Runtime class of the wrapped object, held as a global reference. Both method ID lookups
		/// below use it.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraVideoCapturer.CameraSwitchHandler"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference and zeroes it before base disposal, so a second call
		/// does nothing here.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor stores the handle. The body then turns the
		/// runtime class into a global reference for the method ID lookups.
		/// </summary>
		public ICameraVideoCapturerCameraSwitchHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCameraSwitchDone_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and keeps it in the static field, so native code
		/// always calls the same live instance.
		/// </summary>
		static Delegate GetOnCameraSwitchDone_ZHandler ()
		{
			if (cb_onCameraSwitchDone_Z == null)
				cb_onCameraSwitchDone_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCameraSwitchDone_Z);
			return cb_onCameraSwitchDone_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to bool, so only the receiver has to be
		/// resolved before forwarding.
		/// </summary>
		static void n_OnCameraSwitchDone_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraSwitchDone (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCameraSwitchDone_Z;
		/// <summary>
		/// Signature (Z)V takes one boolean and returns void. The bool goes straight into the
		/// JValue slot, so unlike the string callbacks no local reference has to be freed
		/// afterwards.
		/// </summary>
		public unsafe void OnCameraSwitchDone (bool p0)
		{
			if (id_onCameraSwitchDone_Z == IntPtr.Zero)
				id_onCameraSwitchDone_Z = JNIEnv.GetMethodID (class_ref, "onCameraSwitchDone", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onCameraSwitchDone_Z, __args);
		}

		static Delegate cb_onCameraSwitchError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCameraSwitchError_Ljava_lang_String_Handler ()
		{
			if (cb_onCameraSwitchError_Ljava_lang_String_ == null)
				cb_onCameraSwitchError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraSwitchError_Ljava_lang_String_);
			return cb_onCameraSwitchError_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument is borrowed from the Java caller and copied into a managed string.
		/// </summary>
		static void n_OnCameraSwitchError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraSwitchHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraSwitchError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCameraSwitchError_Ljava_lang_String_;
		/// <summary>
		/// Allocates a Java string local reference for p0, passes it, and deletes it once the call
		/// returns.
		/// </summary>
		public unsafe void OnCameraSwitchError (string p0)
		{
			if (id_onCameraSwitchError_Ljava_lang_String_ == IntPtr.Zero)
				id_onCameraSwitchError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCameraSwitchError", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onCameraSwitchError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
