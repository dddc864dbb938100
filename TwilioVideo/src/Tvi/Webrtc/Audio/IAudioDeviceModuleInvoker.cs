/*
 * Wraps a Java object that implements tvi.webrtc.audio.AudioDeviceModule so managed code can call
 * it as IAudioDeviceModule. Outgoing calls look up each Java method ID once, against a global
 * reference to the instance's own class, and invoke it through JNIEnv. The static n_ methods run
 * the other way. Their handler getters cache a delegate that Java can call, and that delegate
 * finds the managed peer and forwards to the interface member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc.Audio {

	[global::Android.Runtime.Register ("tvi/webrtc/audio/AudioDeviceModule", DoNotGenerateAcw=true)]
	internal partial class IAudioDeviceModuleInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.Audio.IAudioDeviceModule {

		/// <summary>
		/// Peer metadata for the interface type, shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/audio/AudioDeviceModule", typeof (IAudioDeviceModuleInvoker));

		/// <summary>
		/// The interface's class, used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the instance's own runtime class rather than the interface class, so method
		/// lookups start from the concrete Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference owned by this wrapper; it is set in the constructor and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Tvi.Webrtc.Audio.IAudioDeviceModule GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a handle of another Java type
		/// throws InvalidCastException and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.audio.AudioDeviceModule"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after deletion means a second Dispose does not delete the same reference
			// twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAudioDeviceModuleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which only lives for the current JNI
			// frame. It is promoted to a global one and the local reference is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached so each handler delegate is created at most once per process.
		/// </summary>
		static Delegate cb_getNativeAudioDeviceModulePointer;
#pragma warning disable 0169
		static Delegate GetGetNativeAudioDeviceModulePointerHandler ()
		{
			if (cb_getNativeAudioDeviceModulePointer == null)
				cb_getNativeAudioDeviceModulePointer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNativeAudioDeviceModulePointer);
			return cb_getNativeAudioDeviceModulePointer;
		}

		static long n_GetNativeAudioDeviceModulePointer (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with Java; the call only borrows it
			// to find the managed object.
			global::Tvi.Webrtc.Audio.IAudioDeviceModule __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativeAudioDeviceModulePointer;
		}
#pragma warning restore 0169

		IntPtr id_getNativeAudioDeviceModulePointer;
		/// <summary>
		/// Maps to the Java getter with signature ()J, and the long it returns is passed back
		/// unchanged.
		/// </summary>
		public unsafe long NativeAudioDeviceModulePointer {
			get {
				// The method ID is resolved on first use and kept; zero means it has not been
				// looked up yet.
				if (id_getNativeAudioDeviceModulePointer == IntPtr.Zero)
					id_getNativeAudioDeviceModulePointer = JNIEnv.GetMethodID (class_ref, "getNativeAudioDeviceModulePointer", "()J");
				long __ret = JNIEnv.CallLongMethod (Handle, id_getNativeAudioDeviceModulePointer);
				return __ret;
			}
		}

		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.Audio.IAudioDeviceModule __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		IntPtr id_release;
		/// <summary>
		/// Calls the Java release method, whose signature is ()V.
		/// </summary>
		public unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			JNIEnv.CallVoidMethod (Handle, id_release);
		}

		static Delegate cb_setMicrophoneMute_Z;
#pragma warning disable 0169
		static Delegate GetSetMicrophoneMute_ZHandler ()
		{
			if (cb_setMicrophoneMute_Z == null)
				cb_setMicrophoneMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMicrophoneMute_Z);
			return cb_setMicrophoneMute_Z;
		}

		static void n_SetMicrophoneMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Tvi.Webrtc.Audio.IAudioDeviceModule __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMicrophoneMute (p0);
		}
#pragma warning restore 0169

		IntPtr id_setMicrophoneMute_Z;
		public unsafe void SetMicrophoneMute (bool p0)
		{
			if (id_setMicrophoneMute_Z == IntPtr.Zero)
				id_setMicrophoneMute_Z = JNIEnv.GetMethodID (class_ref, "setMicrophoneMute", "(Z)V");
			// A single JValue on the stack carries the bool argument for the (Z)V signature and
			// needs no freeing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setMicrophoneMute_Z, __args);
		}

		static Delegate cb_setSpeakerMute_Z;
#pragma warning disable 0169
		static Delegate GetSetSpeakerMute_ZHandler ()
		{
			if (cb_setSpeakerMute_Z == null)
				cb_setSpeakerMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSpeakerMute_Z);
			return cb_setSpeakerMute_Z;
		}

		static void n_SetSpeakerMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Tvi.Webrtc.Audio.IAudioDeviceModule __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSpeakerMute (p0);
		}
#pragma warning restore 0169

		IntPtr id_setSpeakerMute_Z;
		/// <summary>
		/// Follows the same pattern as SetMicrophoneMute, for the Java setSpeakerMute method.
		/// </summary>
		public unsafe void SetSpeakerMute (bool p0)
		{
			if (id_setSpeakerMute_Z == IntPtr.Zero)
				id_setSpeakerMute_Z = JNIEnv.GetMethodID (class_ref, "setSpeakerMute", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setSpeakerMute_Z, __args);
		}
	}
}
