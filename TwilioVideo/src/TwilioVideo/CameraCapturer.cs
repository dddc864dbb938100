/*
 * Binds the Java class com.twilio.video.CameraCapturer, which implements IVideoCapturer. The
 * public constructor creates a new Java capturer from an Android Context and a CameraSource, while
 * the internal one only wraps an existing object. StartCapture takes a VideoFormat and a listener,
 * and StopCapture takes none; both are passed through to Java without any check. The nested
 * CameraSource enum exposes its FRONT_CAMERA and BACK_CAMERA constants by reading the Java static
 * fields again on each access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer']"
	/// <summary>
	/// Captures video from one of the device's cameras, for LocalVideoTrack.Create.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/CameraCapturer", DoNotGenerateAcw=true)]
	public sealed partial class CameraCapturer : global::Java.Lang.Object, global::TwilioVideo.IVideoCapturer {
		/// <summary>
		/// All of the capturer's JNI calls go through this binding; CameraSource has its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/CameraCapturer", typeof (CameraCapturer));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// Wraps a capturer that already exists in Java, without running the Java constructor.
		/// </summary>
		internal CameraCapturer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer']/constructor[@name='CameraCapturer' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.twilio.video.CameraCapturer.CameraSource']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/twilio/video/CameraCapturer$CameraSource;)V", "")]
		public unsafe CameraCapturer (global::Android.Content.Context context, global::TwilioVideo.CameraCapturer.CameraSource cameraSource) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A constructor's id is only its JNI signature: it takes a Context and a CameraSource,
			// and V marks the void return.
			const string __id = "(Landroid/content/Context;Lcom/twilio/video/CameraCapturer$CameraSource;)V";

			// If a handle is already set, a Java object already backs this peer, so the method
			// returns rather than create a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Room for both JNI arguments, allocated on the stack for the length of this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument becomes IntPtr.Zero, which Java receives as null; the same holds for
			// cameraSource on the next line.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((cameraSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSource).Handle);
			// Uses the runtime type of this, so the new Java object is created for the class
			// actually being constructed.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is set between the two steps, so the peer already owns the new Java
			// object when construction finishes; TransferLocalRef hands the returned local
			// reference over to it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same id and arguments that StartCreateInstance was
			// given.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		public unsafe bool IsScreencast {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer']/method[@name='isScreencast' and count(parameter)=0]"
			[Register ("isScreencast", "()Z", "")]
			get {
				// ()Z: no arguments and a boolean result.
				const string __id = "isScreencast.()Z";
				// Calls through the Java object on each read, so the value is never cached on the
				// managed side.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::TwilioVideo.VideoFormat> SupportedFormats {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer']/method[@name='getSupportedFormats' and count(parameter)=0]"
			[Register ("getSupportedFormats", "()Ljava/util/List;", "")]
			get {
				// ()Ljava/util/List; means no arguments and a java.util.List result.
				const string __id = "getSupportedFormats.()Ljava/util/List;";
				// Each read makes a new JNI call and gets a new local reference to the list.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// FromJniHandle takes over the local reference and presents the Java list as an
				// IList of VideoFormat.
				return global::Android.Runtime.JavaList<global::TwilioVideo.VideoFormat>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer']/method[@name='startCapture' and count(parameter)=2 and parameter[1][@type='com.twilio.video.VideoFormat'] and parameter[2][@type='com.twilio.video.VideoCapturer.Listener']]"
		[Register ("startCapture", "(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V", "")]
		public unsafe void StartCapture (global::TwilioVideo.VideoFormat captureFormat, global::TwilioVideo.IVideoCapturerListener videoCapturerListener)
		{
			// The signature lists a VideoFormat and a VideoCapturer$Listener, with a void return.
			const string __id = "startCapture.(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null format or listener is passed to Java as null; this method does not reject
			// either.
			__args [0] = new JniArgumentValue ((captureFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) captureFormat).Handle);
			__args [1] = new JniArgumentValue ((videoCapturerListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoCapturerListener).Handle);
			// Makes the call with both arguments in order, format first and listener second.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer']/method[@name='stopCapture' and count(parameter)=0]"
		[Register ("stopCapture", "()V", "")]
		public unsafe void StopCapture ()
		{
			// ()V: no arguments and no result.
			const string __id = "stopCapture.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer.CameraSource']"
		/// <summary>
		/// Which of the device's cameras a CameraCapturer captures from.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/CameraCapturer$CameraSource", DoNotGenerateAcw=true)]
		public sealed partial class CameraSource : global::Java.Lang.Enum {
			/// <summary>
			/// Binds the nested enum; the '$' marks CameraSource as declared inside CameraCapturer.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/CameraCapturer$CameraSource", typeof (CameraCapturer.CameraSource));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			internal CameraSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer.CameraSource']/field[@name='FRONT_CAMERA']"
			[Register ("FRONT_CAMERA")]
			public static global::TwilioVideo.CameraCapturer.CameraSource FrontCamera {
				get {
					// Reads the static field FRONT_CAMERA each time and wraps the reference it
					// returns, handing that local reference over with TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.CameraCapturer.CameraSource> (_members.StaticFields.GetObjectValue ("FRONT_CAMERA.Lcom/twilio/video/CameraCapturer$CameraSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='CameraCapturer.CameraSource']/field[@name='BACK_CAMERA']"
			[Register ("BACK_CAMERA")]
			public static global::TwilioVideo.CameraCapturer.CameraSource BackCamera {
				get {
					// Works the same way for BACK_CAMERA; the field id is the field name, a dot,
					// and then its JNI type.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.CameraCapturer.CameraSource> (_members.StaticFields.GetObjectValue ("BACK_CAMERA.Lcom/twilio/video/CameraCapturer$CameraSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
