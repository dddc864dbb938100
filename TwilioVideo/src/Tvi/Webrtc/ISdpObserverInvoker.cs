/*
 * Bridges the Java SdpObserver interface in both directions. Managed calls go through the instance
 * methods, each resolving its JNI method ID once against the object's runtime class and invoking
 * it on the wrapped object. Java calls arrive at the static n_ methods, which wrap the raw handles
 * as managed objects and forward to the ISdpObserver implementation. The class reference taken in
 * the constructor backs every ID lookup, so it must stay valid until Dispose releases it. String
 * arguments exist as temporary Java strings only for the length of one call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/SdpObserver", DoNotGenerateAcw=true)]
	internal partial class ISdpObserverInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ISdpObserver {

		/// <summary>
		/// Describes the Java interface by its JNI name; ThresholdType and java_class_ref both read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/SdpObserver", typeof (ISdpObserverInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's runtime class held in class_ref rather than the interface's class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Tvi.Webrtc.ISdpObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ISdpObserver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// JNI IsInstanceOf is true for any class implementing the interface, directly or
			// through a superclass, so any implementer passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.SdpObserver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after deletion so a second Dispose doesn't delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISdpObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Runs after Validate and the base constructor, so Handle is already set when the
			// class is fetched.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCreateFailure_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCreateFailure_Ljava_lang_String_Handler ()
		{
			// The delegate is built on first request and reused afterward through this static
			// field, shared by every instance.
			if (cb_onCreateFailure_Ljava_lang_String_ == null)
				cb_onCreateFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreateFailure_Ljava_lang_String_);
			return cb_onCreateFailure_Ljava_lang_String_;
		}

		static void n_OnCreateFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ISdpObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ISdpObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string handle into a managed string without taking ownership of
			// the reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreateFailure (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCreateFailure_Ljava_lang_String_;
		public unsafe void OnCreateFailure (string p0)
		{
			if (id_onCreateFailure_Ljava_lang_String_ == IntPtr.Zero)
				id_onCreateFailure_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCreateFailure", "(Ljava/lang/String;)V");
			// NewString yields a local reference; it is deleted after the call so repeated calls
			// don't fill the JNI local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Stack memory is enough here: the argument array only has to outlive the synchronous
			// CallVoidMethod.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onCreateFailure_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onCreateSuccess_Ltvi_webrtc_SessionDescription_;
#pragma warning disable 0169
		static Delegate GetOnCreateSuccess_Ltvi_webrtc_SessionDescription_Handler ()
		{
			if (cb_onCreateSuccess_Ltvi_webrtc_SessionDescription_ == null)
				cb_onCreateSuccess_Ltvi_webrtc_SessionDescription_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreateSuccess_Ltvi_webrtc_SessionDescription_);
			return cb_onCreateSuccess_Ltvi_webrtc_SessionDescription_;
		}

		static void n_OnCreateSuccess_Ltvi_webrtc_SessionDescription_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ISdpObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ISdpObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The session description handle is wrapped as a managed SessionDescription without
			// taking ownership.
			global::Tvi.Webrtc.SessionDescription p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SessionDescription> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreateSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCreateSuccess_Ltvi_webrtc_SessionDescription_;
		public unsafe void OnCreateSuccess (global::Tvi.Webrtc.SessionDescription p0)
		{
			if (id_onCreateSuccess_Ltvi_webrtc_SessionDescription_ == IntPtr.Zero)
				id_onCreateSuccess_Ltvi_webrtc_SessionDescription_ = JNIEnv.GetMethodID (class_ref, "onCreateSuccess", "(Ltvi/webrtc/SessionDescription;)V");
			JValue* __args = stackalloc JValue [1];
			// Unlike the string methods, an object argument needs no temporary reference: its
			// existing Handle is passed, or Java null for a null argument.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onCreateSuccess_Ltvi_webrtc_SessionDescription_, __args);
		}

		static Delegate cb_onSetFailure_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSetFailure_Ljava_lang_String_Handler ()
		{
			if (cb_onSetFailure_Ljava_lang_String_ == null)
				cb_onSetFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSetFailure_Ljava_lang_String_);
			return cb_onSetFailure_Ljava_lang_String_;
		}

		static void n_OnSetFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.ISdpObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ISdpObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSetFailure (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSetFailure_Ljava_lang_String_;
		public unsafe void OnSetFailure (string p0)
		{
			// The signature string must match the Java declaration exactly, or the method lookup
			// fails.
			if (id_onSetFailure_Ljava_lang_String_ == IntPtr.Zero)
				id_onSetFailure_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSetFailure", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onSetFailure_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onSetSuccess;
#pragma warning disable 0169
		static Delegate GetOnSetSuccessHandler ()
		{
			if (cb_onSetSuccess == null)
				cb_onSetSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSetSuccess);
			return cb_onSetSuccess;
		}

		static void n_OnSetSuccess (IntPtr jnienv, IntPtr native__this)
		{
			// OnSetSuccess carries no data, so only the target object needs mapping.
			global::Tvi.Webrtc.ISdpObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ISdpObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSetSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onSetSuccess;
		public unsafe void OnSetSuccess ()
		{
			if (id_onSetSuccess == IntPtr.Zero)
				id_onSetSuccess = JNIEnv.GetMethodID (class_ref, "onSetSuccess", "()V");
			// The call passes no argument array, matching the ()V signature.
			JNIEnv.CallVoidMethod (Handle, id_onSetSuccess);
		}
	}
}
