/*
 * Wraps a Java object that implements the VideoRenderer interface, so managed code can call
 * renderFrame on it, and lets Java call managed implementations through n_RenderFrame. The
 * constructor validates the handle and keeps the object's runtime class as a global reference.
 * RenderFrame looks up its method ID on that class once and then reuses it. Dispose releases the
 * class reference before the base object is released.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/interface[@name='VideoRenderer']"
	[Register ("com/twilio/video/VideoRenderer", DoNotGenerateAcw=true)]
	internal class IVideoRendererInvoker : Java.Lang.Object, IVideoRenderer {

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		IntPtr class_ref;

		public static TwilioVideo.IVideoRenderer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<TwilioVideo.IVideoRenderer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects an object that does not implement the interface before the base constructor
			// adopts the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.VideoRenderer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the delete, so the same global
			// reference is not freed twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference ends with the current JNI frame, so it is promoted to a
			// global one kept until Dispose, and the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_renderFrame_Lcom_twilio_video_I420Frame_;
#pragma warning disable 0169
		static Delegate GetRenderFrame_Lcom_twilio_video_I420Frame_Handler ()
		{
			// Built on first request and held in a static field, so all callers share one delegate
			// and it stays reachable.
			if (cb_renderFrame_Lcom_twilio_video_I420Frame_ == null)
				cb_renderFrame_Lcom_twilio_video_I420Frame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RenderFrame_Lcom_twilio_video_I420Frame_);
			return cb_renderFrame_Lcom_twilio_video_I420Frame_;
		}

		static void n_RenderFrame_Lcom_twilio_video_I420Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references belong to the Java caller, so DoNotTransfer keeps the wrappers from
			// deleting them.
			TwilioVideo.IVideoRenderer __this = global::Java.Lang.Object.GetObject<TwilioVideo.IVideoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			TwilioVideo.I420Frame p0 = global::Java.Lang.Object.GetObject<TwilioVideo.I420Frame> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RenderFrame (p0);
		}
#pragma warning restore 0169

		IntPtr id_renderFrame_Lcom_twilio_video_I420Frame_;
		public unsafe void RenderFrame (TwilioVideo.I420Frame p0)
		{
			// A zero ID means it has not been looked up yet; later calls reuse the cached ID.
			if (id_renderFrame_Lcom_twilio_video_I420Frame_ == IntPtr.Zero)
				id_renderFrame_Lcom_twilio_video_I420Frame_ = JNIEnv.GetMethodID (class_ref, "renderFrame", "(Lcom/twilio/video/I420Frame;)V");
			JValue* __args = stackalloc JValue[1];
			// A null frame reaches Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_renderFrame_Lcom_twilio_video_I420Frame_, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoRenderer", typeof (IVideoRendererInvoker));

	}
}
