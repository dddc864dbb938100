/*
 * Lets managed code call a Java object implementing tvi/webrtc NativeLibraryLoader, and lets Java
 * call a managed implementation of it. Load is the only member: outgoing, it copies the managed
 * string into a temporary Java string and returns the Java boolean; incoming, n_Load reads the
 * Java string without taking it over. The constructor validates the handle and keeps a global
 * class reference until Dispose frees it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/NativeLibraryLoader", DoNotGenerateAcw=true)]
	internal partial class INativeLibraryLoaderInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.INativeLibraryLoader {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/NativeLibraryLoader", typeof (INativeLibraryLoaderInvoker));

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

		public static global::Tvi.Webrtc.INativeLibraryLoader GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativeLibraryLoader> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.NativeLibraryLoader"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INativeLibraryLoaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_load_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoad_Ljava_lang_String_Handler ()
		{
			if (cb_load_Ljava_lang_String_ == null)
				cb_load_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Load_Ljava_lang_String_);
			return cb_load_Ljava_lang_String_;
		}

		/// <summary>
		/// Both the Java object and the string argument are borrowed; GetString copies the text
		/// into a managed string before it is forwarded.
		/// </summary>
		static bool n_Load_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.INativeLibraryLoader __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativeLibraryLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Load (p0);
		}
#pragma warning restore 0169

		IntPtr id_load_Ljava_lang_String_;
		/// <summary>
		/// "(Ljava/lang/String;)Z" selects the load overload taking a string and returning boolean.
		/// </summary>
		public unsafe bool Load (string p0)
		{
			if (id_load_Ljava_lang_String_ == IntPtr.Zero)
				id_load_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "load", "(Ljava/lang/String;)Z");
			// The Java string is a local reference created only for this call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_load_Ljava_lang_String_, __args);
			// Freed after the call returns, since Java needs the string only while load runs;
			// without this, repeated calls would fill the local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
