/*
 * Lets managed code drive a Java VideoCapturer.CapturerObserver and lets Java invoke a managed
 * implementation of it. Managed calls resolve each JNI method ID once, against the object's
 * runtime class held in class_ref, and then invoke it with a stack-allocated argument array. Java
 * calls arrive at the static n_ methods, which wrap handles as managed objects and forward them to
 * the interface. The constructor must obtain class_ref before any method is called, and Dispose
 * releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoCapturer$CapturerObserver", DoNotGenerateAcw=true)]
	internal partial class IVideoCapturerCapturerObserverInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoCapturerCapturerObserver {

		/// <summary>
		/// The JNI name uses $ for the nested Java interface, while the error message in Validate
		/// uses the dotted form.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoCapturer$CapturerObserver", typeof (IVideoCapturerCapturerObserverInvoker));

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

		public static global::Tvi.Webrtc.IVideoCapturerCapturerObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturerCapturerObserver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoCapturer.CapturerObserver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The class reference is deleted before base.Dispose and then zeroed, so a repeated
			// Dispose doesn't free it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoCapturerCapturerObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is already set by the base constructor, so the runtime class can be fetched
			// here; the local reference is freed after promotion to a global one.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCapturerStarted_Z;
#pragma warning disable 0169
		static Delegate GetOnCapturerStarted_ZHandler ()
		{
			// Created on first request and cached in a static field, so every later request
			// returns the same delegate.
			if (cb_onCapturerStarted_Z == null)
				cb_onCapturerStarted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCapturerStarted_Z);
			return cb_onCapturerStarted_Z;
		}

		/// <summary>
		/// The boolean arrives as a managed bool, so only the target object needs converting.
		/// </summary>
		static void n_OnCapturerStarted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Tvi.Webrtc.IVideoCapturerCapturerObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturerCapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCapturerStarted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCapturerStarted_Z;
		public unsafe void OnCapturerStarted (bool p0)
		{
			if (id_onCapturerStarted_Z == IntPtr.Zero)
				id_onCapturerStarted_Z = JNIEnv.GetMethodID (class_ref, "onCapturerStarted", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// JValue carries the bool as a Java boolean for the (Z)V signature.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onCapturerStarted_Z, __args);
		}

		static Delegate cb_onCapturerStopped;
#pragma warning disable 0169
		static Delegate GetOnCapturerStoppedHandler ()
		{
			if (cb_onCapturerStopped == null)
				cb_onCapturerStopped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCapturerStopped);
			return cb_onCapturerStopped;
		}

		static void n_OnCapturerStopped (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoCapturerCapturerObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturerCapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCapturerStopped ();
		}
#pragma warning restore 0169

		IntPtr id_onCapturerStopped;
		public unsafe void OnCapturerStopped ()
		{
			if (id_onCapturerStopped == IntPtr.Zero)
				id_onCapturerStopped = JNIEnv.GetMethodID (class_ref, "onCapturerStopped", "()V");
			// The ()V method takes no arguments, so no argument array is built.
			JNIEnv.CallVoidMethod (Handle, id_onCapturerStopped);
		}

		static Delegate cb_onFrameCaptured_Ltvi_webrtc_VideoFrame_;
#pragma warning disable 0169
		static Delegate GetOnFrameCaptured_Ltvi_webrtc_VideoFrame_Handler ()
		{
			if (cb_onFrameCaptured_Ltvi_webrtc_VideoFrame_ == null)
				cb_onFrameCaptured_Ltvi_webrtc_VideoFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFrameCaptured_Ltvi_webrtc_VideoFrame_);
			return cb_onFrameCaptured_Ltvi_webrtc_VideoFrame_;
		}

		static void n_OnFrameCaptured_Ltvi_webrtc_VideoFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IVideoCapturerCapturerObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturerCapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The frame handle is wrapped without taking ownership; the Java caller still owns the
			// reference.
			global::Tvi.Webrtc.VideoFrame p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFrameCaptured (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFrameCaptured_Ltvi_webrtc_VideoFrame_;
		public unsafe void OnFrameCaptured (global::Tvi.Webrtc.VideoFrame p0)
		{
			// The ID is resolved against the runtime class, not the interface, and cached in this
			// instance's field.
			if (id_onFrameCaptured_Ltvi_webrtc_VideoFrame_ == IntPtr.Zero)
				id_onFrameCaptured_Ltvi_webrtc_VideoFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameCaptured", "(Ltvi/webrtc/VideoFrame;)V");
			JValue* __args = stackalloc JValue [1];
			// A null frame is sent as Java null; otherwise the frame's existing handle is passed,
			// so no reference needs freeing afterward.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onFrameCaptured_Ltvi_webrtc_VideoFrame_, __args);
		}
	}
}
