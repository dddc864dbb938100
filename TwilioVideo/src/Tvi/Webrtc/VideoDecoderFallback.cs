/*
 * Wraps a Java object of class tvi/webrtc/VideoDecoderFallback so managed code can build one from
 * two decoders and call its decoder methods. Each managed call packs its arguments into JNI values
 * and invokes the Java method through the shared _members table, by name and signature, then wraps
 * whatever reference comes back. Going the other way, each Java method has a static n_ callback,
 * handed out once by its handler getter. The callback finds the managed instance for the raw
 * handle and calls the matching virtual member on it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Tvi.Webrtc {
    [global::Android.Runtime.Register("tvi/webrtc/VideoDecoderFallback", DoNotGenerateAcw=true)]
    public class VideoDecoderFallback : global::Java.Lang.Object {

	/// <summary>
	/// JNI class handle for tvi/webrtc/VideoDecoderFallback, read from _members; new hides the base
	/// class member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class this type's member table, which it uses for method lookups on this
		/// object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// binds, letting the base class tell this exact type apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object, as happens when a
		/// raw handle must be turned into a managed instance; transfer says whether this wrapper
		/// takes over the reference.
		/// </summary>
		protected VideoDecoderFallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object from two decoders; the Java constructor receives fallback
		/// first and primary second, matching the signature string.
		/// </summary>
		[Register (".ctor", "(Ltvi/webrtc/VideoDecoder;Ltvi/webrtc/VideoDecoder;)V", "")]
		public unsafe VideoDecoderFallback (global::Tvi.Webrtc.IVideoDecoder fallback, global::Tvi.Webrtc.IVideoDecoder primary)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this instance,
			// so making another would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null decoder becomes a null Java reference; a non-null decoder must be a
			// Java.Lang.Object, otherwise the cast throws InvalidCastException before any Java
			// object exists.
			__args [0] = new JniArgumentValue ((fallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fallback).Handle);
			__args [1] = new JniArgumentValue ((primary == null) ? IntPtr.Zero : ((global::Java.Lang.Object) primary).Handle);
			// The Java object is allocated first, and SetHandle must bind it before
			// FinishCreateInstance, because that step runs the Java constructor on this instance's
			// handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ltvi/webrtc/VideoDecoder;Ltvi/webrtc/VideoDecoder;)V", GetType (), __args);
			// With TransferLocalRef the wrapper takes over the local reference from the
			// allocation, so nothing else may delete it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ltvi/webrtc/VideoDecoder;Ltvi/webrtc/VideoDecoder;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for n_GetImplementationName, built on the first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_getImplementationName;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback named in the Register attribute below; the cast fixes its JNI
		/// shape as two handles in and one string handle out.
		/// </summary>
		static Delegate GetGetImplementationNameHandler ()
		{
			if (cb_getImplementationName == null)
				cb_getImplementationName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImplementationName);
			return cb_getImplementationName;
		}

		/// <summary>
		/// Runs when Java calls getImplementationName; DoNotTransfer leaves the caller's references
		/// with the caller, and NewString hands Java a fresh string made from the managed property.
		/// </summary>
		static IntPtr n_GetImplementationName (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.VideoDecoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ImplementationName);
		}
#pragma warning restore 0169

		public virtual unsafe string ImplementationName {
			[Register ("getImplementationName", "()Ljava/lang/String;", "GetGetImplementationNameHandler")]
			get {
				// Method identifier made of the name followed by the JNI signature, which _members
				// uses to find the Java method.
				const string __id = "getImplementationName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the returned Java string, and TransferLocalRef lets it
					// take over the local reference and free it after conversion.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPrefersLateDecoding;
#pragma warning disable 0169
		static Delegate GetGetPrefersLateDecodingHandler ()
		{
			if (cb_getPrefersLateDecoding == null)
				cb_getPrefersLateDecoding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPrefersLateDecoding);
			return cb_getPrefersLateDecoding;
		}

		static bool n_GetPrefersLateDecoding (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.VideoDecoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean goes straight back to Java as a JNI boolean, so no reference is made or
			// converted.
			return __this.PrefersLateDecoding;
		}
#pragma warning restore 0169

		public virtual unsafe bool PrefersLateDecoding {
			[Register ("getPrefersLateDecoding", "()Z", "GetGetPrefersLateDecodingHandler")]
			get {
				const string __id = "getPrefersLateDecoding.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_decode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_;
#pragma warning disable 0169
		static Delegate GetDecode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_Handler ()
		{
			if (cb_decode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_ == null)
				cb_decode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Decode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_);
			return cb_decode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_;
		}

		/// <summary>
		/// Wraps both incoming references without taking them over, calls the virtual Decode, and
		/// returns the status as a new local reference for Java to receive.
		/// </summary>
		static IntPtr n_Decode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.VideoDecoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.EncodedImage p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.EncodedImage> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoDecoderDecodeInfo p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderDecodeInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.Decode (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("decode", "(Ltvi/webrtc/EncodedImage;Ltvi/webrtc/VideoDecoder$DecodeInfo;)Ltvi/webrtc/VideoCodecStatus;", "GetDecode_Ltvi_webrtc_EncodedImage_Ltvi_webrtc_VideoDecoder_DecodeInfo_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus Decode (global::Tvi.Webrtc.EncodedImage p0, global::Tvi.Webrtc.VideoDecoderDecodeInfo p1)
		{
			const string __id = "decode.(Ltvi/webrtc/EncodedImage;Ltvi/webrtc/VideoDecoder$DecodeInfo;)Ltvi/webrtc/VideoCodecStatus;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Null arguments are sent as null Java references with no check here, so the Java
				// method decides what null means.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The status comes back as a local reference, and the wrapper built by GetObject
				// takes it over.
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_initDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_;
#pragma warning disable 0169
		static Delegate GetInitDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_Handler ()
		{
			if (cb_initDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_ == null)
				cb_initDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InitDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_);
			return cb_initDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_;
		}

		/// <summary>
		/// Follows the same path as the decode callback, except the two arguments are the settings
		/// and the callback object.
		/// </summary>
		static IntPtr n_InitDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.VideoDecoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoDecoderSettings p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.IVideoDecoderCallback p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoDecoderCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.InitDecode (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("initDecode", "(Ltvi/webrtc/VideoDecoder$Settings;Ltvi/webrtc/VideoDecoder$Callback;)Ltvi/webrtc/VideoCodecStatus;", "GetInitDecode_Ltvi_webrtc_VideoDecoder_Settings_Ltvi_webrtc_VideoDecoder_Callback_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus InitDecode (global::Tvi.Webrtc.VideoDecoderSettings p0, global::Tvi.Webrtc.IVideoDecoderCallback p1)
		{
			const string __id = "initDecode.(Ltvi/webrtc/VideoDecoder$Settings;Ltvi/webrtc/VideoDecoder$Callback;)Ltvi/webrtc/VideoCodecStatus;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		static IntPtr n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.VideoDecoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoDecoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Release result is handed back to Java as a new local reference.
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.Release ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("release", "()Ltvi/webrtc/VideoCodecStatus;", "GetReleaseHandler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus Release ()
		{
			const string __id = "release.()Ltvi/webrtc/VideoCodecStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Member table for the Java class, paired with the managed type; every method and property
		/// above finds its Java method here by its __id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoDecoderFallback", typeof (VideoDecoderFallback));
	}
}
