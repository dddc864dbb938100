/*
 * Lets managed code call a Java object implementing tvi/webrtc NativeClassQualifiedName, and lets
 * Java call a managed implementation of it. Its single member, Value, passes a string in each
 * direction. The constructor validates the handle and keeps a global reference to the runtime
 * class until Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/NativeClassQualifiedName", DoNotGenerateAcw=true)]
	internal partial class INativeClassQualifiedNameInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.INativeClassQualifiedName {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/NativeClassQualifiedName", typeof (INativeClassQualifiedNameInvoker));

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
		/// Global reference to the wrapped object's runtime class; the value method ID is resolved
		/// against it.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.INativeClassQualifiedName GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativeClassQualifiedName> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.NativeClassQualifiedName"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INativeClassQualifiedNameInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_value;
#pragma warning disable 0169
		static Delegate GetValueHandler ()
		{
			if (cb_value == null)
				cb_value = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Value);
			return cb_value;
		}

		/// <summary>
		/// The Java object is borrowed; the managed string is copied into a new Java string that is
		/// returned as a local reference.
		/// </summary>
		static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.INativeClassQualifiedName __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativeClassQualifiedName> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Value ());
		}
#pragma warning restore 0169

		IntPtr id_value;
		/// <summary>
		/// Resolves the "()Ljava/lang/String;" method ID on first use and caches it in id_value.
		/// </summary>
		public unsafe string Value ()
		{
			if (id_value == IntPtr.Zero)
				id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
			// The returned Java string is copied into managed memory, and TransferLocalRef frees
			// its local reference.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_value), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
