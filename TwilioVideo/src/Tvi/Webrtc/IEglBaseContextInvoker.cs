/*
 * Exposes a Java EGL context object to managed code as IEglBaseContext. Its single property,
 * NativeEglContext, reads a 64-bit value from the Java method getNativeEglContext. Java can
 * request the same value through n_GetNativeEglContext, which reads the property from the managed
 * peer and returns it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/EglBase$Context", DoNotGenerateAcw=true)]
	internal partial class IEglBaseContextInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IEglBaseContext {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/EglBase$Context", typeof (IEglBaseContextInvoker));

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

		/// <summary>
		/// Global reference to the wrapped object's runtime class, taken in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.IEglBaseContext GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBaseContext> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.EglBase.Context"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate checks the handle against the EglBase$Context interface first. The body then
		/// keeps the runtime class as a global reference and frees the temporary local one.
		/// </summary>
		public IEglBaseContextInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getNativeEglContext;
#pragma warning disable 0169
		static Delegate GetGetNativeEglContextHandler ()
		{
			if (cb_getNativeEglContext == null)
				cb_getNativeEglContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNativeEglContext);
			return cb_getNativeEglContext;
		}

		/// <summary>
		/// Returns the managed property value straight back to Java as a jlong. No references are
		/// created, so nothing needs freeing.
		/// </summary>
		static long n_GetNativeEglContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBaseContext __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBaseContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativeEglContext;
		}
#pragma warning restore 0169

		IntPtr id_getNativeEglContext;
		/// <summary>
		/// Signature ()J: no arguments and a Java long result, which maps to a C# long without
		/// conversion. The method ID is cached after the first read.
		/// </summary>
		public unsafe long NativeEglContext {
			get {
				if (id_getNativeEglContext == IntPtr.Zero)
					id_getNativeEglContext = JNIEnv.GetMethodID (class_ref, "getNativeEglContext", "()J");
				long __ret = JNIEnv.CallLongMethod (Handle, id_getNativeEglContext);
				return __ret;
			}
		}
	}
}
