/*
 * Wraps a Java object implementing tvi.webrtc VideoEncoder so managed code can drive it, and
 * routes the same calls from Java into a managed IVideoEncoder through the n_ methods. Outgoing
 * members resolve a method ID against class_ref on first use and pack any arguments into a
 * stack-allocated JValue array. They then call through JNI and take over the returned local
 * reference with TransferLocalRef. InitEncode, Encode, Release, SetChannelParameters and
 * SetRateAllocation each return a VideoCodecStatus object rather than a primitive.
 * ImplementationName and ScalingSettings are read-only properties mapped to Java getters.
 * Construction validates the handle and holds a global class reference that Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/VideoEncoder", DoNotGenerateAcw=true)]
	internal partial class IVideoEncoderInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoEncoder {

		/// <summary>
		/// java_class_ref reads the interface class from this table for Validate; method lookups
		/// use the per-instance class_ref instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoder", typeof (IVideoEncoderInvoker));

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

		public static global::Tvi.Webrtc.IVideoEncoder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This check runs before the base constructor, so a handle of another type is rejected
			// with InvalidCastException and no global reference is taken.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoEncoder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset make a second Dispose a no-op for the class reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoEncoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// This is the object's own runtime class, so lookups resolve against the concrete
			// encoder. It is promoted to a global reference because a local one lasts only for the
			// current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getImplementationName;
#pragma warning disable 0169
		static Delegate GetGetImplementationNameHandler ()
		{
			// The delegate is built on first request and kept in a static field shared by all
			// instances.
			if (cb_getImplementationName == null)
				cb_getImplementationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImplementationName);
			return cb_getImplementationName;
		}

		static IntPtr n_GetImplementationName (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new Java string is built from the managed property and returned as a local
			// reference for the caller.
			return JNIEnv.NewString (__this.ImplementationName);
		}
#pragma warning restore 0169

		IntPtr id_getImplementationName;
		public unsafe string ImplementationName {
			get {
				// Zero means the getter has not been looked up yet for this wrapper; later reads
				// reuse the cached ID.
				if (id_getImplementationName == IntPtr.Zero)
					id_getImplementationName = JNIEnv.GetMethodID (class_ref, "getImplementationName", "()Ljava/lang/String;");
				// GetString takes over the returned local reference and turns it into a managed
				// string.
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getImplementationName), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getScalingSettings;
#pragma warning disable 0169
		static Delegate GetGetScalingSettingsHandler ()
		{
			if (cb_getScalingSettings == null)
				cb_getScalingSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScalingSettings);
			return cb_getScalingSettings;
		}

		static IntPtr n_GetScalingSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed settings object goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ScalingSettings);
		}
#pragma warning restore 0169

		IntPtr id_getScalingSettings;
		public unsafe global::Tvi.Webrtc.VideoEncoderScalingSettings ScalingSettings {
			get {
				if (id_getScalingSettings == IntPtr.Zero)
					id_getScalingSettings = JNIEnv.GetMethodID (class_ref, "getScalingSettings", "()Ltvi/webrtc/VideoEncoder$ScalingSettings;");
				// The JNI signature names the nested Java type with $,
				// VideoEncoder$ScalingSettings, which maps to the managed
				// VideoEncoderScalingSettings.
				global::Tvi.Webrtc.VideoEncoderScalingSettings __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderScalingSettings> (JNIEnv.CallObjectMethod (Handle, id_getScalingSettings), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_;
#pragma warning disable 0169
		static Delegate GetEncode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_Handler ()
		{
			if (cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ == null)
				cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_);
			return cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_;
		}

		static IntPtr n_Encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Frame and encode info are wrapped with DoNotTransfer, since the Java caller keeps
			// ownership of both references.
			global::Tvi.Webrtc.VideoFrame p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderEncodeInfo p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderEncodeInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Encode (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the per-instance cache of the encode method ID, which stays zero until the first
		/// Encode call.
		/// </summary>
		IntPtr id_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_;
		public unsafe global::Tvi.Webrtc.VideoCodecStatus Encode (global::Tvi.Webrtc.VideoFrame p0, global::Tvi.Webrtc.VideoEncoderEncodeInfo p1)
		{
			if (id_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ == IntPtr.Zero)
				id_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ = JNIEnv.GetMethodID (class_ref, "encode", "(Ltvi/webrtc/VideoFrame;Ltvi/webrtc/VideoEncoder$EncodeInfo;)Ltvi/webrtc/VideoCodecStatus;");
			// The two slots follow Java parameter order: slot 0 holds the frame and slot 1 the
			// encode info. The array lives on the stack only for this call.
			JValue* __args = stackalloc JValue [2];
			// A null frame or info goes to Java as a zero handle, that is, null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			// The returned status object is wrapped with TransferLocalRef, so the wrapper takes
			// ownership of that local reference.
			global::Tvi.Webrtc.VideoCodecStatus __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (JNIEnv.CallObjectMethod (Handle, id_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_;
#pragma warning disable 0169
		static Delegate GetInitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_Handler ()
		{
			if (cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ == null)
				cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_InitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_);
			return cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_;
		}

		static IntPtr n_InitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderSettings p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as IVideoEncoderCallback with DoNotTransfer, so the
			// managed encoder gets an object it can call back through.
			global::Tvi.Webrtc.IVideoEncoderCallback p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InitEncode (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_;
		public unsafe global::Tvi.Webrtc.VideoCodecStatus InitEncode (global::Tvi.Webrtc.VideoEncoderSettings p0, global::Tvi.Webrtc.IVideoEncoderCallback p1)
		{
			if (id_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ == IntPtr.Zero)
				id_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ = JNIEnv.GetMethodID (class_ref, "initEncode", "(Ltvi/webrtc/VideoEncoder$Settings;Ltvi/webrtc/VideoEncoder$Callback;)Ltvi/webrtc/VideoCodecStatus;");
			JValue* __args = stackalloc JValue [2];
			// Settings and callback are passed in that order, matching the (Settings;Callback;)
			// signature; a null callback sends Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			global::Tvi.Webrtc.VideoCodecStatus __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (JNIEnv.CallObjectMethod (Handle, id_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			// As with the other handlers, the delegate is created lazily and cached statically.
			// n_Release returns the managed status as a local reference.
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Release);
			return cb_release;
		}

		static IntPtr n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Release ());
		}
#pragma warning restore 0169

		IntPtr id_release;
		public unsafe global::Tvi.Webrtc.VideoCodecStatus Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()Ltvi/webrtc/VideoCodecStatus;");
			// There are no arguments, so CallObjectMethod is used without a JValue array.
			global::Tvi.Webrtc.VideoCodecStatus __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (JNIEnv.CallObjectMethod (Handle, id_release), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_setChannelParameters_SJ;
#pragma warning disable 0169
		static Delegate GetSetChannelParameters_SJHandler ()
		{
			if (cb_setChannelParameters_SJ == null)
				cb_setChannelParameters_SJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPSJ_L) n_SetChannelParameters_SJ);
			return cb_setChannelParameters_SJ;
		}

		/// <summary>
		/// Primitive arguments arrive as plain values, a Java short and a Java long, and need no
		/// handle conversion.
		/// </summary>
		static IntPtr n_SetChannelParameters_SJ (IntPtr jnienv, IntPtr native__this, short p0, long p1)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed status result is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetChannelParameters (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_setChannelParameters_SJ;
		public unsafe global::Tvi.Webrtc.VideoCodecStatus SetChannelParameters (short p0, long p1)
		{
			if (id_setChannelParameters_SJ == IntPtr.Zero)
				id_setChannelParameters_SJ = JNIEnv.GetMethodID (class_ref, "setChannelParameters", "(SJ)Ltvi/webrtc/VideoCodecStatus;");
			JValue* __args = stackalloc JValue [2];
			// Primitives go into JValue directly, so there is no handle to create or delete.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The status object comes back as a local reference, which its wrapper takes over.
			global::Tvi.Webrtc.VideoCodecStatus __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (JNIEnv.CallObjectMethod (Handle, id_setChannelParameters_SJ, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I;
#pragma warning disable 0169
		static Delegate GetSetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_IHandler ()
		{
			if (cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I == null)
				cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_SetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I);
			return cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I;
		}

		/// <summary>
		/// The arguments are mixed: the allocation object comes as a handle and is wrapped with
		/// DoNotTransfer, while the int arrives as a plain value.
		/// </summary>
		static IntPtr n_SetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Tvi.Webrtc.IVideoEncoder __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderBitrateAllocation p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderBitrateAllocation> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRateAllocation (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I;
		public unsafe global::Tvi.Webrtc.VideoCodecStatus SetRateAllocation (global::Tvi.Webrtc.VideoEncoderBitrateAllocation p0, int p1)
		{
			if (id_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I == IntPtr.Zero)
				id_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I = JNIEnv.GetMethodID (class_ref, "setRateAllocation", "(Ltvi/webrtc/VideoEncoder$BitrateAllocation;I)Ltvi/webrtc/VideoCodecStatus;");
			JValue* __args = stackalloc JValue [2];
			// A null allocation becomes a zero handle; p1 is copied as a plain int.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1);
			global::Tvi.Webrtc.VideoCodecStatus __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (JNIEnv.CallObjectMethod (Handle, id_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
