/*
 * Bridges the onFailure method of Java's CameraSession$CreateSessionCallback interface in both
 * directions. OnFailure sends a FailureType and a message string to a Java callback: the message
 * becomes a Java string, both go into a two-slot argument array, and the string is freed once the
 * call returns. n_OnFailure takes the same pair from Java, wraps the enum constant in
 * CameraSessionFailureType, reads the message and calls the managed OnFailure.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession$CreateSessionCallback", DoNotGenerateAcw=true)]
	internal partial class ICameraSessionCreateSessionCallbackInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraSessionCreateSessionCallback {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraSession$CreateSessionCallback", typeof (ICameraSessionCreateSessionCallbackInvoker));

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
		/// Global reference to the wrapped object's class, owned by this wrapper from the
		/// constructor until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.ICameraSessionCreateSessionCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraSessionCreateSessionCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraSession.CreateSessionCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICameraSessionCreateSessionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate around n_OnFailure is built on first request and then reused from the
		/// cached field.
		/// </summary>
		static Delegate GetOnFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_Handler ()
		{
			if (cb_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_ == null)
				cb_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_);
			return cb_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_;
		}

		static void n_OnFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.ICameraSessionCreateSessionCallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraSessionCreateSessionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The failure type arrives as a Java enum reference and is wrapped as
			// CameraSessionFailureType without taking ownership.
			global::Tvi.Webrtc.CameraSessionFailureType p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.CameraSessionFailureType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The message string is read with DoNotTransfer; Java's caller still owns the
			// reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_;
		public unsafe void OnFailure (global::Tvi.Webrtc.CameraSessionFailureType p0, string p1)
		{
			// The signature takes a CameraSession$FailureType and a String and returns void; the
			// ID is fetched once and cached.
			if (id_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_ == IntPtr.Zero)
				id_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ltvi/webrtc/CameraSession$FailureType;Ljava/lang/String;)V");
			// The message is converted before the array is filled, since slot 1 needs its
			// reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// Enum constants are Java objects, so p0 passes by its handle; null passes a Java
			// null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onFailure_Ltvi_webrtc_CameraSession_FailureType_Ljava_lang_String_, __args);
			// Frees the message string created above; p0's reference belongs to its wrapper and
			// isn't touched.
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
