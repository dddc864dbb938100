/*
 * Lets managed code call a Java object that implements the tvi/webrtc EglBase interface through
 * JNI, and lets Java call into a managed implementation of the same interface. The constructor
 * checks the handle's type and keeps a global reference to the object's runtime class in
 * class_ref. Each outgoing member looks up its Java method ID against class_ref on first use,
 * caches it in an instance field, then invokes it on Handle. The incoming direction runs through
 * the static n_ methods: each is reached through a delegate built lazily by its Get...Handler
 * method, resolves the Java object to its managed IEglBase and forwards the call. Dispose clears
 * class_ref, so a method whose ID has not yet been looked up has no class to resolve against
 * afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	[global::Android.Runtime.Register ("tvi/webrtc/EglBase", DoNotGenerateAcw=true)]
	internal partial class IEglBaseInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IEglBase {

		/// <summary>
		/// Peer member table keyed by the Java interface name and shared by all instances; it
		/// supplies java_class_ref for Validate and the managed peer type for ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/EglBase", typeof (IEglBaseInvoker));

		/// <summary>
		/// Reference to the interface type itself, used only for the instance check in Validate;
		/// class_ref holds the concrete runtime class of the wrapped object instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's concrete class to the base type rather than the interface class, so
		/// it matches the class used for the method ID lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: created in the constructor, deleted in Dispose,
		/// and the class against which every GetMethodID call below resolves.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle; transfer says whether the caller's local or global
		/// reference is handed over or only borrowed.
		/// </summary>
		public static global::Tvi.Webrtc.IEglBase GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base(...) argument, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer is set up; the message names the actual Java class
		/// of the instance.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.EglBase"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose call does
		/// not delete it again, then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEglBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only in the current JNI frame;
			// it is promoted to a global one so it outlives this call, and the local one is freed
			// right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holding the delegate in a static field keeps it from being collected once handed out.
		/// </summary>
		static Delegate cb_getEglBaseContext;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable wrapper around n_GetEglBaseContext on the first request; once
		/// the field is set, later calls return the cached delegate.
		/// </summary>
		static Delegate GetGetEglBaseContextHandler ()
		{
			if (cb_getEglBaseContext == null)
				cb_getEglBaseContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEglBaseContext);
			return cb_getEglBaseContext;
		}

		/// <summary>
		/// Java-to-managed entry point: the Java object is borrowed (DoNotTransfer), not freed
		/// here, and the managed EglBaseContext result is returned to Java as a local JNI handle.
		/// </summary>
		static IntPtr n_GetEglBaseContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EglBaseContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getEglBaseContext;
		public unsafe global::Tvi.Webrtc.IEglBaseContext EglBaseContext {
			get {
				if (id_getEglBaseContext == IntPtr.Zero)
					id_getEglBaseContext = JNIEnv.GetMethodID (class_ref, "getEglBaseContext", "()Ltvi/webrtc/EglBase$Context;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// managed wrapper, which then owns it and frees it.
				global::Tvi.Webrtc.IEglBaseContext __ret = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBaseContext> (JNIEnv.CallObjectMethod (Handle, id_getEglBaseContext), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_hasSurface;
#pragma warning disable 0169
		static Delegate GetHasSurfaceHandler ()
		{
			if (cb_hasSurface == null)
				cb_hasSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasSurface);
			return cb_hasSurface;
		}

		/// <summary>
		/// Same steps as n_GetEglBaseContext, returning the managed bool as the JNI boolean result.
		/// </summary>
		static bool n_HasSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSurface;
		}
#pragma warning restore 0169

		IntPtr id_hasSurface;
		public unsafe bool HasSurface {
			get {
				// "()Z" selects the no-argument Java method returning boolean.
				if (id_hasSurface == IntPtr.Zero)
					id_hasSurface = JNIEnv.GetMethodID (class_ref, "hasSurface", "()Z");
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasSurface);
				return __ret;
			}
		}

		static Delegate cb_createDummyPbufferSurface;
#pragma warning disable 0169
		static Delegate GetCreateDummyPbufferSurfaceHandler ()
		{
			if (cb_createDummyPbufferSurface == null)
				cb_createDummyPbufferSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CreateDummyPbufferSurface);
			return cb_createDummyPbufferSurface;
		}

		/// <summary>
		/// Forwards a Java call with no arguments and no result to the managed implementation.
		/// </summary>
		static void n_CreateDummyPbufferSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreateDummyPbufferSurface ();
		}
#pragma warning restore 0169

		IntPtr id_createDummyPbufferSurface;
		public unsafe void CreateDummyPbufferSurface ()
		{
			if (id_createDummyPbufferSurface == IntPtr.Zero)
				id_createDummyPbufferSurface = JNIEnv.GetMethodID (class_ref, "createDummyPbufferSurface", "()V");
			JNIEnv.CallVoidMethod (Handle, id_createDummyPbufferSurface);
		}

		static Delegate cb_createPbufferSurface_II;
#pragma warning disable 0169
		static Delegate GetCreatePbufferSurface_IIHandler ()
		{
			if (cb_createPbufferSurface_II == null)
				cb_createPbufferSurface_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_CreatePbufferSurface_II);
			return cb_createPbufferSurface_II;
		}

		/// <summary>
		/// Passes both Java ints through to the managed CreatePbufferSurface in the same order.
		/// </summary>
		static void n_CreatePbufferSurface_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreatePbufferSurface (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_createPbufferSurface_II;
		/// <summary>
		/// Arguments go into a stack-allocated JValue array in the order p0, p1, matching the
		/// "(II)V" signature; the array lives only until this method returns.
		/// </summary>
		public unsafe void CreatePbufferSurface (int p0, int p1)
		{
			if (id_createPbufferSurface_II == IntPtr.Zero)
				id_createPbufferSurface_II = JNIEnv.GetMethodID (class_ref, "createPbufferSurface", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_createPbufferSurface_II, __args);
		}

		static Delegate cb_createSurface_Landroid_graphics_SurfaceTexture_;
#pragma warning disable 0169
		static Delegate GetCreateSurface_Landroid_graphics_SurfaceTexture_Handler ()
		{
			if (cb_createSurface_Landroid_graphics_SurfaceTexture_ == null)
				cb_createSurface_Landroid_graphics_SurfaceTexture_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateSurface_Landroid_graphics_SurfaceTexture_);
			return cb_createSurface_Landroid_graphics_SurfaceTexture_;
		}

		/// <summary>
		/// Both the Java object and the SurfaceTexture argument are borrowed; the SurfaceTexture
		/// peer is looked up or created without taking over Java's reference.
		/// </summary>
		static void n_CreateSurface_Landroid_graphics_SurfaceTexture_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.SurfaceTexture p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateSurface (p0);
		}
#pragma warning restore 0169

		IntPtr id_createSurface_Landroid_graphics_SurfaceTexture_;
		/// <summary>
		/// Java has two createSurface overloads, so the signature string picks the SurfaceTexture
		/// one and its ID is cached in its own field.
		/// </summary>
		public unsafe void CreateSurface (global::Android.Graphics.SurfaceTexture p0)
		{
			if (id_createSurface_Landroid_graphics_SurfaceTexture_ == IntPtr.Zero)
				id_createSurface_Landroid_graphics_SurfaceTexture_ = JNIEnv.GetMethodID (class_ref, "createSurface", "(Landroid/graphics/SurfaceTexture;)V");
			JValue* __args = stackalloc JValue [1];
			// A null SurfaceTexture is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_createSurface_Landroid_graphics_SurfaceTexture_, __args);
		}

		static Delegate cb_createSurface_Landroid_view_Surface_;
#pragma warning disable 0169
		static Delegate GetCreateSurface_Landroid_view_Surface_Handler ()
		{
			if (cb_createSurface_Landroid_view_Surface_ == null)
				cb_createSurface_Landroid_view_Surface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateSurface_Landroid_view_Surface_);
			return cb_createSurface_Landroid_view_Surface_;
		}

		/// <summary>
		/// Like the SurfaceTexture callback, but the argument is resolved as an
		/// Android.Views.Surface.
		/// </summary>
		static void n_CreateSurface_Landroid_view_Surface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.Surface p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateSurface (p0);
		}
#pragma warning restore 0169

		IntPtr id_createSurface_Landroid_view_Surface_;
		/// <summary>
		/// Same Java name as the overload above; the "(Landroid/view/Surface;)V" signature yields a
		/// separate method ID, cached in its own field.
		/// </summary>
		public unsafe void CreateSurface (global::Android.Views.Surface p0)
		{
			if (id_createSurface_Landroid_view_Surface_ == IntPtr.Zero)
				id_createSurface_Landroid_view_Surface_ = JNIEnv.GetMethodID (class_ref, "createSurface", "(Landroid/view/Surface;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Surface is passed to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_createSurface_Landroid_view_Surface_, __args);
		}

		static Delegate cb_detachCurrent;
#pragma warning disable 0169
		static Delegate GetDetachCurrentHandler ()
		{
			if (cb_detachCurrent == null)
				cb_detachCurrent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DetachCurrent);
			return cb_detachCurrent;
		}

		static void n_DetachCurrent (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DetachCurrent ();
		}
#pragma warning restore 0169

		IntPtr id_detachCurrent;
		/// <summary>
		/// The no-argument void calls DetachCurrent, MakeCurrent, Release, ReleaseSurface and
		/// SwapBuffers() each follow the same steps: look up the "()V" method ID once, then call it
		/// on Handle with no arguments.
		/// </summary>
		public unsafe void DetachCurrent ()
		{
			if (id_detachCurrent == IntPtr.Zero)
				id_detachCurrent = JNIEnv.GetMethodID (class_ref, "detachCurrent", "()V");
			JNIEnv.CallVoidMethod (Handle, id_detachCurrent);
		}

		static Delegate cb_makeCurrent;
#pragma warning disable 0169
		static Delegate GetMakeCurrentHandler ()
		{
			if (cb_makeCurrent == null)
				cb_makeCurrent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MakeCurrent);
			return cb_makeCurrent;
		}

		static void n_MakeCurrent (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MakeCurrent ();
		}
#pragma warning restore 0169

		IntPtr id_makeCurrent;
		public unsafe void MakeCurrent ()
		{
			if (id_makeCurrent == IntPtr.Zero)
				id_makeCurrent = JNIEnv.GetMethodID (class_ref, "makeCurrent", "()V");
			JNIEnv.CallVoidMethod (Handle, id_makeCurrent);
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
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		IntPtr id_release;
		public unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			JNIEnv.CallVoidMethod (Handle, id_release);
		}

		static Delegate cb_releaseSurface;
#pragma warning disable 0169
		static Delegate GetReleaseSurfaceHandler ()
		{
			if (cb_releaseSurface == null)
				cb_releaseSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseSurface);
			return cb_releaseSurface;
		}

		static void n_ReleaseSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseSurface ();
		}
#pragma warning restore 0169

		IntPtr id_releaseSurface;
		public unsafe void ReleaseSurface ()
		{
			if (id_releaseSurface == IntPtr.Zero)
				id_releaseSurface = JNIEnv.GetMethodID (class_ref, "releaseSurface", "()V");
			JNIEnv.CallVoidMethod (Handle, id_releaseSurface);
		}

		static Delegate cb_surfaceHeight;
#pragma warning disable 0169
		static Delegate GetSurfaceHeightHandler ()
		{
			if (cb_surfaceHeight == null)
				cb_surfaceHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SurfaceHeight);
			return cb_surfaceHeight;
		}

		/// <summary>
		/// Returns the managed SurfaceHeight result unchanged as the JNI int.
		/// </summary>
		static int n_SurfaceHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SurfaceHeight ();
		}
#pragma warning restore 0169

		IntPtr id_surfaceHeight;
		/// <summary>
		/// "()I" selects the int-returning Java method; CallIntMethod's result is returned as is.
		/// </summary>
		public unsafe int SurfaceHeight ()
		{
			if (id_surfaceHeight == IntPtr.Zero)
				id_surfaceHeight = JNIEnv.GetMethodID (class_ref, "surfaceHeight", "()I");
			int __ret = JNIEnv.CallIntMethod (Handle, id_surfaceHeight);
			return __ret;
		}

		static Delegate cb_surfaceWidth;
#pragma warning disable 0169
		static Delegate GetSurfaceWidthHandler ()
		{
			if (cb_surfaceWidth == null)
				cb_surfaceWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SurfaceWidth);
			return cb_surfaceWidth;
		}

		static int n_SurfaceWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SurfaceWidth ();
		}
#pragma warning restore 0169

		IntPtr id_surfaceWidth;
		/// <summary>
		/// Same as SurfaceHeight but for the surfaceWidth method.
		/// </summary>
		public unsafe int SurfaceWidth ()
		{
			if (id_surfaceWidth == IntPtr.Zero)
				id_surfaceWidth = JNIEnv.GetMethodID (class_ref, "surfaceWidth", "()I");
			int __ret = JNIEnv.CallIntMethod (Handle, id_surfaceWidth);
			return __ret;
		}

		static Delegate cb_swapBuffers;
#pragma warning disable 0169
		static Delegate GetSwapBuffersHandler ()
		{
			if (cb_swapBuffers == null)
				cb_swapBuffers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwapBuffers);
			return cb_swapBuffers;
		}

		static void n_SwapBuffers (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwapBuffers ();
		}
#pragma warning restore 0169

		IntPtr id_swapBuffers;
		public unsafe void SwapBuffers ()
		{
			if (id_swapBuffers == IntPtr.Zero)
				id_swapBuffers = JNIEnv.GetMethodID (class_ref, "swapBuffers", "()V");
			JNIEnv.CallVoidMethod (Handle, id_swapBuffers);
		}

		static Delegate cb_swapBuffers_J;
#pragma warning disable 0169
		static Delegate GetSwapBuffers_JHandler ()
		{
			if (cb_swapBuffers_J == null)
				cb_swapBuffers_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SwapBuffers_J);
			return cb_swapBuffers_J;
		}

		/// <summary>
		/// Forwards the Java long argument unchanged to the managed SwapBuffers(long) overload.
		/// </summary>
		static void n_SwapBuffers_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Tvi.Webrtc.IEglBase __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwapBuffers (p0);
		}
#pragma warning restore 0169

		IntPtr id_swapBuffers_J;
		/// <summary>
		/// "(J)V" distinguishes this from the no-argument swapBuffers; p0 is passed as a 64-bit
		/// JValue.
		/// </summary>
		public unsafe void SwapBuffers (long p0)
		{
			if (id_swapBuffers_J == IntPtr.Zero)
				id_swapBuffers_J = JNIEnv.GetMethodID (class_ref, "swapBuffers", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_swapBuffers_J, __args);
		}
	}
}
