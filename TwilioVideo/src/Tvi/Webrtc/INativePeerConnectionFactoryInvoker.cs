/*
 * Lets managed code call a Java object implementing tvi/webrtc NativePeerConnectionFactory, and
 * lets Java call a managed implementation of it. CreateNativePeerConnection resolves its "()J"
 * method ID once against the runtime class kept by the constructor and returns the Java long
 * unchanged. n_CreateNativePeerConnection forwards calls from Java to the managed object. Dispose
 * deletes the global class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/NativePeerConnectionFactory", DoNotGenerateAcw=true)]
	internal partial class INativePeerConnectionFactoryInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.INativePeerConnectionFactory {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/NativePeerConnectionFactory", typeof (INativePeerConnectionFactoryInvoker));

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
		/// Global class reference created in the constructor and used for the single method lookup.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.INativePeerConnectionFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativePeerConnectionFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.NativePeerConnectionFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INativePeerConnectionFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_createNativePeerConnection;
#pragma warning disable 0169
		static Delegate GetCreateNativePeerConnectionHandler ()
		{
			if (cb_createNativePeerConnection == null)
				cb_createNativePeerConnection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_CreateNativePeerConnection);
			return cb_createNativePeerConnection;
		}

		/// <summary>
		/// The Java object is borrowed, not freed, and the managed long result is returned to Java
		/// as is.
		/// </summary>
		static long n_CreateNativePeerConnection (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.INativePeerConnectionFactory __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativePeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateNativePeerConnection ();
		}
#pragma warning restore 0169

		IntPtr id_createNativePeerConnection;
		/// <summary>
		/// The method ID is looked up on the first call only, then cached in
		/// id_createNativePeerConnection.
		/// </summary>
		public unsafe long CreateNativePeerConnection ()
		{
			if (id_createNativePeerConnection == IntPtr.Zero)
				id_createNativePeerConnection = JNIEnv.GetMethodID (class_ref, "createNativePeerConnection", "()J");
			long __ret = JNIEnv.CallLongMethod (Handle, id_createNativePeerConnection);
			return __ret;
		}
	}
}
