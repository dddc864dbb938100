/*
 * Exposes the Java class tvi/webrtc/Camera1Session to .NET, routing every member through one
 * shared JniPeerMembers table. Managed calls to the instance methods, the static Create and the
 * field properties are forwarded to the Java object by name-plus-signature strings. When Java
 * calls one of the overridable methods, control enters a static n_ callback, which finds the
 * managed wrapper for the Java receiver and invokes the virtual member. Callback delegates are
 * created on first request and cached in static fields. Field setters make a temporary local JNI
 * reference for the value and release it in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;
using Android.Hardware;
using Android.Media;
using Android.OS;

namespace Tvi.Webrtc
{
	[global::Android.Runtime.Register("tvi/webrtc/Camera1Session", DoNotGenerateAcw = true)]
	public class Camera1Session : Java.Lang.Object, ICameraSession
	{
		/// <summary>
		/// The class name must match the Java class exactly, because every method and field lookup
		/// below resolves against this single table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/Camera1Session", typeof(Camera1Session));

		/// <summary>
		/// Raw JNI class handle, the same handle that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// binds, so the runtime can tell this class apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}


		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
		/// takes over the incoming reference or leaves it to the caller.
		/// </summary>
		protected Camera1Session(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		static Delegate cb_checkIsOnCameraThread;
		/// <summary>
		/// Found through the handler name given in the Register attribute on CheckIsOnCameraThread;
		/// the delegate is built once and the cached one is returned afterwards.
		/// </summary>
		private static Delegate GetCheckIsOnCameraThreadHandler()
		{
			if (cb_checkIsOnCameraThread == null)
				cb_checkIsOnCameraThread = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_CheckIsOnCameraThread);
			return cb_checkIsOnCameraThread;
		}

		/// <summary>
		/// Entry point from Java; DoNotTransfer is used because the receiver reference belongs to
		/// the JNI caller for the duration of the call.
		/// </summary>
		private static void n_CheckIsOnCameraThread(IntPtr jnienv, IntPtr native__this)
		{
			Camera1Session __this = global::Java.Lang.Object.GetObject<Camera1Session>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckIsOnCameraThread();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera1Session']/method[@name='checkIsOnCameraThread' and count(parameter)=0]"
		[Register("checkIsOnCameraThread", "()V", "GetCheckIsOnCameraThreadHandler")]

		public virtual unsafe void CheckIsOnCameraThread()
		{
			// The id joins the Java method name with its JNI signature, here no arguments and a
			// void result; both parts must match the Java declaration for the lookup to resolve.
			const string __id = "checkIsOnCameraThread.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
		}

#pragma warning disable 0649
		/// <summary>
		/// A compile-time constant, so the value 3 is copied into calling code rather than read
		/// from Java.
		/// </summary>
		[global::Android.Runtime.Register("NUMBER_OF_CAPTURE_BUFFERS")]
		public const int NumberOfCaptureBuffers = 3;
#pragma warning restore 0649

		[global::Android.Runtime.Register("camera")]
		public global::Android.Hardware.Camera Camera
		{
			get
			{
				// GetObjectValue yields a new local reference, and TransferLocalRef hands it to
				// the wrapper to release; a null Java field gives a zero handle and so a null
				// result.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera>(_members.InstanceFields.GetObjectValue("camera.Landroid/hardware/Camera;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// ToLocalJniHandle produces a fresh local reference, or zero for null, which
				// clears the Java field.
				IntPtr local_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("camera.Landroid/hardware/Camera;", this, new JniObjectReference(local_value));
				}
				finally
				{
					// Deleting in finally frees the local reference even if SetValue throws, so
					// repeated sets within one native frame don't pile up references.
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		[global::Android.Runtime.Register("cameraThreadHandler")]
		public global::Android.OS.Handler CameraThreadHandler
		{
			get
			{
				// Same read pattern as Camera, typed to the Java field holding an
				// android.os.Handler.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler>(_members.InstanceFields.GetObjectValue("cameraThreadHandler.Landroid/os/Handler;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr local_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("cameraThreadHandler.Landroid/os/Handler;", this, new JniObjectReference(local_value));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		[global::Android.Runtime.Register("captureFormat")]
		public global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat CaptureFormat
		{
			get
			{
				// The field descriptor names the nested Java class with a dollar sign,
				// CameraEnumerationAndroid$CaptureFormat.
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.CameraEnumerationAndroid.CaptureFormat>(_members.InstanceFields.GetObjectValue("captureFormat.Ltvi/webrtc/CameraEnumerationAndroid$CaptureFormat;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr local_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("captureFormat.Ltvi/webrtc/CameraEnumerationAndroid$CaptureFormat;", this, new JniObjectReference(local_value));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		[global::Android.Runtime.Register("info")]
		public global::Android.Hardware.Camera.CameraInfo Info
		{
			get
			{
				// Same pattern for the nested Camera$CameraInfo type.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.CameraInfo>(_members.InstanceFields.GetObjectValue("info.Landroid/hardware/Camera$CameraInfo;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr local_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("info.Landroid/hardware/Camera$CameraInfo;", this, new JniObjectReference(local_value));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera1Session']/method[@name='create' and count(parameter)=10 and parameter[1][@type='tvi.webrtc.CameraSession.CreateSessionCallback'] and parameter[2][@type='tvi.webrtc.CameraSession.Events'] and parameter[3][@type='boolean'] and parameter[4][@type='android.content.Context'] and parameter[5][@type='tvi.webrtc.SurfaceTextureHelper'] and parameter[6][@type='android.media.MediaRecorder'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register("create", "(Ltvi/webrtc/CameraSession$CreateSessionCallback;Ltvi/webrtc/CameraSession$Events;ZLandroid/content/Context;Ltvi/webrtc/SurfaceTextureHelper;Landroid/media/MediaRecorder;IIII)V", "")]

		public static unsafe void Create(ICameraSessionCreateSessionCallback callback, ICameraSessionEvents events, bool captureToTexture, global::Android.Content.Context applicationContext, global::Tvi.Webrtc.SurfaceTextureHelper surfaceTextureHelper, MediaRecorder mediaRecorder, int cameraId, int width, int height, int framerate)
		{
			const string __id = "create.(Ltvi/webrtc/CameraSession$CreateSessionCallback;Ltvi/webrtc/CameraSession$Events;ZLandroid/content/Context;Ltvi/webrtc/SurfaceTextureHelper;Landroid/media/MediaRecorder;IIII)V";
			// Ten slots, in signature order: callback, events, captureToTexture (Z), context,
			// helper, recorder, then the four ints cameraId, width, height and framerate (IIII).
			JniArgumentValue* __args = stackalloc JniArgumentValue[10];
			// A null argument is passed as a zero handle, which Java receives as null; a non-null
			// interface argument is cast to Java.Lang.Object, so an implementation that doesn't
			// derive from it throws InvalidCastException here.
			__args [0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
			__args [1] = new JniArgumentValue((events == null) ? IntPtr.Zero : ((global::Java.Lang.Object)events).Handle);
			__args [2] = new JniArgumentValue(captureToTexture);
			__args [3] = new JniArgumentValue(applicationContext == null ? IntPtr.Zero : ((global::Java.Lang.Object)applicationContext).Handle);
			__args [4] = new JniArgumentValue(surfaceTextureHelper == null ? IntPtr.Zero : ((global::Java.Lang.Object)surfaceTextureHelper).Handle);
			__args [5] = new JniArgumentValue(mediaRecorder == null ? IntPtr.Zero : ((global::Java.Lang.Object)mediaRecorder).Handle);
			__args [6] = new JniArgumentValue(cameraId);
			__args [7] = new JniArgumentValue(width);
			__args [8] = new JniArgumentValue(height);
			__args [9] = new JniArgumentValue(framerate);
			// Static call with no receiver; the empty connector in its Register attribute means
			// managed code has no override hook for it.
			_members.StaticMethods.InvokeVoidMethod(__id, __args);
		}

		static Delegate cb_listenForBytebufferFrames;
		/// <summary>
		/// Same lazily cached delegate pattern as the checkIsOnCameraThread handler.
		/// </summary>
		static Delegate GetListenForBytebufferFramesHandler()
		{
			if (cb_listenForBytebufferFrames == null)
				cb_listenForBytebufferFrames = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ListenForBytebufferFrames);
			return cb_listenForBytebufferFrames;
		}

		/// <summary>
		/// Wraps the Java receiver without taking ownership, then dispatches to the possibly
		/// overridden managed ListenForBytebufferFrames.
		/// </summary>
		static void n_ListenForBytebufferFrames(IntPtr jnienv, IntPtr native__this)
		{
			Camera1Session __this = global::Java.Lang.Object.GetObject<Camera1Session>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ListenForBytebufferFrames();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera1Session']/method[@name='listenForBytebufferFrames' and count(parameter)=0]"
		[Register("listenForBytebufferFrames", "()V", "GetListenForBytebufferFramesHandler")]

		public virtual unsafe void ListenForBytebufferFrames()
		{
			const string __id = "listenForBytebufferFrames.()V";
			// A null argument pointer is valid because the signature "()V" takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
		}

		static Delegate cb_stop;
		static Delegate GetStopHandler()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-side entry for stop; a managed override of Stop runs here, while the base Stop
		/// below forwards to the Java implementation.
		/// </summary>
		static void n_Stop(IntPtr jnienv, IntPtr native__this)
		{
			Camera1Session __this = global::Java.Lang.Object.GetObject<Camera1Session>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='Camera1Session']/method[@name='stop' and count(parameter)=0]"
		[Register("stop", "()V", "GetStopHandler")]

		public virtual unsafe void Stop()
		{
			const string __id = "stop.()V";
			// Dispatched virtually on the Java object, so a Java subclass's stop is the one that
			// runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
		}
	}
}
