/*
 * Wraps a Java screen-capturer object so managed code can create it, read its capabilities and
 * start or stop capture through JNI, and so Java can call back into managed overrides. Each
 * managed member looks up its Java method by a name-and-signature id in the shared static _members
 * table and calls it virtually on this object's handle. Each Java-to-managed path goes through a
 * static delegate, built on first request, whose n_ method finds the managed peer and calls the
 * matching virtual member. The nested listener types work in both directions: the invoker calls a
 * Java listener from managed code, and the implementor turns Java listener calls into managed
 * events carrying the sender it was given.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;
using TwilioVideo;

namespace TwilioVideo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']"
	[global::Android.Runtime.Register ("com/twilio/video/ScreenCapturer", DoNotGenerateAcw=true)]
	public class ScreenCapturer : global::Java.Lang.Object, global::TwilioVideo.IVideoCapturer {
		/// <summary>
		/// Per-type JNI lookup table keyed by the Java class name. Every method id used below is
		/// resolved through it, so the class name and each signature string must match the Java
		/// side exactly or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/ScreenCapturer", typeof (ScreenCapturer));

		/// <summary>
		/// Handle of the Java class reference cached by _members, for other code in the assembly
		/// that needs the raw class.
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
		/// ThresholdClass and ThresholdType name the Java class and managed type at this level of
		/// the hierarchy, which the runtime's dispatch checks compare against the object's actual
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a Java instance. The transfer
		/// value tells the base whether to take over, copy or leave that reference.
		/// </summary>
		protected ScreenCapturer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']/implements[@name='com.twilio.video.VideoCapturer']"
		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']/constructor[@name='ScreenCapturer' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent'] and parameter[4][@type='com.twilio.video.ScreenCapturer.Listener']]"
		[Register (".ctor", "(Landroid/content/Context;ILandroid/content/Intent;Lcom/twilio/video/ScreenCapturer$Listener;)V", "")]
		public unsafe ScreenCapturer (global::Android.Content.Context context, int screenCaptureIntentResult, global::Android.Content.Intent screenCaptureIntentData, global::TwilioVideo.ScreenCapturer.IListener screenCapturerListener)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, for example because the Java side created the
			// object and activated this peer, returning here avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor signature (Context, int, Intent, Listener) returning void. Any
			// change to the parameter list must be mirrored in this string and in the Register
			// attribute.
			const string __id = "(Landroid/content/Context;ILandroid/content/Intent;Lcom/twilio/video/ScreenCapturer$Listener;)V";
			try {
				// The four-slot argument array lives on the stack and is valid only for the
				// duration of this constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each null managed reference argument is sent as a zero handle, which Java
				// receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (screenCaptureIntentResult);
				__args [2] = new JniArgumentValue ((screenCaptureIntentData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) screenCaptureIntentData).Handle);
				__args [3] = new JniArgumentValue ((screenCapturerListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) screenCapturerListener).Handle);
				// Allocation and the constructor call are split into steps. StartCreateInstance
				// returns a new object reference for this runtime type, so a managed subclass gets
				// its own peer class. SetHandle then binds the reference to this object and owns
				// it. FinishCreateInstance runs the Java constructor last, so callbacks made
				// during construction can already find this managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java invokes when a managed subclass overrides IsScreencast. It stays null
		/// until GetIsScreencastHandler first builds it.
		/// </summary>
		static global::System.Delegate cb_isScreencast;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the IsScreencast getter. The null check means the
		/// delegate is built on the first request and reused afterwards.
		/// </summary>
		static global::System.Delegate GetIsScreencastHandler ()
		{
			if (cb_isScreencast == null)
				cb_isScreencast = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScreencast);
			return cb_isScreencast;
		}

		/// <summary>
		/// Maps the Java this pointer to its existing managed peer without taking ownership of the
		/// reference. It then reads the virtual property, so a managed override supplies the
		/// answer.
		/// </summary>
		static bool n_IsScreencast (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.ScreenCapturer __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsScreencast;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']/method[@name='isScreencast' and count(parameter)=0]"
		public virtual unsafe bool IsScreencast {
			[Register ("isScreencast", "()Z", "GetIsScreencastHandler")]
			get {
				const string __id = "isScreencast.()Z";
				try {
					// The call is dispatched virtually, so the override on the object's actual
					// Java class answers it.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate cb_getSupportedFormats;
#pragma warning disable 0169
		static global::System.Delegate GetGetSupportedFormatsHandler ()
		{
			if (cb_getSupportedFormats == null)
				cb_getSupportedFormats = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportedFormats);
			return cb_getSupportedFormats;
		}

		/// <summary>
		/// Converts the managed list returned by the property, possibly a subclass override, into a
		/// new local Java List reference for the Java caller.
		/// </summary>
		static IntPtr n_GetSupportedFormats (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.ScreenCapturer __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::TwilioVideo.VideoFormat>.ToLocalJniHandle (__this.SupportedFormats);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']/method[@name='getSupportedFormats' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.VideoFormat> SupportedFormats {
			[Register ("getSupportedFormats", "()Ljava/util/List;", "GetGetSupportedFormatsHandler")]
			get {
				const string __id = "getSupportedFormats.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the list wrapper,
					// which then owns it; the caller must not delete it separately.
					return global::Android.Runtime.JavaList<global::TwilioVideo.VideoFormat>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate that Java calls into for a managed startCapture override, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_;
#pragma warning disable 0169
		static global::System.Delegate GetStartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_Handler ()
		{
			if (cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ == null)
				cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_);
			return cb_startCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_;
		}

		static void n_StartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_captureFormat, IntPtr native_capturerListener)
		{
			global::TwilioVideo.ScreenCapturer __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both Java arguments are wrapped without taking ownership. The null-forgiving
			// operators below only silence nullable warnings, so a Java null still reaches
			// StartCapture as a managed null.
			global::TwilioVideo.VideoFormat? captureFormat = global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoFormat> (native_captureFormat, JniHandleOwnership.DoNotTransfer);
			global::TwilioVideo.IVideoCapturerListener? capturerListener = global::Java.Lang.Object.GetObject<global::TwilioVideo.IVideoCapturerListener> (native_capturerListener, JniHandleOwnership.DoNotTransfer);
			__this.StartCapture (captureFormat!, capturerListener!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']/method[@name='startCapture' and count(parameter)=2 and parameter[1][@type='com.twilio.video.VideoFormat'] and parameter[2][@type='com.twilio.video.VideoCapturer.Listener']]"
		[Register ("startCapture", "(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V", "GetStartCapture_Lcom_twilio_video_VideoFormat_Lcom_twilio_video_VideoCapturer_Listener_Handler")]
		public virtual unsafe void StartCapture (global::TwilioVideo.VideoFormat captureFormat, global::TwilioVideo.IVideoCapturerListener capturerListener)
		{
			const string __id = "startCapture.(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V";
			try {
				// Two stack slots hold the format and listener handles, in the order the JNI
				// signature declares them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((captureFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) captureFormat).Handle);
				__args [1] = new JniArgumentValue ((capturerListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capturerListener).Handle);
				// The call is synchronous; whatever the Java method throws surfaces here as a
				// managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java calls into for a managed stopCapture override, created on the first
		/// request.
		/// </summary>
		static global::System.Delegate cb_stopCapture;
#pragma warning disable 0169
		static global::System.Delegate GetStopCaptureHandler ()
		{
			if (cb_stopCapture == null)
				cb_stopCapture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopCapture);
			return cb_stopCapture;
		}

		static void n_StopCapture (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer without taking ownership, then calls the virtual StopCapture so a
			// subclass override runs.
			global::TwilioVideo.ScreenCapturer __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopCapture ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer']/method[@name='stopCapture' and count(parameter)=0]"
		[Register ("stopCapture", "()V", "GetStopCaptureHandler")]
		public virtual unsafe void StopCapture ()
		{
			const string __id = "stopCapture.()V";
			try {
				// No arguments are passed, so null is given in place of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer.Listener']"
		[Register ("com/twilio/video/ScreenCapturer$Listener", "", "TwilioVideo.ScreenCapturer/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer.Listener']/method[@name='onFirstFrameAvailable' and count(parameter)=0]"
			[Register ("onFirstFrameAvailable", "()V", "GetOnFirstFrameAvailableHandler:TwilioVideo.ScreenCapturer/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnFirstFrameAvailable ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ScreenCapturer.Listener']/method[@name='onScreenCaptureError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onScreenCaptureError", "(Ljava/lang/String;)V", "GetOnScreenCaptureError_Ljava_lang_String_Handler:TwilioVideo.ScreenCapturer/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnScreenCaptureError (string? p0);
		}

		/// <summary>
		/// Managed proxy for a Java object implementing the Listener interface that has no managed
		/// peer. Its calls go out through JNI method ids looked up on that object's own class.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/ScreenCapturer$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, global::TwilioVideo.ScreenCapturer.IListener {
			/// <summary>
			/// Lookup table for the Listener interface type. java_class_ref, used by Validate,
			/// reads from it; the per-instance method ids below do not.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/ScreenCapturer$Listener", typeof (global::TwilioVideo.ScreenCapturer.IListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's concrete class rather than the interface, so dispatch
			/// checks see the real Java type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is set in the
			/// constructor, used for method-id lookups and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a handle typed as IListener; transfer controls what
			/// happens to the incoming reference.
			/// </summary>
			public static global::TwilioVideo.ScreenCapturer.IListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer.IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor receives the handle, so an object that does not
			/// implement Listener is rejected with InvalidCastException and no wrapper is ever
			/// built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.ScreenCapturer.Listener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only while it is non-zero and then zeroes it, so
			/// a second Dispose does not delete it twice. The base class then releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that expires when the current JNI frame
				// ends. It is promoted to a global reference that the invoker keeps, and the local
				// one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate used when Java calls onFirstFrameAvailable on a managed listener, created
			/// on the first request.
			/// </summary>
			static Delegate? cb_onFirstFrameAvailable;
#pragma warning disable 0169
			static Delegate GetOnFirstFrameAvailableHandler ()
			{
				if (cb_onFirstFrameAvailable == null)
					cb_onFirstFrameAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFirstFrameAvailable);
				return cb_onFirstFrameAvailable;
			}

			static void n_OnFirstFrameAvailable (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed listener behind the Java this pointer without taking ownership
				// and forwards the call to it.
				global::TwilioVideo.ScreenCapturer.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnFirstFrameAvailable ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id cached per instance because it is looked up on this instance's class_ref.
			/// It is fetched on the first call and reused afterwards.
			/// </summary>
			IntPtr id_onFirstFrameAvailable;
			public void OnFirstFrameAvailable ()
			{
				if (id_onFirstFrameAvailable == IntPtr.Zero)
					id_onFirstFrameAvailable = JNIEnv.GetMethodID (class_ref, "onFirstFrameAvailable", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onFirstFrameAvailable);
			}

			/// <summary>
			/// Delegate used when Java calls onScreenCaptureError on a managed listener, created on
			/// the first request.
			/// </summary>
			static Delegate? cb_onScreenCaptureError_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnScreenCaptureError_Ljava_lang_String_Handler ()
			{
				if (cb_onScreenCaptureError_Ljava_lang_String_ == null)
					cb_onScreenCaptureError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScreenCaptureError_Ljava_lang_String_);
				return cb_onScreenCaptureError_Ljava_lang_String_;
			}

			static void n_OnScreenCaptureError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::TwilioVideo.ScreenCapturer.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.ScreenCapturer.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java string is copied into a managed string while the caller keeps ownership
				// of it. The null-forgiving operator below does not stop a Java null from reaching
				// the implementation.
				string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnScreenCaptureError (p0!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id cached per instance, fetched on the first error call.
			/// </summary>
			IntPtr id_onScreenCaptureError_Ljava_lang_String_;
			public unsafe void OnScreenCaptureError (string? p0)
			{
				if (id_onScreenCaptureError_Ljava_lang_String_ == IntPtr.Zero)
					id_onScreenCaptureError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onScreenCaptureError", "(Ljava/lang/String;)V");
				// The managed text becomes a new local Java string that is deleted right after the
				// call, so repeated calls on one thread do not accumulate local references.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onScreenCaptureError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Carries the error text from OnScreenCaptureError to event handlers raised by
		/// IListenerImplementor. The text is stored exactly as received, null included.
		/// </summary>
		public class ScreenCaptureErrorEventArgs : global::System.EventArgs {

			string? p0;

			public ScreenCaptureErrorEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			public string? P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Listener object backed by a Java class registered under the mono/... name. Each Java
		/// callback on it raises one of the managed handler fields below with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/twilio/video/ScreenCapturer_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Object passed as the sender argument to every handler invocation.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java instance through its no-argument constructor. The base takes
			/// ownership of the local reference before FinishCreateInstance runs that constructor.
			/// </summary>
			public IListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/video/ScreenCapturer_ListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
#pragma warning disable 0169
			/// <summary>
			/// Handler fields are public and read on each callback, so handlers attached or removed
			/// later take effect on the next callback.
			/// </summary>
			public EventHandler? OnFirstFrameAvailableHandler;
			public void OnFirstFrameAvailable ()
			{
				// Copies the delegate to a local before the null check, so a handler cleared on
				// another thread between the check and the call cannot cause a null invocation.
				var __h = OnFirstFrameAvailableHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public EventHandler<global::TwilioVideo.ScreenCapturer.ScreenCaptureErrorEventArgs>? OnScreenCaptureErrorHandler;
			public void OnScreenCaptureError (string? p0)
			{
				// Same snapshot pattern; p0 is passed into the event args unchanged.
				var __h = OnScreenCaptureErrorHandler;
				if (__h != null)
					__h (sender, new global::TwilioVideo.ScreenCapturer.ScreenCaptureErrorEventArgs (p0));
			}

			/// <summary>
			/// Returns true only when both handler fields are null, meaning no callback on this
			/// implementor would reach any managed code.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnFirstFrameAvailableHandler == null && value.OnScreenCaptureErrorHandler == null;
			}
#pragma warning restore 0169
		}
	}
}
