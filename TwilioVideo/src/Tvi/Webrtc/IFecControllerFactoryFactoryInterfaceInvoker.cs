/*
 * Lets managed code call a Java object implementing tvi/webrtc
 * FecControllerFactoryFactoryInterface, and lets Java call a managed implementation of it. The
 * constructor validates the handle and keeps a global reference to the object's runtime class.
 * CreateNative resolves its Java method ID once against that class and returns the Java long
 * unchanged, while n_CreateNative is the reverse path. Dispose frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/FecControllerFactoryFactoryInterface", DoNotGenerateAcw=true)]
	internal partial class IFecControllerFactoryFactoryInterfaceInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/FecControllerFactoryFactoryInterface", typeof (IFecControllerFactoryFactoryInterfaceInvoker));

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
		/// Global class reference owned by this instance; it stays valid until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.FecControllerFactoryFactoryInterface"));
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
		/// Validate runs before the base constructor, so a handle of the wrong type throws before
		/// this body promotes the local class reference to a global one.
		/// </summary>
		public IFecControllerFactoryFactoryInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_createNative;
#pragma warning disable 0169
		static Delegate GetCreateNativeHandler ()
		{
			if (cb_createNative == null)
				cb_createNative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_CreateNative);
			return cb_createNative;
		}

		/// <summary>
		/// The Java object is borrowed, and the managed result goes back to Java as its long return
		/// value.
		/// </summary>
		static long n_CreateNative (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateNative ();
		}
#pragma warning restore 0169

		IntPtr id_createNative;
		/// <summary>
		/// "()J" selects the no-argument Java method returning long; the ID is cached after the
		/// first call.
		/// </summary>
		public unsafe long CreateNative ()
		{
			if (id_createNative == IntPtr.Zero)
				id_createNative = JNIEnv.GetMethodID (class_ref, "createNative", "()J");
			long __ret = JNIEnv.CallLongMethod (Handle, id_createNative);
			return __ret;
		}
	}
}
