/*
 * Wraps a Java video decoder factory so managed code can build one, optionally with an EGL
 * context, and ask it for a decoder by codec type. Managed calls to CreateDecoder go to Java
 * through virtual dispatch. When Java calls createDecoder on an instance, a callback delegate,
 * built once and cached, passes the call back to the managed CreateDecoder.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/DefaultVideoDecoderFactory", DoNotGenerateAcw=true)]
	public class DefaultVideoDecoderFactory : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoDecoderFactory {
		/// <summary>
		/// Holds the JNI class and method lookups shared by the constructors and CreateDecoder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/DefaultVideoDecoderFactory", typeof (DefaultVideoDecoderFactory));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DefaultVideoDecoderFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ltvi/webrtc/EglBase$Context;)V", "")]
		public unsafe DefaultVideoDecoderFactory (global::Tvi.Webrtc.IEglBaseContext? eglContext) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) eglContext)?.Handle ?? IntPtr.Zero);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ltvi/webrtc/EglBase$Context;)V", ((object) this).GetType (), __args);
			// The handle is set between the two creation steps so that the finishing constructor
			// call runs on this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ltvi/webrtc/EglBase$Context;)V", this, __args);
		}

		static Delegate? cb_createDecoder_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateDecoder_Ljava_lang_String_Handler ()
		{
			// Built on first request and reused for every later registration.
			if (cb_createDecoder_Ljava_lang_String_ == null)
				cb_createDecoder_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateDecoder_Ljava_lang_String_);
			return cb_createDecoder_Ljava_lang_String_;
		}

		static IntPtr n_CreateDecoder_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_codecType)
		{
			// DoNotTransfer leaves both incoming references owned by the JNI caller.
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.DefaultVideoDecoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? codecType = JNIEnv.GetString (native_codecType, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateDecoder (codecType));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("createDecoder", "(Ljava/lang/String;)Ltvi/webrtc/VideoDecoder;", "GetCreateDecoder_Ljava_lang_String_Handler")]
		public virtual unsafe global::Tvi.Webrtc.IVideoDecoder? CreateDecoder (string? codecType)
		{
			// The finally block deletes this temporary Java string even if the call throws.
			IntPtr native_codecType = JNIEnv.NewString (codecType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_codecType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createDecoder.(Ljava/lang/String;)Ltvi/webrtc/VideoDecoder;", this, __args);
				// TransferLocalRef gives the wrapper ownership of the returned reference.
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoDecoder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_codecType);
			}
		}

	}
}
