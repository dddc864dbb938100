/*
 * Wraps a Java object of class tvi/webrtc/VideoEncoderFallback, built from a fallback encoder and
 * a primary encoder, and exposes its encoder methods to managed code. Managed calls go out through
 * _members: arguments become JNI values, the Java method is found by name and signature, and
 * returned references are wrapped with ownership passed to the wrapper. Calls coming in from Java
 * land on the static n_ callbacks, each handed out once by its handler getter. These rebuild
 * managed objects from the raw handles and call the virtual member. Primitive arguments such as
 * the short, long and int parameters travel by value and need no wrapping.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Tvi.Webrtc {
    [global::Android.Runtime.Register("tvi/webrtc/VideoEncoderFallback", DoNotGenerateAcw=true)]
    public class VideoEncoderFallback : global::Java.Lang.Object {

	/// <summary>
	/// JNI class handle for tvi/webrtc/VideoEncoderFallback, read from the member table and hiding
	/// the base class member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands this type's member table to the base class, which uses it for lookups made on this
		/// object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the bound Java class; together with ThresholdType, this lets the base class
		/// distinguish this exact type from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds to a Java object that already exists instead of creating one; this is the path
		/// taken when a raw handle has to become a managed instance.
		/// </summary>
		protected VideoEncoderFallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java encoder wrapper; the argument order sent to Java is fallback and then
		/// primary, as the constructor signature requires.
		/// </summary>
		[Register (".ctor", "(Ltvi/webrtc/VideoEncoder;Ltvi/webrtc/VideoEncoder;)V", "")]
		public unsafe VideoEncoderFallback (global::Tvi.Webrtc.IVideoEncoder fallback, global::Tvi.Webrtc.IVideoEncoder primary)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already present, the Java side already exists for this instance, and
			// a second construction would orphan one of the two objects.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Each encoder must be a Java.Lang.Object to supply a handle, otherwise the cast
			// throws InvalidCastException; null becomes a null Java reference.
			__args [0] = new JniArgumentValue ((fallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fallback).Handle);
			__args [1] = new JniArgumentValue ((primary == null) ? IntPtr.Zero : ((global::Java.Lang.Object) primary).Handle);
			// Allocation, handle binding and the constructor call must happen in this order,
			// because FinishCreateInstance invokes the Java constructor on the handle that
			// SetHandle has just stored.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ltvi/webrtc/VideoEncoder;Ltvi/webrtc/VideoEncoder;)V", GetType (), __args);
			// The wrapper takes ownership of the local reference returned by the allocation.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ltvi/webrtc/VideoEncoder;Ltvi/webrtc/VideoEncoder;)V", this, __args);
		}

		/// <summary>
		/// Delegate for n_GetImplementationName, created lazily by the getter below and then
		/// reused.
		/// </summary>
		static Delegate cb_getImplementationName;
#pragma warning disable 0169
		static Delegate GetGetImplementationNameHandler ()
		{
			if (cb_getImplementationName == null)
				cb_getImplementationName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImplementationName);
			return cb_getImplementationName;
		}

		/// <summary>
		/// Java calls this for getImplementationName: the receiver handle is wrapped without taking
		/// ownership, and the managed name is returned as a new Java string.
		/// </summary>
		static IntPtr n_GetImplementationName (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ImplementationName);
		}
#pragma warning restore 0169

		public virtual unsafe string ImplementationName {
			[Register ("getImplementationName", "()Ljava/lang/String;", "GetGetImplementationNameHandler")]
			get {
				// The lookup key combines the Java method name with its JNI signature, which
				// distinguishes overloads.
				const string __id = "getImplementationName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the Java string result and frees its local reference as part of the
					// transfer.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetScalingSettings, shaped as two handles in and one object handle
		/// out.
		/// </summary>
		static Delegate cb_getScalingSettings;
#pragma warning disable 0169
		static Delegate GetGetScalingSettingsHandler ()
		{
			if (cb_getScalingSettings == null)
				cb_getScalingSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScalingSettings);
			return cb_getScalingSettings;
		}

		/// <summary>
		/// Runs when Java asks for scaling settings; the managed property's result is returned as a
		/// fresh local reference that Java receives.
		/// </summary>
		static IntPtr n_GetScalingSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderScalingSettings __ret = __this.ScalingSettings;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public virtual unsafe global::Tvi.Webrtc.VideoEncoderScalingSettings ScalingSettings {
			[Register ("getScalingSettings", "()Ltvi/webrtc/VideoEncoder$ScalingSettings;", "GetGetScalingSettingsHandler")]
			get {
				// The identifier's signature names the nested Java type
				// VideoEncoder$ScalingSettings, which is exposed here as
				// VideoEncoderScalingSettings.
				const string __id = "getScalingSettings.()Ltvi/webrtc/VideoEncoder$ScalingSettings;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject wraps the returned reference as VideoEncoderScalingSettings and
					// takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderScalingSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_;
#pragma warning disable 0169
		static Delegate GetEncode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_Handler ()
		{
			if (cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ == null)
				cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_);
			return cb_encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_;
		}

		/// <summary>
		/// Both frame and info handles belong to the Java caller, so they are wrapped with
		/// DoNotTransfer before the virtual Encode is called.
		/// </summary>
		static IntPtr n_Encode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoFrame p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderEncodeInfo p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderEncodeInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.Encode (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("encode", "(Ltvi/webrtc/VideoFrame;Ltvi/webrtc/VideoEncoder$EncodeInfo;)Ltvi/webrtc/VideoCodecStatus;", "GetEncode_Ltvi_webrtc_VideoFrame_Ltvi_webrtc_VideoEncoder_EncodeInfo_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus Encode (global::Tvi.Webrtc.VideoFrame p0, global::Tvi.Webrtc.VideoEncoderEncodeInfo p1)
		{
			const string __id = "encode.(Ltvi/webrtc/VideoFrame;Ltvi/webrtc/VideoEncoder$EncodeInfo;)Ltvi/webrtc/VideoCodecStatus;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null frame or info object goes to Java as a null reference; this code performs
				// no validation.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The VideoCodecStatus result is wrapped from a local reference that this call
				// takes over.
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_;
#pragma warning disable 0169
		static Delegate GetInitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_Handler ()
		{
			if (cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ == null)
				cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_);
			return cb_initEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_;
		}

		/// <summary>
		/// Converts the Java settings and callback handles into managed objects and passes them to
		/// the virtual InitEncode.
		/// </summary>
		static IntPtr n_InitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderSettings p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped through the managed interface type instead of a
			// concrete class.
			global::Tvi.Webrtc.IVideoEncoderCallback p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.InitEncode (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("initEncode", "(Ltvi/webrtc/VideoEncoder$Settings;Ltvi/webrtc/VideoEncoder$Callback;)Ltvi/webrtc/VideoCodecStatus;", "GetInitEncode_Ltvi_webrtc_VideoEncoder_Settings_Ltvi_webrtc_VideoEncoder_Callback_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus InitEncode (global::Tvi.Webrtc.VideoEncoderSettings p0, global::Tvi.Webrtc.IVideoEncoderCallback p1)
		{
			const string __id = "initEncode.(Ltvi/webrtc/VideoEncoder$Settings;Ltvi/webrtc/VideoEncoder$Callback;)Ltvi/webrtc/VideoCodecStatus;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The callback is cast to Java.Lang.Object to get its handle, so an implementation
				// that does not derive from it throws InvalidCastException.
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
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.Release ();
			// The status from the managed Release is returned to Java as a new local reference.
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
		/// Cached delegate for n_SetChannelParameters_SJ, whose shape carries a short and a long by
		/// value after the two handles.
		/// </summary>
		static Delegate cb_setChannelParameters_SJ;
#pragma warning disable 0169
		static Delegate GetSetChannelParameters_SJHandler ()
		{
			if (cb_setChannelParameters_SJ == null)
				cb_setChannelParameters_SJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short, long, IntPtr>) n_SetChannelParameters_SJ);
			return cb_setChannelParameters_SJ;
		}

		/// <summary>
		/// Primitives arrive as plain values, so only the receiver has to be wrapped before the
		/// virtual call.
		/// </summary>
		static IntPtr n_SetChannelParameters_SJ (IntPtr jnienv, IntPtr native__this, short p0, long p1)
		{
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.SetChannelParameters (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("setChannelParameters", "(SJ)Ltvi/webrtc/VideoCodecStatus;", "GetSetChannelParameters_SJHandler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus SetChannelParameters (short p0, long p1)
		{
			// In the JNI signature (SJ), S stands for a short and J for a long, so
			// SetChannelParameters(5, 100) sends a jshort 5 and a jlong 100.
			const string __id = "setChannelParameters.(SJ)Ltvi/webrtc/VideoCodecStatus;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Primitive arguments are copied into the argument array directly, with no handle
				// lookup or null check.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for n_SetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I,
		/// taking an object handle and an int after the receiver.
		/// </summary>
		static Delegate cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I;
#pragma warning disable 0169
		static Delegate GetSetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_IHandler ()
		{
			if (cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I == null)
				cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I);
			return cb_setRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I;
		}

		/// <summary>
		/// The allocation object is wrapped without taking ownership, while the int is passed
		/// through unchanged.
		/// </summary>
		static IntPtr n_SetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Tvi.Webrtc.VideoEncoderFallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderFallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoEncoderBitrateAllocation p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoEncoderBitrateAllocation> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoCodecStatus __ret = __this.SetRateAllocation (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("setRateAllocation", "(Ltvi/webrtc/VideoEncoder$BitrateAllocation;I)Ltvi/webrtc/VideoCodecStatus;", "GetSetRateAllocation_Ltvi_webrtc_VideoEncoder_BitrateAllocation_IHandler")]
		public virtual unsafe global::Tvi.Webrtc.VideoCodecStatus SetRateAllocation (global::Tvi.Webrtc.VideoEncoderBitrateAllocation p0, int p1)
		{
			// The signature (L...;I) means an object reference followed by an int, matching the
			// order of the two arguments.
			const string __id = "setRateAllocation.(Ltvi/webrtc/VideoEncoder$BitrateAllocation;I)Ltvi/webrtc/VideoCodecStatus;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int is stored by value, while the allocation object above becomes a handle,
				// or null if it is null.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoCodecStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Member table for the Java class, paired with this managed type; every method and
		/// property above uses it to find its Java method by __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoEncoderFallback", typeof (VideoEncoderFallback));
	}
}
