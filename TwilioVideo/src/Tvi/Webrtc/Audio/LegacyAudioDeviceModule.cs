/*
 * Wraps the Java class tvi/webrtc/audio/LegacyAudioDeviceModule, so managed code can create it and
 * call its members and Java can call back into managed overrides. Each outgoing call looks up the
 * Java method in the shared _members table by a "name.signature" key and invokes it on this
 * object's handle, with any arguments in a stack-allocated array. Each incoming call goes through
 * a Register attribute that names a handler getter. That getter caches a delegate around a static
 * n_ method, which recovers the managed wrapper from the raw handle and calls the virtual member.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Tvi.Webrtc.Audio {

	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is produced for this type; the
	/// existing Java class named here is bound instead.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/audio/LegacyAudioDeviceModule", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class LegacyAudioDeviceModule : global::Java.Lang.Object, global::Tvi.Webrtc.Audio.IAudioDeviceModule {

		/// <summary>
		/// Caches the Java class and method lookups for every member below; the name must match the
		/// Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/audio/LegacyAudioDeviceModule", typeof (LegacyAudioDeviceModule));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LegacyAudioDeviceModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe LegacyAudioDeviceModule () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero Handle means the Java object already exists, so creating a second one is
			// skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than typeof(LegacyAudioDeviceModule) lets a managed
			// subclass be created with its own Java counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes ownership of the new local reference, and this must happen before
			// FinishCreateInstance, which is given this.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/* method */
		static Delegate cb_getNativeAudioDeviceModulePointer;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute on the property; it creates the delegate
		/// once and then returns the cached one.
		/// </summary>
		static Delegate GetGetNativeAudioDeviceModulePointerHandler ()
		{
			if (cb_getNativeAudioDeviceModulePointer == null)
				cb_getNativeAudioDeviceModulePointer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNativeAudioDeviceModulePointer);
			return cb_getNativeAudioDeviceModulePointer;
		}

		/// <summary>
		/// Finds the managed wrapper for native__this without taking over the reference, then reads
		/// the virtual property, so a subclass override answers Java.
		/// </summary>
		static long n_GetNativeAudioDeviceModulePointer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Tvi.Webrtc.Audio.LegacyAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NativeAudioDeviceModulePointer;
		}
#pragma warning restore 0169

		public virtual unsafe long NativeAudioDeviceModulePointer {
			[Register ("getNativeAudioDeviceModulePointer", "()J", "GetGetNativeAudioDeviceModulePointerHandler")]
			get {
				const string __id = "getNativeAudioDeviceModulePointer.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		[Register ("Create", "()Ltvi/webrtc/audio/AudioDeviceModule;", "")]
		public static unsafe global::Tvi.Webrtc.Audio.IAudioDeviceModule Create ()
		{
			const string __id = "Create.()Ltvi/webrtc/audio/AudioDeviceModule;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef lets the returned wrapper own the call's local reference; the
			// result is typed as the interface, not this class.
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/* method */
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
			var __this = global::Java.Lang.Object.GetObject<Tvi.Webrtc.Audio.LegacyAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}
#pragma warning restore 0169

		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/* method */
		static Delegate cb_setMicrophoneMute_Z;
#pragma warning disable 0169
		static Delegate GetSetMicrophoneMute_ZHandler ()
		{
			if (cb_setMicrophoneMute_Z == null)
				cb_setMicrophoneMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMicrophoneMute_Z);
			return cb_setMicrophoneMute_Z;
		}

		static void n_SetMicrophoneMute_Z (IntPtr jnienv, IntPtr native__this, bool mute)
		{
			var __this = global::Java.Lang.Object.GetObject<Tvi.Webrtc.Audio.LegacyAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetMicrophoneMute (mute);
		}
#pragma warning restore 0169

		[Register ("setMicrophoneMute", "(Z)V", "GetSetMicrophoneMute_ZHandler")]
		public virtual unsafe void SetMicrophoneMute (bool mute)
		{
			const string __id = "setMicrophoneMute.(Z)V";
			// There is one slot because "(Z)V" takes a single boolean; the slot count and types
			// must follow the signature in __id.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (mute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/* method */
		static Delegate cb_setSpeakerMute_Z;
#pragma warning disable 0169
		static Delegate GetSetSpeakerMute_ZHandler ()
		{
			if (cb_setSpeakerMute_Z == null)
				cb_setSpeakerMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSpeakerMute_Z);
			return cb_setSpeakerMute_Z;
		}

		static void n_SetSpeakerMute_Z (IntPtr jnienv, IntPtr native__this, bool mute)
		{
			var __this = global::Java.Lang.Object.GetObject<Tvi.Webrtc.Audio.LegacyAudioDeviceModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSpeakerMute (mute);
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like SetMicrophoneMute, differing only in the Java method named in __id.
		/// </summary>
		[Register ("setSpeakerMute", "(Z)V", "GetSetSpeakerMute_ZHandler")]
		public virtual unsafe void SetSpeakerMute (bool mute)
		{
			const string __id = "setSpeakerMute.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (mute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
