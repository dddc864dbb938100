/*
 * Exposes a Java helper class from the tvi.webrtc package to managed code through JNI. Each
 * managed member looks up its Java method in the shared _members table by a name-plus-signature
 * key, forwards its arguments, and wraps any returned Java reference in a managed peer. The static
 * n_* methods run the other way: when a managed subclass overrides a member, Java calls reach the
 * override through them, and their delegates are built on first request and cached in static
 * fields. Instances come from the static Create factory or from the runtime wrapping an existing
 * Java object. The nested listener types pass the three-argument callback both ways: an invoker
 * calls Java implementations, and an implementor raises a managed event.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	/// <summary>
	/// DoNotGenerateAcw states that the Java class already exists, so no extra Java wrapper class
	/// is emitted; the runtime maps the JNI name tvi/webrtc/SurfaceTextureHelper to this type.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/SurfaceTextureHelper", DoNotGenerateAcw=true)]
	public class SurfaceTextureHelper : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='getHandler' and count(parameter)=0]"
		public virtual unsafe global::Android.OS.Handler? Handler {
			// The third argument names the connector GetGetHandlerHandler, which supplies the
			// native callback when a managed subclass overrides this getter.
			[global::Android.Runtime.Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Landroid/os/Handler;";
				// TransferLocalRef hands the local reference returned by the call to the new
				// wrapper, which then owns it and releases it; the caller must not delete it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='isTextureInUse' and count(parameter)=0]"
		public virtual unsafe bool IsTextureInUse {
			[global::Android.Runtime.Register ("isTextureInUse", "()Z", "GetIsTextureInUseHandler")]
			get {
				const string __id = "isTextureInUse.()Z";
				// A boolean result needs no wrapping or reference handling; the value comes
				// straight back from the virtual call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='getSurfaceTexture' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.SurfaceTexture? SurfaceTexture {
			[global::Android.Runtime.Register ("getSurfaceTexture", "()Landroid/graphics/SurfaceTexture;", "GetGetSurfaceTextureHandler")]
			get {
				const string __id = "getSurfaceTexture.()Landroid/graphics/SurfaceTexture;";
				// As with Handler, the returned local reference is handed to the wrapper, so the
				// wrapper owns it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='create' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='tvi.webrtc.EglBase.Context']]"
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Ltvi/webrtc/EglBase$Context;)Ltvi/webrtc/SurfaceTextureHelper;", "")]
		public static unsafe global::Tvi.Webrtc.SurfaceTextureHelper? Create (string? threadName, global::Tvi.Webrtc.IEglBaseContext? sharedContext)
		{
			// The Java copy of the thread name is a local reference owned by this method; the
			// finally block deletes it even when the static call throws.
			IntPtr native_threadName = global::Android.Runtime.JNIEnv.NewString (threadName);
			try {
				const string __id = "create.(Ljava/lang/String;Ltvi/webrtc/EglBase$Context;)Ltvi/webrtc/SurfaceTextureHelper;";
				// The two argument slots live on the stack, so nothing has to be freed after the
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_threadName);
				// A null context is passed as a Java null. Any non-null implementation must be a
				// Java.Lang.Object, otherwise the cast throws InvalidCastException before Java is
				// called.
				__args [1] = new JniArgumentValue (sharedContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) sharedContext).Handle);
				// Create is a static Java method, so there is no instance and no threshold check
				// to choose between virtual and non-virtual dispatch.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SurfaceTextureHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_threadName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='createTextureBuffer' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Matrix']]"
		[global::Android.Runtime.Register ("createTextureBuffer", "(IILandroid/graphics/Matrix;)Ltvi/webrtc/VideoFrame$TextureBuffer;", "GetCreateTextureBuffer_IILandroid_graphics_Matrix_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoFrame.ITextureBuffer? CreateTextureBuffer (int width, int height, global::Android.Graphics.Matrix? transformMatrix)
		{
			const string __id = "createTextureBuffer.(IILandroid/graphics/Matrix;)Ltvi/webrtc/VideoFrame$TextureBuffer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			// A null matrix is passed to Java as null. Width and height go through as plain ints
			// without any range check on this side.
			__args [2] = new JniArgumentValue (transformMatrix == null ? IntPtr.Zero : ((global::Java.Lang.Object) transformMatrix).Handle);
			// The result is wrapped as the buffer interface. If Java returns an object with no
			// managed peer, the interface's registered invoker type is used to wrap it.
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame.ITextureBuffer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='dispose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			const string __id = "dispose.()V";
			try {
				// Only forwards to the Java dispose method. The managed peer and its JNI handle
				// are not released by this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='returnTextureFrame' and count(parameter)=0]"
		[global::Android.Runtime.Register ("returnTextureFrame", "()V", "GetReturnTextureFrameHandler")]
		public virtual unsafe void ReturnTextureFrame ()
		{
			const string __id = "returnTextureFrame.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='startListening' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.SurfaceTextureHelper.OnTextureFrameAvailableListener']]"
		[global::Android.Runtime.Register ("startListening", "(Ltvi/webrtc/SurfaceTextureHelper$OnTextureFrameAvailableListener;)V", "GetStartListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_Handler")]
		public virtual unsafe void StartListening (global::Tvi.Webrtc.SurfaceTextureHelper.IOnTextureFrameAvailableListener? listener)
		{
			const string __id = "startListening.(Ltvi/webrtc/SurfaceTextureHelper$OnTextureFrameAvailableListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes a Java null. A non-null listener must be a Java.Lang.Object,
			// such as IOnTextureFrameAvailableListenerImplementor, or the cast throws
			// InvalidCastException.
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='stopListening' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopListening", "()V", "GetStopListeningHandler")]
		public virtual unsafe void StopListening ()
		{
			const string __id = "stopListening.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper']/method[@name='textureToYuv' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoFrame.TextureBuffer']]"
		[global::Android.Runtime.Register ("textureToYuv", "(Ltvi/webrtc/VideoFrame$TextureBuffer;)Ltvi/webrtc/VideoFrame$I420Buffer;", "GetTextureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoFrame.II420Buffer? TextureToYuv (global::Tvi.Webrtc.VideoFrame.ITextureBuffer? textureBuffer)
		{
			const string __id = "textureToYuv.(Ltvi/webrtc/VideoFrame$TextureBuffer;)Ltvi/webrtc/VideoFrame$I420Buffer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The same rule applies to the texture buffer: null becomes a Java null, and a
			// non-null buffer must be a Java.Lang.Object.
			__args [0] = new JniArgumentValue (textureBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) textureBuffer).Handle);
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame.II420Buffer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the delegate for the getHandler callback; it is created on the first request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the getter's Register attribute. The runtime calls it to
		/// get the function Java invokes when a managed subclass overrides Handler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Finds the managed peer for the Java object without taking ownership of the incoming
		/// handle. It reads the possibly overridden property and returns a fresh local reference
		/// for Java to own.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Handler);
		}
#pragma warning restore 0169

		static Delegate? cb_isTextureInUse;
#pragma warning disable 0169
		static Delegate GetIsTextureInUseHandler ()
		{
			if (cb_isTextureInUse == null)
				cb_isTextureInUse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTextureInUse);
			return cb_isTextureInUse;
		}

		/// <summary>
		/// A boolean crosses JNI directly, so no handle conversion is needed on the way back.
		/// </summary>
		static bool n_IsTextureInUse (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTextureInUse;
		}
#pragma warning restore 0169

		static Delegate? cb_getSurfaceTexture;
#pragma warning disable 0169
		static Delegate GetGetSurfaceTextureHandler ()
		{
			if (cb_getSurfaceTexture == null)
				cb_getSurfaceTexture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSurfaceTexture);
			return cb_getSurfaceTexture;
		}

		/// <summary>
		/// Same shape as n_GetHandler: the incoming handle is only borrowed, and the returned
		/// reference is a new local one.
		/// </summary>
		static IntPtr n_GetSurfaceTexture (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SurfaceTexture);
		}
#pragma warning restore 0169

		static Delegate? cb_createTextureBuffer_IILandroid_graphics_Matrix_;
#pragma warning disable 0169
		static Delegate GetCreateTextureBuffer_IILandroid_graphics_Matrix_Handler ()
		{
			if (cb_createTextureBuffer_IILandroid_graphics_Matrix_ == null)
				cb_createTextureBuffer_IILandroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_L) n_CreateTextureBuffer_IILandroid_graphics_Matrix_);
			return cb_createTextureBuffer_IILandroid_graphics_Matrix_;
		}

		/// <summary>
		/// Both incoming references belong to the Java caller, hence DoNotTransfer. The ints pass
		/// through unchanged to the possibly overridden CreateTextureBuffer.
		/// </summary>
		static IntPtr n_CreateTextureBuffer_IILandroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, int width, int height, IntPtr native_transformMatrix)
		{
			global::Tvi.Webrtc.SurfaceTextureHelper __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Matrix? transformMatrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_transformMatrix, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTextureBuffer (width, height, transformMatrix));
		}
#pragma warning restore 0169

		static Delegate? cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Reaches the managed Dispose declared in this class, which calls the Java dispose again
		/// only when no subclass overrides it.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dispose ();
		}
#pragma warning restore 0169

		static Delegate? cb_returnTextureFrame;
#pragma warning disable 0169
		static Delegate GetReturnTextureFrameHandler ()
		{
			if (cb_returnTextureFrame == null)
				cb_returnTextureFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReturnTextureFrame);
			return cb_returnTextureFrame;
		}

		static void n_ReturnTextureFrame (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReturnTextureFrame ();
		}
#pragma warning restore 0169

		static Delegate? cb_startListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_;
#pragma warning disable 0169
		static Delegate GetStartListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_Handler ()
		{
			if (cb_startListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_ == null)
				cb_startListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_);
			return cb_startListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_;
		}

		/// <summary>
		/// The listener handle is borrowed from Java. A Java listener with no managed peer is
		/// wrapped by IOnTextureFrameAvailableListenerInvoker, as named on the interface's Register
		/// attribute.
		/// </summary>
		static void n_StartListening_Ltvi_webrtc_SurfaceTextureHelper_OnTextureFrameAvailableListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Tvi.Webrtc.SurfaceTextureHelper __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.SurfaceTextureHelper.IOnTextureFrameAvailableListener? listener = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SurfaceTextureHelper.IOnTextureFrameAvailableListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StartListening (listener);
		}
#pragma warning restore 0169

		static Delegate? cb_stopListening;
#pragma warning disable 0169
		static Delegate GetStopListeningHandler ()
		{
			if (cb_stopListening == null)
				cb_stopListening = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopListening);
			return cb_stopListening;
		}

		static void n_StopListening (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopListening ();
		}
#pragma warning restore 0169

		static Delegate? cb_textureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_;
#pragma warning disable 0169
		static Delegate GetTextureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_Handler ()
		{
			if (cb_textureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_ == null)
				cb_textureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TextureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_);
			return cb_textureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_;
		}

		/// <summary>
		/// The texture buffer is borrowed, not owned. The I420 result is returned as a new local
		/// reference, or a zero handle when the override returns null.
		/// </summary>
		static IntPtr n_TextureToYuv_Ltvi_webrtc_VideoFrame_TextureBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textureBuffer)
		{
			global::Tvi.Webrtc.SurfaceTextureHelper __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.SurfaceTextureHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Tvi.Webrtc.VideoFrame.ITextureBuffer? textureBuffer = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoFrame.ITextureBuffer> (native_textureBuffer, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TextureToYuv (textureBuffer));
		}
#pragma warning restore 0169

		/// <summary>
		/// A single lookup table for this Java class, shared by all instances. Every call above
		/// resolves its method through it by the name.signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/SurfaceTextureHelper", typeof (global::Tvi.Webrtc.SurfaceTextureHelper));

		/// <summary>
		/// The JNI handle of the Java class bound here, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares ThresholdClass and ThresholdType with the instance's actual types.
		/// When a managed subclass is involved, this decides between a virtual and a non-virtual
		/// Java call, which keeps an override from calling itself in a loop.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells whether this wrapper takes over the given
		/// reference. It is the only constructor here, so other instances come from Create.
		/// </summary>
		protected SurfaceTextureHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper.OnTextureFrameAvailableListener']"
		[Register ("tvi/webrtc/SurfaceTextureHelper$OnTextureFrameAvailableListener", DoNotGenerateAcw=true)]
		internal class IOnTextureFrameAvailableListenerInvoker : global::Java.Lang.Object, IOnTextureFrameAvailableListener {
			/// <summary>
			/// A global reference to the runtime class of the wrapped Java object. It is taken in
			/// the constructor, released in Dispose, and used for method ID lookup and as
			/// ThresholdClass.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The class of the Java listener interface itself, which Validate checks handles
			/// against.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public static IOnTextureFrameAvailableListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper.IOnTextureFrameAvailableListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs inside the base-constructor argument. A handle whose object does
				// not implement the Java interface is rejected before any wrapper exists; the
				// message reports the object's actual class name.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.SurfaceTextureHelper.OnTextureFrameAvailableListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Clearing the field after deleting it makes a second Dispose skip the delete, so
				// the global reference is freed at most once.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnTextureFrameAvailableListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference. It is promoted to a global one so it
				// outlives this call, and the local one is then dropped.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onTextureFrameAvailable_IarrayFJ;
#pragma warning disable 0169
			static Delegate GetOnTextureFrameAvailable_IarrayFJHandler ()
			{
				if (cb_onTextureFrameAvailable_IarrayFJ == null)
					cb_onTextureFrameAvailable_IarrayFJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILJ_V) n_OnTextureFrameAvailable_IarrayFJ);
				return cb_onTextureFrameAvailable_IarrayFJ;
			}

			/// <summary>
			/// Java calls this for any managed listener, including
			/// IOnTextureFrameAvailableListenerImplementor. The managed object is found without
			/// taking ownership of its handle.
			/// </summary>
			static void n_OnTextureFrameAvailable_IarrayFJ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, long p2)
			{
				global::Tvi.Webrtc.SurfaceTextureHelper.IOnTextureFrameAvailableListener __this = global::Java.Lang.Object.GetObject<Tvi.Webrtc.SurfaceTextureHelper.IOnTextureFrameAvailableListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java float array into a new managed array, so the handler works on a
				// copy, not on Java memory.
				float[]? p1 = (float[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (float));
				__this.OnTextureFrameAvailable (p0, p1!, p2);
				// Writes the managed array back into the Java array after the handler returns, so
				// the Java caller sees any changes the handler made to the values.
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is cached per instance. It is looked up against class_ref on the first
			/// call, because different implementations can have different classes.
			/// </summary>
			IntPtr id_onTextureFrameAvailable_IarrayFJ;
			public unsafe void OnTextureFrameAvailable (int p0, float[] p1, long p2)
			{
				if (id_onTextureFrameAvailable_IarrayFJ == IntPtr.Zero)
					id_onTextureFrameAvailable_IarrayFJ = JNIEnv.GetMethodID (class_ref, "onTextureFrameAvailable", "(I[FJ)V");
				// NewArray copies the managed values into a new Java array passed as a local
				// reference.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_onTextureFrameAvailable_IarrayFJ, __args);
				// Copies the values back after the call, so the managed array reflects anything
				// the Java implementation wrote, then frees the temporary Java array.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// This table is keyed on the listener interface. It serves JniPeerMembers and
			/// ThresholdType, while method calls use class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/SurfaceTextureHelper$OnTextureFrameAvailableListener", typeof (IOnTextureFrameAvailableListenerInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's own class rather than the interface class, matching
				// the class used for method ID lookup.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		/// <summary>
		/// Carries the three callback arguments unchanged. P1 is the same array reference the
		/// callback received, not a copy.
		/// </summary>
		public class TextureFrameAvailableEventArgs : global::System.EventArgs
		{

			public TextureFrameAvailableEventArgs (int p0, float[] p1, long p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			float[] p1;
			public float[] P1 {
				get { return p1; }
			}

			long p2;
			public long P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Registered under its own JNI name, so each managed instance is backed by a Java object
		/// of that class, which can be passed to StartListening.
		/// </summary>
		[global::Android.Runtime.Register ("mono/tvi/webrtc/SurfaceTextureHelper_OnTextureFrameAvailableListenerImplementor")]
		internal sealed class IOnTextureFrameAvailableListenerImplementor : global::Java.Lang.Object, IOnTextureFrameAvailableListener {

			object sender;

			/// <summary>
			/// StartCreateInstance makes the Java object with its no-argument constructor, and the
			/// base takes over that local reference. FinishCreateInstance then completes
			/// construction for the handle.
			/// </summary>
			public IOnTextureFrameAvailableListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/tvi/webrtc/SurfaceTextureHelper_OnTextureFrameAvailableListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// sender is stored as given and passed as the sender of every raised event.
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns true when no handler is attached, that is, when callbacks would be dropped.
			/// </summary>
			internal static bool __IsEmpty (IOnTextureFrameAvailableListenerImplementor value)
			{
				return value.Handler == null;
			}
#pragma warning restore 0169

			/// <summary>
			/// A public delegate field; while it is null, callbacks are ignored.
			/// </summary>
			public global::System.EventHandler<TextureFrameAvailableEventArgs>? Handler;
			public void OnTextureFrameAvailable (int p0, float[] p1, long p2)
			{
				// Reading Handler once into a local means a handler removed between the null check
				// and the call cannot cause a null invocation.
				global::System.EventHandler<TextureFrameAvailableEventArgs>? __h = Handler;
				if (__h != null)
					__h (sender, new TextureFrameAvailableEventArgs (p0, p1, p2));
			}
		}

		/// <summary>
		/// The third argument names the invoker type the runtime uses to wrap Java implementations
		/// that have no managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("tvi/webrtc/SurfaceTextureHelper$OnTextureFrameAvailableListener", "", "Tvi.Webrtc.SurfaceTextureHelper/IOnTextureFrameAvailableListenerInvoker")]
		public interface IOnTextureFrameAvailableListener : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='SurfaceTextureHelper.OnTextureFrameAvailableListener']/method[@name='onTextureFrameAvailable' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='float[]'] and parameter[3][@type='long']]"
			[global::Android.Runtime.Register ("onTextureFrameAvailable", "(I[FJ)V", "GetOnTextureFrameAvailable_IarrayFJHandler:Tvi.Webrtc.SurfaceTextureHelper/IOnTextureFrameAvailableListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnTextureFrameAvailable (int p0, float[] p1, long p2);
		}
	}
}
