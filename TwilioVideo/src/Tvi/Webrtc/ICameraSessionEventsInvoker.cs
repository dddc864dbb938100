/*
 * Bridges the one callback of Java's CameraSession$Events interface, onCameraOpening, in both
 * directions: OnCameraOpening calls it on a Java object, and n_OnCameraOpening runs the managed
 * implementation when Java calls it. The wrapper's class reference lives from construction to
 * Dispose, and the method ID is looked up against it on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/CameraSession$Events", DoNotGenerateAcw=true)]
	internal partial class ICameraSessionEventsInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraSessionEvents {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraSession$Events", typeof (ICameraSessionEventsInvoker));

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

		public static global::Tvi.Webrtc.ICameraSessionEvents GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraSessionEvents> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checks the handle against the Events interface class; anything else throws
			// InvalidCastException before the base takes the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.CameraSession.Events"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICameraSessionEventsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// class_ref comes from the object's own class rather than java_class_ref, so method
			// IDs resolve against the runtime class; it's made global so it survives past this
			// call.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCameraOpening;
#pragma warning disable 0169
		static Delegate GetOnCameraOpeningHandler ()
		{
			if (cb_onCameraOpening == null)
				cb_onCameraOpening = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCameraOpening);
			return cb_onCameraOpening;
		}

		static void n_OnCameraOpening (IntPtr jnienv, IntPtr native__this)
		{
			// No arguments to convert: the wrapper is found for the Java this reference and the
			// event is passed on.
			global::Tvi.Webrtc.ICameraSessionEvents __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.ICameraSessionEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraOpening ();
		}
#pragma warning restore 0169

		IntPtr id_onCameraOpening;
		public unsafe void OnCameraOpening ()
		{
			// "()V" means no arguments and no result, so the call below passes only the handle and
			// the cached ID.
			if (id_onCameraOpening == IntPtr.Zero)
				id_onCameraOpening = JNIEnv.GetMethodID (class_ref, "onCameraOpening", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCameraOpening);
		}
	}
}
