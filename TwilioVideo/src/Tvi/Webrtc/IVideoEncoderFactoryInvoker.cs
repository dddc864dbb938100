/*
 * Wraps a Java object implementing tvi.webrtc VideoEncoderFactory for two operations: creating an
 * encoder for a codec and listing supported codecs. It also routes the same two calls from Java
 * into a managed implementation through the n_ methods. The constructor validates the handle and
 * keeps a global reference to the object's concrete class. Each outgoing method resolves its
 * method ID against that class on its first call and caches it per wrapper. Dispose drops the
 * class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoderFactory", DoNotGenerateAcw=true)]
	internal partial class IVideoEncoderFactoryInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoEncoderFactory {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoderFactory", typeof (IVideoEncoderFactoryInvoker));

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

		public static global::Tvi.Webrtc.IVideoEncoderFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This is thrown from inside the base-constructor argument, so no global reference has
			// been created yet for a rejected handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoEncoderFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a repeated Dispose from freeing the same reference
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoEncoderFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// This uses the runtime class of this object rather than the interface. The local
			// reference is replaced by a global one that lasts until Dispose.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_createEncoder_Ltvi_webrtc_VideoCodecInfo_;
#pragma warning disable 0169
		static Delegate GetCreateEncoder_Ltvi_webrtc_VideoCodecInfo_Handler ()
		{
			// The delegate is built lazily, once; later calls return the same cached instance.
			if (cb_createEncoder_Ltvi_webrtc_VideoCodecInfo_ == null)
				cb_createEncoder_Ltvi_webrtc_VideoCodecInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateEncoder_Ltvi_webrtc_VideoCodecInfo_);
			return cb_createEncoder_Ltvi_webrtc_VideoCodecInfo_;
		}

		static IntPtr n_CreateEncoder_Ltvi_webrtc_VideoCodecInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IVideoEncoderFactory __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecInfo p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The incoming codec info stays owned by the caller (DoNotTransfer). The new encoder
			// is returned to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateEncoder (p0));
		}
#pragma warning restore 0169

		IntPtr id_createEncoder_Ltvi_webrtc_VideoCodecInfo_;
		public unsafe global::Tvi.Webrtc.IVideoEncoder CreateEncoder (global::Tvi.Webrtc.VideoCodecInfo p0)
		{
			if (id_createEncoder_Ltvi_webrtc_VideoCodecInfo_ == IntPtr.Zero)
				id_createEncoder_Ltvi_webrtc_VideoCodecInfo_ = JNIEnv.GetMethodID (class_ref, "createEncoder", "(Ltvi/webrtc/VideoCodecInfo;)Ltvi/webrtc/VideoEncoder;");
			JValue* __args = stackalloc JValue [1];
			// Codec info is passed by its existing handle, so there is no new reference to free. A
			// null argument becomes a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			global::Tvi.Webrtc.IVideoEncoder __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (JNIEnv.CallObjectMethod (Handle, id_createEncoder_Ltvi_webrtc_VideoCodecInfo_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getSupportedCodecs;
#pragma warning disable 0169
		static Delegate GetGetSupportedCodecsHandler ()
		{
			if (cb_getSupportedCodecs == null)
				cb_getSupportedCodecs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportedCodecs);
			return cb_getSupportedCodecs;
		}

		static IntPtr n_GetSupportedCodecs (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoEncoderFactory __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This builds a new Java array from the managed result and returns it to the caller.
			return JNIEnv.NewArray (__this.GetSupportedCodecs ());
		}
#pragma warning restore 0169

		IntPtr id_getSupportedCodecs;
		public unsafe global::Tvi.Webrtc.VideoCodecInfo[] GetSupportedCodecs ()
		{
			if (id_getSupportedCodecs == IntPtr.Zero)
				id_getSupportedCodecs = JNIEnv.GetMethodID (class_ref, "getSupportedCodecs", "()[Ltvi/webrtc/VideoCodecInfo;");
			// GetArray builds a managed VideoCodecInfo[] from the returned Java array and, with
			// TransferLocalRef, takes over that local reference.
			global::Tvi.Webrtc.VideoCodecInfo[] __ret = (global::Tvi.Webrtc.VideoCodecInfo[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSupportedCodecs), JniHandleOwnership.TransferLocalRef, typeof (global::Tvi.Webrtc.VideoCodecInfo));
			return __ret;
		}
	}
}
