/*
 * Wraps a Java object implementing StatsObserver for managed callers and routes Java calls of
 * onComplete to managed implementations. Going out, OnComplete turns the managed StatsReport array
 * into a Java array and calls the method whose ID it resolves once against the object's runtime
 * class. It then frees that array reference. Coming in, n_OnComplete_arrayLtvi_webrtc_StatsReport_
 * turns the Java array back into a managed one before forwarding. Dispose releases the class
 * reference taken in the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/StatsObserver", DoNotGenerateAcw=true)]
	internal partial class IStatsObserverInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IStatsObserver {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/StatsObserver", typeof (IStatsObserverInvoker));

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

		public static global::Tvi.Webrtc.IStatsObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IStatsObserver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException naming the actual Java class when the object doesn't
			// implement StatsObserver.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.StatsObserver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field makes a repeated Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStatsObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class is kept as a global reference because method IDs are resolved
			// against it long after this constructor's JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onComplete_arrayLtvi_webrtc_StatsReport_;
#pragma warning disable 0169
		static Delegate GetOnComplete_arrayLtvi_webrtc_StatsReport_Handler ()
		{
			if (cb_onComplete_arrayLtvi_webrtc_StatsReport_ == null)
				cb_onComplete_arrayLtvi_webrtc_StatsReport_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnComplete_arrayLtvi_webrtc_StatsReport_);
			return cb_onComplete_arrayLtvi_webrtc_StatsReport_;
		}

		static void n_OnComplete_arrayLtvi_webrtc_StatsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IStatsObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IStatsObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed StatsReport[] from the Java array handle, leaving the Java
			// array owned by the caller.
			global::Tvi.Webrtc.StatsReport[] p0 = (global::Tvi.Webrtc.StatsReport[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Tvi.Webrtc.StatsReport));
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_arrayLtvi_webrtc_StatsReport_;
		public unsafe void OnComplete (global::Tvi.Webrtc.StatsReport[] p0)
		{
			if (id_onComplete_arrayLtvi_webrtc_StatsReport_ == IntPtr.Zero)
				id_onComplete_arrayLtvi_webrtc_StatsReport_ = JNIEnv.GetMethodID (class_ref, "onComplete", "([Ltvi/webrtc/StatsReport;)V");
			// NewArray creates a Java array reference from the managed array; it is deleted once
			// the call returns, so repeated calls don't accumulate local references.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onComplete_arrayLtvi_webrtc_StatsReport_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
