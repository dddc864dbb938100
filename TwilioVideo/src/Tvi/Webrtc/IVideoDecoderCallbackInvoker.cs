/*
 * Lets managed code call a Java VideoDecoder.Callback and lets Java call a managed implementation
 * of it. OnDecodedFrame resolves its JNI method ID once against the object's runtime class. It
 * passes the frame and two boxed Integer values by their existing handles.
 * n_OnDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_ wraps the three
 * incoming handles as managed objects and forwards them. The constructor sets up the class
 * reference that every lookup depends on, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoDecoder$Callback", DoNotGenerateAcw=true)]
	internal partial class IVideoDecoderCallbackInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoDecoderCallback {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoDecoder$Callback", typeof (IVideoDecoderCallbackInvoker));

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

		public static global::Tvi.Webrtc.IVideoDecoderCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoDecoderCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object not implementing the Java callback interface with an
			// InvalidCastException naming its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoDecoder.Callback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it keeps a repeated Dispose from freeing it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoDecoderCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is set by the base constructor by now. The object's class is promoted to a
			// global reference so later ID lookups can use it, and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetOnDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_Handler ()
		{
			// Built on first request and cached in a static field, so later requests reuse the
			// same delegate.
			if (cb_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_ == null)
				cb_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_);
			return cb_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_;
		}

		static void n_OnDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Tvi.Webrtc.IVideoDecoderCallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoDecoderCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoFrame p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Integer arguments are wrapped as Java.Lang.Integer objects rather than unboxed
			// to int, so they remain reference values.
			global::Java.Lang.Integer p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnDecodedFrame (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_;
		public unsafe void OnDecodedFrame (global::Tvi.Webrtc.VideoFrame p0, global::Java.Lang.Integer p1, global::Java.Lang.Integer p2)
		{
			if (id_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_ == IntPtr.Zero)
				id_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "onDecodedFrame", "(Ltvi/webrtc/VideoFrame;Ljava/lang/Integer;Ljava/lang/Integer;)V");
			// One slot per argument, in signature order: the frame, then the two Integers.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// A null Integer is sent as Java null; the signature takes boxed Integers, so null is
			// a legal value here.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onDecodedFrame_Ltvi_webrtc_VideoFrame_Ljava_lang_Integer_Ljava_lang_Integer_, __args);
		}
	}
}
