/*
 * Exposes a Java camera session class to managed code through JNI, using Xamarin.Android binding
 * conventions. Each managed method or property builds a string from the Java name and JNI
 * signature, and the shared _members table resolves that string to the Java member and invokes it.
 * Calls that start in Java come back through the static n_ callbacks: each one finds the managed
 * peer and calls the virtual method, so managed overrides run. The Get…Handler methods create
 * those callback delegates on first use and cache them in static fields. Create is static, returns
 * nothing and needs no existing instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera2Session']"
	[global::Android.Runtime.Register ("tvi/webrtc/Camera2Session", DoNotGenerateAcw=true)]
	public class Camera2Session : global::Java.Lang.Object, global::Tvi.Webrtc.ICameraSession {



		/// <summary>
		/// Stays null until GetCheckIsOnCameraThreadHandler first runs. The runtime finds that
		/// getter by the name given in the Register attribute on CheckIsOnCameraThread.
		/// </summary>
		static System.Delegate cb_checkIsOnCameraThread;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_CheckIsOnCameraThread with JNINativeWrapper.CreateDelegate on the first call,
		/// then returns the cached delegate on every later call.
		/// </summary>
		static System.Delegate GetCheckIsOnCameraThreadHandler ()
		{
			if (cb_checkIsOnCameraThread == null)
				cb_checkIsOnCameraThread = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CheckIsOnCameraThread);
			return cb_checkIsOnCameraThread;
		}

		/// <summary>
		/// native__this is only borrowed (DoNotTransfer), so this callback never releases the Java
		/// reference. It resolves the managed peer and calls the virtual method, so a managed
		/// override runs in place of the Java body.
		/// </summary>
		static void n_CheckIsOnCameraThread (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.Camera2Session __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Camera2Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckIsOnCameraThread ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera2Session']/method[@name='checkIsOnCameraThread' and count(parameter)=0]"
		[global::Android.Runtime.Register ("checkIsOnCameraThread", "()V", "GetCheckIsOnCameraThreadHandler")]
		public virtual unsafe void CheckIsOnCameraThread ()
		{
			// The Java name plus the JNI signature "()V" (no parameters, void result) is the key
			// _members uses to look up and cache the method ID.
			const string __id = "checkIsOnCameraThread.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds a Java instance field directly, with no getter or setter method on the Java side.
		/// </summary>
		[global::Android.Runtime.Register("cameraThreadHandler")]
		public global::Android.OS.Handler CameraThreadHandler {
			get {
				// Field keys use the form name.descriptor, where Landroid/os/Handler; is the JNI
				// type descriptor of the field.
				const string __id = "cameraThreadHandler.Landroid/os/Handler;";
			
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// GetObjectValue yields a local reference. TransferLocalRef hands that
					// reference to the returned wrapper, which releases it.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				
			}
		
			set {
				const string __id = "cameraThreadHandler.Landroid/os/Handler;";
			
				// Makes a fresh local reference for value. The finally block deletes it whether
				// SetValue succeeds or throws, so repeated sets do not pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			
			}
		}
		
		/// <summary>
		/// The JNI class handle for the Java class, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this binding's own Java class and managed type. The
		/// base class uses these to tell this binding type apart from managed subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. transfer
		/// states whether the new wrapper takes ownership of javaReference.
		/// </summary>
		protected Camera2Session (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static System.Delegate cb_configureCaptureRequestBuilder;
#pragma warning disable 0169
		static System.Delegate GetConfigureCaptureRequestBuilderHandler ()
		{
			if (cb_configureCaptureRequestBuilder == null)
				cb_configureCaptureRequestBuilder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConfigureCaptureRequestBuilder);
			return cb_configureCaptureRequestBuilder;
		}

		/// <summary>
		/// Called from Java. The managed result is turned into a new local reference with
		/// ToLocalJniHandle, and that reference is returned to the Java caller.
		/// </summary>
		static IntPtr n_ConfigureCaptureRequestBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.Camera2Session __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Camera2Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConfigureCaptureRequestBuilder ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("configureCaptureRequestBuilder", "()Landroid/hardware/camera2/CaptureRequest$Builder;", "GetConfigureCaptureRequestBuilderHandler")]
		public virtual unsafe global::Android.Hardware.Camera2.CaptureRequest.Builder ConfigureCaptureRequestBuilder ()
		{
			const string __id = "configureCaptureRequestBuilder.()Landroid/hardware/camera2/CaptureRequest$Builder;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java method returns a local reference. TransferLocalRef makes the returned
				// wrapper its owner.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CaptureRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera2Session']/method[@name='create' and count(parameter)=10 and parameter[1][@type='tvi.webrtc.CameraSession.CreateSessionCallback'] and parameter[2][@type='tvi.webrtc.CameraSession.Events'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='android.hardware.camera2.CameraManager'] and parameter[5][@type='tvi.webrtc.SurfaceTextureHelper'] and parameter[6][@type='android.media.MediaRecorder'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[global::Android.Runtime.Register ("create", "(Ltvi/webrtc/CameraSession$CreateSessionCallback;Ltvi/webrtc/CameraSession$Events;Landroid/content/Context;Landroid/hardware/camera2/CameraManager;Ltvi/webrtc/SurfaceTextureHelper;Landroid/media/MediaRecorder;Ljava/lang/String;III)V", "")]
		public static unsafe void Create (global::Tvi.Webrtc.ICameraSessionCreateSessionCallback callback, global::Tvi.Webrtc.ICameraSessionEvents events, global::Android.Content.Context applicationContext, global::Android.Hardware.Camera2.CameraManager cameraManager, global::Tvi.Webrtc.SurfaceTextureHelper surfaceTextureHelper, global::Android.Media.MediaRecorder mediaRecorder, string cameraId, int width, int height, int framerate)
		{
			const string __id = "create.(Ltvi/webrtc/CameraSession$CreateSessionCallback;Ltvi/webrtc/CameraSession$Events;Landroid/content/Context;Landroid/hardware/camera2/CameraManager;Ltvi/webrtc/SurfaceTextureHelper;Landroid/media/MediaRecorder;Ljava/lang/String;III)V";
			// Converts cameraId into a Java string local reference. It is deleted in the finally
			// block even when the call throws.
			IntPtr native_cameraId = JNIEnv.NewString (cameraId);
			try {
				// Ten slots, filled in exactly the order of the Java signature. The slot order,
				// the signature string and the parameter list must change together.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null. The
				// same rule applies to each object argument below.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [1] = new JniArgumentValue ((events == null) ? IntPtr.Zero : ((global::Java.Lang.Object) events).Handle);
				__args [2] = new JniArgumentValue ((applicationContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
				__args [3] = new JniArgumentValue ((cameraManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraManager).Handle);
				__args [4] = new JniArgumentValue ((surfaceTextureHelper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surfaceTextureHelper).Handle);
				__args [5] = new JniArgumentValue ((mediaRecorder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaRecorder).Handle);
				__args [6] = new JniArgumentValue (native_cameraId);
				__args [7] = new JniArgumentValue (width);
				__args [8] = new JniArgumentValue (height);
				__args [9] = new JniArgumentValue (framerate);
				// A static call, so no instance handle is passed.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cameraId);
			}
		}

		static System.Delegate cb_setSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_;
#pragma warning disable 0169
		static System.Delegate GetSetSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_Handler ()
		{
			if (cb_setSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_ == null)
				cb_setSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_);
			return cb_setSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_;
		}

		/// <summary>
		/// Both incoming references are borrowed (DoNotTransfer), so neither is released here. The
		/// managed boolean goes back to Java unchanged.
		/// </summary>
		static bool n_SetSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_captureRequestBuilder)
		{
			global::Tvi.Webrtc.Camera2Session __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Camera2Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Camera2.CaptureRequest.Builder captureRequestBuilder = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CaptureRequest.Builder> (native_captureRequestBuilder, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetSessionRepeatingRequest (captureRequestBuilder);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera2Session']/method[@name='setSessionRepeatingRequest' and count(parameter)=1 and parameter[1][@type='android.hardware.camera2.CaptureRequest.Builder']]"
		[global::Android.Runtime.Register ("setSessionRepeatingRequest", "(Landroid/hardware/camera2/CaptureRequest$Builder;)Z", "GetSetSessionRepeatingRequest_Landroid_hardware_camera2_CaptureRequest_Builder_Handler")]
		public virtual unsafe bool SetSessionRepeatingRequest (global::Android.Hardware.Camera2.CaptureRequest.Builder captureRequestBuilder)
		{
			const string __id = "setSessionRepeatingRequest.(Landroid/hardware/camera2/CaptureRequest$Builder;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is sent to Java as null.
				__args [0] = new JniArgumentValue ((captureRequestBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) captureRequestBuilder).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static System.Delegate cb_stop;
#pragma warning disable 0169
		static System.Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-side entry point for stop. It dispatches to the virtual Stop so a managed override
		/// runs.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Tvi.Webrtc.Camera2Session __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Camera2Session> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera2Session']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "stop.()V";
			try {
				// Invoked virtually, so if the Java object is a subclass, the subclass's stop body
				// runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// All members of this class share this table. The class path ties Camera2Session to its
		/// Java class. Being static readonly, it is built once when the type initializes, before
		/// any member above can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/Camera2Session", typeof (Camera2Session));
	}
}
