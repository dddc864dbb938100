/*
 * Wraps a Java object implementing tvi.webrtc VideoSink so managed code can hand it video frames
 * through OnFrame, and routes frames from Java to a managed sink through n_OnFrame. The
 * constructor validates the handle and keeps a global reference to the object's concrete class.
 * OnFrame resolves and caches its method ID against that class, and Dispose frees the reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoSink", DoNotGenerateAcw=true)]
	internal partial class IVideoSinkInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoSink {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoSink", typeof (IVideoSinkInvoker));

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

		public static global::Tvi.Webrtc.IVideoSink GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoSink> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the base-constructor argument, so a non-VideoSink handle throws
			// before any reference is kept.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoSink"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and reset make repeated Dispose calls free the class reference only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoSinkInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so method lookups stay valid
			// beyond this JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onFrame_Ltvi_webrtc_VideoFrame_;
#pragma warning disable 0169
		static Delegate GetOnFrame_Ltvi_webrtc_VideoFrame_Handler ()
		{
			if (cb_onFrame_Ltvi_webrtc_VideoFrame_ == null)
				cb_onFrame_Ltvi_webrtc_VideoFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFrame_Ltvi_webrtc_VideoFrame_);
			return cb_onFrame_Ltvi_webrtc_VideoFrame_;
		}

		static void n_OnFrame_Ltvi_webrtc_VideoFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IVideoSink __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The frame is wrapped with DoNotTransfer since the Java caller still owns it. OnFrame
			// returns void, so nothing goes back.
			global::Tvi.Webrtc.VideoFrame p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFrame (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFrame_Ltvi_webrtc_VideoFrame_;
		public unsafe void OnFrame (global::Tvi.Webrtc.VideoFrame p0)
		{
			// The method ID is resolved on the first frame only; later frames reuse the cached ID.
			if (id_onFrame_Ltvi_webrtc_VideoFrame_ == IntPtr.Zero)
				id_onFrame_Ltvi_webrtc_VideoFrame_ = JNIEnv.GetMethodID (class_ref, "onFrame", "(Ltvi/webrtc/VideoFrame;)V");
			JValue* __args = stackalloc JValue [1];
			// The frame is passed by its existing handle, so no reference is created or deleted
			// here; null is sent as a zero handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onFrame_Ltvi_webrtc_VideoFrame_, __args);
		}
	}
}
