/*
 * Bridges the Java CameraEnumerator interface both ways: the public methods call a Java enumerator
 * to list camera names, ask which way a named camera faces, read its capture formats and create a
 * capturer, and each n_ method lets Java make the same calls on a managed implementation. Each
 * outbound call looks up its method ID once against class_ref, the global reference to the
 * object's class that the constructor takes and Dispose frees. String arguments become Java
 * strings for the length of one call and are deleted right after it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraEnumerator", DoNotGenerateAcw=true)]
	internal partial class ICameraEnumeratorInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraEnumerator {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraEnumerator", typeof (ICameraEnumeratorInvoker));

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
		/// Global reference to the wrapped object's runtime class; set in the constructor, deleted
		/// and zeroed in Dispose, and every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.ICameraEnumerator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraEnumerator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object doesn't implement tvi.webrtc.CameraEnumerator throws
			// InvalidCastException naming its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraEnumerator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICameraEnumeratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one, then the
			// local one is deleted so it doesn't pile up in the native frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_CreateCapturer on the first request and caches it in the
		/// field above.
		/// </summary>
		static Delegate GetCreateCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_Handler ()
		{
			if (cb_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_ == null)
				cb_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_);
			return cb_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_;
		}

		static IntPtr n_CreateCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.ICameraEnumerator __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraEnumerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string and handler references belong to Java's caller, so both are read
			// with DoNotTransfer and left for it to free.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler> (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the capturer the managed
			// implementation returned, as the native method's result.
			return JNIEnv.ToLocalJniHandle (__this.CreateCapturer (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_;
		public unsafe global::Tvi.Webrtc.ICameraVideoCapturer CreateCapturer (string p0, global::Tvi.Webrtc.ICameraVideoCapturerCameraEventsHandler p1)
		{
			// Signature: a String and a CameraEventsHandler in, a CameraVideoCapturer out.
			if (id_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_ == IntPtr.Zero)
				id_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_ = JNIEnv.GetMethodID (class_ref, "createCapturer", "(Ljava/lang/String;Ltvi/webrtc/CameraVideoCapturer$CameraEventsHandler;)Ltvi/webrtc/CameraVideoCapturer;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// stackalloc keeps the argument array on the stack; it lives until this method
			// returns, which outlasts the Java call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// A null handler is sent to Java as a null reference instead of reading its Handle.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			// The result comes back as a local reference that GetObject takes over with
			// TransferLocalRef, returning a managed wrapper for the capturer.
			global::Tvi.Webrtc.ICameraVideoCapturer __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraVideoCapturer> (JNIEnv.CallObjectMethod (Handle, id_createCapturer_Ljava_lang_String_Ltvi_webrtc_CameraVideoCapturer_CameraEventsHandler_, __args), JniHandleOwnership.TransferLocalRef);
			// native_p0 is freed only after the call, since Java reads the string during it.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getDeviceNames;
#pragma warning disable 0169
		static Delegate GetGetDeviceNamesHandler ()
		{
			if (cb_getDeviceNames == null)
				cb_getDeviceNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceNames);
			return cb_getDeviceNames;
		}

		static IntPtr n_GetDeviceNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.ICameraEnumerator __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraEnumerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java String[] from the managed names for Java to receive as the
			// result.
			return JNIEnv.NewArray (__this.GetDeviceNames ());
		}
#pragma warning restore 0169

		IntPtr id_getDeviceNames;
		public unsafe string[] GetDeviceNames ()
		{
			if (id_getDeviceNames == IntPtr.Zero)
				id_getDeviceNames = JNIEnv.GetMethodID (class_ref, "getDeviceNames", "()[Ljava/lang/String;");
			// The Java String[] comes back as a local reference; GetArray turns it into a managed
			// string[] and, through TransferLocalRef, releases the reference.
			string[] __ret = (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getDeviceNames), JniHandleOwnership.TransferLocalRef, typeof (string));
			return __ret;
		}

		static Delegate cb_getSupportedFormats_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSupportedFormats_Ljava_lang_String_Handler ()
		{
			if (cb_getSupportedFormats_Ljava_lang_String_ == null)
				cb_getSupportedFormats_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSupportedFormats_Ljava_lang_String_);
			return cb_getSupportedFormats_Ljava_lang_String_;
		}

		static IntPtr n_GetSupportedFormats_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraEnumerator __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraEnumerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed list goes back to Java through JavaList's ToLocalJniHandle, which yields
			// a local reference to a java.util.List.
			return global::Android.Runtime.JavaList<global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat>.ToLocalJniHandle (__this.GetSupportedFormats (p0));
		}
#pragma warning restore 0169

		IntPtr id_getSupportedFormats_Ljava_lang_String_;
		public unsafe global::System.Collections.Generic.IList<global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat> GetSupportedFormats (string p0)
		{
			if (id_getSupportedFormats_Ljava_lang_String_ == IntPtr.Zero)
				id_getSupportedFormats_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSupportedFormats", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// FromJniHandle takes the returned java.util.List reference and presents it as
			// IList<CaptureFormat>.
			global::System.Collections.Generic.IList<global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat> __ret = global::Android.Runtime.JavaList<global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSupportedFormats_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isBackFacing_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsBackFacing_Ljava_lang_String_Handler ()
		{
			if (cb_isBackFacing_Ljava_lang_String_ == null)
				cb_isBackFacing_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsBackFacing_Ljava_lang_String_);
			return cb_isBackFacing_Ljava_lang_String_;
		}

		static bool n_IsBackFacing_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraEnumerator __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraEnumerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The bool result goes straight back to Java; a primitive needs no reference handling.
			return __this.IsBackFacing (p0);
		}
#pragma warning restore 0169

		IntPtr id_isBackFacing_Ljava_lang_String_;
		public unsafe bool IsBackFacing (string p0)
		{
			if (id_isBackFacing_Ljava_lang_String_ == IntPtr.Zero)
				id_isBackFacing_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isBackFacing", "(Ljava/lang/String;)Z");
			// As in GetSupportedFormats, the camera name becomes a Java string for this call only.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// "Z" in the signature is Java boolean, so CallBooleanMethod returns the answer
			// directly.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isBackFacing_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isFrontFacing_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsFrontFacing_Ljava_lang_String_Handler ()
		{
			if (cb_isFrontFacing_Ljava_lang_String_ == null)
				cb_isFrontFacing_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsFrontFacing_Ljava_lang_String_);
			return cb_isFrontFacing_Ljava_lang_String_;
		}

		static bool n_IsFrontFacing_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ICameraEnumerator __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraEnumerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsFrontFacing (p0);
		}
#pragma warning restore 0169

		IntPtr id_isFrontFacing_Ljava_lang_String_;
		/// <summary>
		/// IsFrontFacing and IsBackFacing are separate Java calls; this wrapper doesn't derive one
		/// from the other.
		/// </summary>
		public unsafe bool IsFrontFacing (string p0)
		{
			if (id_isFrontFacing_Ljava_lang_String_ == IntPtr.Zero)
				id_isFrontFacing_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isFrontFacing", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isFrontFacing_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
