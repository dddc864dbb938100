/*
 * Wraps a Java object implementing tvi.webrtc VideoEncoder$Callback so managed code can deliver
 * encoded frames to it, and lets Java deliver them to a managed implementation through
 * n_OnEncodedFrame. Construction validates the handle against the interface class and keeps a
 * global reference to the object's concrete class. OnEncodedFrame looks up its method ID against
 * that class on first use and caches it. Dispose frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoder$Callback", DoNotGenerateAcw=true)]
	internal partial class IVideoEncoderCallbackInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoEncoderCallback {

		/// <summary>
		/// java_class_ref, read from this table, is the interface class used by Validate. class_ref
		/// holds each instance's concrete class for method lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoder$Callback", typeof (IVideoEncoderCallbackInvoker));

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

		public static global::Tvi.Webrtc.IVideoEncoderCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoEncoder.Callback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// This guard keeps a second Dispose from deleting an already freed global reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoEncoderCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_;
#pragma warning disable 0169
		static Delegate GetOnEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_Handler ()
		{
			// The delegate is built once and stored in a static field, so all instances share it.
			if (cb_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_ == null)
				cb_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_);
			return cb_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_;
		}

		static void n_OnEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Both arguments are wrapped with DoNotTransfer because the Java caller still owns
			// those references. The method returns void, so no handle goes back.
			global::Tvi.Webrtc.IVideoEncoderCallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.EncodedImage p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.EncodedImage> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderCodecSpecificInfo p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderCodecSpecificInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnEncodedFrame (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_;
		public unsafe void OnEncodedFrame (global::Tvi.Webrtc.EncodedImage p0, global::Tvi.Webrtc.VideoEncoderCodecSpecificInfo p1)
		{
			// Zero marks an unresolved ID. The signature string must match the Java method
			// exactly, or the lookup fails.
			if (id_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_ == IntPtr.Zero)
				id_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_ = JNIEnv.GetMethodID (class_ref, "onEncodedFrame", "(Ltvi/webrtc/EncodedImage;Ltvi/webrtc/VideoEncoder$CodecSpecificInfo;)V");
			JValue* __args = stackalloc JValue [2];
			// A null managed argument is passed as a zero handle, which Java sees as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onEncodedFrame_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoEncoder_CodecSpecificInfo_, __args);
		}
	}
}
