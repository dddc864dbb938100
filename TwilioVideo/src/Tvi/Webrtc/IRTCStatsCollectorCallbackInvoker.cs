/*
 * Lets managed code call a Java object that implements the RTCStatsCollectorCallback interface,
 * and lets Java calls reach a managed implementation of it. The constructor checks the handle
 * against the Java interface and keeps a global reference to the object's own class.
 * OnStatsDelivered uses that class to resolve its JNI method ID on the first call. In the other
 * direction, n_OnStatsDelivered_Ltvi_webrtc_RTCStatsReport_ wraps the raw handles as managed
 * objects and forwards them to the interface method. Dispose releases the class reference before
 * the base peer is torn down.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/RTCStatsCollectorCallback", DoNotGenerateAcw=true)]
	internal partial class IRTCStatsCollectorCallbackInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IRTCStatsCollectorCallback {

		/// <summary>
		/// Names the Java interface by its JNI type name; java_class_ref is that interface's class
		/// handle, which Validate tests instances against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/RTCStatsCollectorCallback", typeof (IRTCStatsCollectorCallbackInvoker));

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

		public static global::Tvi.Webrtc.IRTCStatsCollectorCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IRTCStatsCollectorCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle whose object doesn't implement the
		/// interface throws InvalidCastException before any peer is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.RTCStatsCollectorCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRTCStatsCollectorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Method IDs are looked up on the object's runtime class. The local reference is
			// promoted to a global one so it stays valid beyond this JNI frame, and then the local
			// one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_;
#pragma warning disable 0169
		static Delegate GetOnStatsDelivered_Ltvi_webrtc_RTCStatsReport_Handler ()
		{
			if (cb_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_ == null)
				cb_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStatsDelivered_Ltvi_webrtc_RTCStatsReport_);
			return cb_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_;
		}

		static void n_OnStatsDelivered_Ltvi_webrtc_RTCStatsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IRTCStatsCollectorCallback __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IRTCStatsCollectorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves ownership of the incoming references with the Java caller.
			global::Tvi.Webrtc.RTCStatsReport p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.RTCStatsReport> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStatsDelivered (p0);
		}
#pragma warning restore 0169

		IntPtr id_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_;
		public unsafe void OnStatsDelivered (global::Tvi.Webrtc.RTCStatsReport p0)
		{
			// The ID is cached per instance; zero means it hasn't been resolved yet.
			if (id_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_ == IntPtr.Zero)
				id_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_ = JNIEnv.GetMethodID (class_ref, "onStatsDelivered", "(Ltvi/webrtc/RTCStatsReport;)V");
			JValue* __args = stackalloc JValue [1];
			// A null report is passed as Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onStatsDelivered_Ltvi_webrtc_RTCStatsReport_, __args);
		}
	}
}
