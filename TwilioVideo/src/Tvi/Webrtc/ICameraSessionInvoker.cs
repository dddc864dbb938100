/*
 * Bridges the stop() method of Java's CameraSession interface both ways: Stop calls it on a
 * wrapped Java object, and n_Stop lets Java stop a managed implementation. A global reference to
 * the object's class is taken in the constructor, used to look up stop's method ID on first call,
 * and freed in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession", DoNotGenerateAcw=true)]
	internal partial class ICameraSessionInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraSession {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraSession", typeof (ICameraSessionInvoker));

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

		public static global::Tvi.Webrtc.ICameraSession GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraSession> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraSession"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete keeps a repeated Dispose from deleting the same global
			// reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICameraSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			// Built on first request and kept in cb_stop, so all later requests share one
			// delegate.
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference to the session belongs to the Java caller.
			global::Tvi.Webrtc.ICameraSession __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		IntPtr id_stop;
		public unsafe void Stop ()
		{
			// The method ID is fetched on the first Stop and reused; it stays valid while
			// class_ref holds the class.
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stop);
		}
	}
}
