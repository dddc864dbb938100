/*
 * Binds a Java remote data track and its Listener callback interface, so managed code can read the
 * track SID and receive its messages. SetListener passes a listener to Java by its JNI handle.
 * IListenerInvoker wraps a Java-side listener so managed code can call its two onMessage
 * overloads. IListenerImplementor is a Java-visible object that turns incoming messages into
 * EventHandler calls carrying Message1EventArgs or Message2EventArgs. The static n_ methods let
 * Java reach managed overrides and managed listener implementations. Java has two onMessage
 * overloads, one taking a String and one a ByteBuffer; managed code tells them apart as OnMessage1
 * and OnMessage2.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrack']"
	[global::Android.Runtime.Register ("com/twilio/video/RemoteDataTrack", DoNotGenerateAcw=true)]
	public class RemoteDataTrack : global::TwilioVideo.DataTrack {
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static Delegate cb_getSid;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate Java uses to call a managed override of getSid on first use and
		/// caches it.
		/// </summary>
		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSid);
			return cb_getSid;
		}

		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.RemoteDataTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JNIEnv.NewString (__this.Sid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrack']/method[@name='getSid' and count(parameter)=0]"
		public virtual unsafe string Sid {
			[global::Android.Runtime.Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				// TransferLocalRef gives the Java string's local reference to GetString, which
				// releases it after copying.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_setListener_Lcom_twilio_video_RemoteDataTrack_Listener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_twilio_video_RemoteDataTrack_Listener_Handler ()
		{
			if (cb_setListener_Lcom_twilio_video_RemoteDataTrack_Listener_ == null)
				cb_setListener_Lcom_twilio_video_RemoteDataTrack_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_twilio_video_RemoteDataTrack_Listener_);
			return cb_setListener_Lcom_twilio_video_RemoteDataTrack_Listener_;
		}

		static void n_SetListener_Lcom_twilio_video_RemoteDataTrack_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::TwilioVideo.RemoteDataTrack __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as IListener. If the Java object has no managed
			// class, the Register attribute on IListener points the runtime at IListenerInvoker to
			// build the wrapper.
			global::TwilioVideo.RemoteDataTrack.IListener listener = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrack']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.twilio.video.RemoteDataTrack.Listener']]"
		[global::Android.Runtime.Register ("setListener", "(Lcom/twilio/video/RemoteDataTrack$Listener;)V", "GetSetListener_Lcom_twilio_video_RemoteDataTrack_Listener_Handler")]
		public virtual unsafe void SetListener (global::TwilioVideo.RemoteDataTrack.IListener listener)
		{
			const string __id = "setListener.(Lcom/twilio/video/RemoteDataTrack$Listener;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener goes to Java as a null reference. Any other listener is cast to
				// Java.Lang.Object to get its handle, so an IListener implementation that does not
				// derive from Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		global::TwilioVideo.RemoteDataTrack.IListenerImplementor __CreateIListenerImplementor ()
		{
			// Creates an IListenerImplementor whose sender is this track, so event handlers fed by
			// it receive the track as sender.
			return new global::TwilioVideo.RemoteDataTrack.IListenerImplementor (this);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteDataTrack", typeof (RemoteDataTrack));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RemoteDataTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrack']/interface[@name='RemoteDataTrack.Listener']"
		[global::Android.Runtime.Register ("com/twilio/video/RemoteDataTrack$Listener", "", "TwilioVideo.RemoteDataTrack/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrack']/interface[@name='RemoteDataTrack.Listener']/method[@name='onMessage' and count(parameter)=2 and parameter[1][@type='com.twilio.video.RemoteDataTrack'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("onMessage", "(Lcom/twilio/video/RemoteDataTrack;Ljava/lang/String;)V", "GetOnMessage1_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_Handler:TwilioVideo.RemoteDataTrack/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnMessage1 (global::TwilioVideo.RemoteDataTrack p0, string p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteDataTrack']/interface[@name='RemoteDataTrack.Listener']/method[@name='onMessage' and count(parameter)=2 and parameter[1][@type='com.twilio.video.RemoteDataTrack'] and parameter[2][@type='java.nio.ByteBuffer']]"
			[global::Android.Runtime.Register ("onMessage", "(Lcom/twilio/video/RemoteDataTrack;Ljava/nio/ByteBuffer;)V", "GetOnMessage2_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_Handler:TwilioVideo.RemoteDataTrack/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnMessage2 (global::TwilioVideo.RemoteDataTrack p0, global::Java.Nio.ByteBuffer p1);
		}

		/// <summary>
		/// Managed wrapper for a Java object that implements Listener but has no managed class of
		/// its own. Calls on it go through plain JNI to methods looked up on that object's own
		/// class.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/RemoteDataTrack$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/RemoteDataTrack$Listener", typeof (IListenerInvoker));

			/// <summary>
			/// JNI handle of the Listener interface; Validate uses it to check that a handle
			/// implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer classes, this threshold class is the wrapped object's own runtime
			/// class, held in the instance field class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class, created in the constructor and
			/// deleted in Dispose; inside this class it hides the outer class's static class_ref.
			/// </summary>
			IntPtr class_ref;

			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs before the base constructor, so an object that does not implement
				// Listener is rejected with InvalidCastException before any wrapper is built.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.RemoteDataTrack.Listener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The guard and the reset to zero stop a second Dispose from deleting the same
				// global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference that lasts only until the current JNI
				// call returns. It is promoted to a global reference kept for the wrapper's
				// lifetime, and the local one is freed right away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnMessage1_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_Handler ()
			{
				if (cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_ == null)
					cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessage1_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_);
				return cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_;
			}

			static void n_OnMessage1_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// Java is calling into a managed listener; the listener, the track and the message
				// string are wrapped or copied without taking over their references.
				global::TwilioVideo.RemoteDataTrack.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrack p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnMessage1 (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker on the first OnMessage1 call and looked up on the
			/// object's own class.
			/// </summary>
			IntPtr id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_;
			public unsafe void OnMessage1 (global::TwilioVideo.RemoteDataTrack p0, string p1)
			{
				if (id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_ == IntPtr.Zero)
					id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onMessage", "(Lcom/twilio/video/RemoteDataTrack;Ljava/lang/String;)V");
				// The .NET string is copied into a new local Java string reference. Java only
				// borrows it, so it is deleted after the call returns.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				// A null track goes to Java as a null reference rather than failing on the cast.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetOnMessage2_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_ == null)
					cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessage2_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_);
				return cb_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_;
			}

			static void n_OnMessage2_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteDataTrack.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrack p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnMessage2 (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_;
			public unsafe void OnMessage2 (global::TwilioVideo.RemoteDataTrack p0, global::Java.Nio.ByteBuffer p1)
			{
				if (id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "onMessage", "(Lcom/twilio/video/RemoteDataTrack;Ljava/nio/ByteBuffer;)V");
				// Both arguments are existing Java objects, so unlike OnMessage1 nothing is
				// created here and nothing needs deleting after the call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onMessage_Lcom_twilio_video_RemoteDataTrack_Ljava_nio_ByteBuffer_, __args);
			}

		}

		/// <summary>
		/// Carries the track and the string of a string onMessage call to an OnMessage1Handler
		/// subscriber; both values are stored as given.
		/// </summary>
		public class Message1EventArgs : global::System.EventArgs {

			public Message1EventArgs (global::TwilioVideo.RemoteDataTrack p0, string p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.RemoteDataTrack p0;
			public global::TwilioVideo.RemoteDataTrack P0 {
				get { return p0; }
			}

			string p1;
			public string P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Works like Message1EventArgs for the ByteBuffer overload; the buffer stays the
		/// Java-backed object that Java passed in.
		/// </summary>
		public class Message2EventArgs : global::System.EventArgs {

			public Message2EventArgs (global::TwilioVideo.RemoteDataTrack p0, global::Java.Nio.ByteBuffer p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.RemoteDataTrack p0;
			public global::TwilioVideo.RemoteDataTrack P0 {
				get { return p0; }
			}

			global::Java.Nio.ByteBuffer p1;
			public global::Java.Nio.ByteBuffer P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Java-visible listener whose Java class name comes from this Register attribute; Java
		/// calls into it, and it raises the managed handlers with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/twilio/video/RemoteDataTrack_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			object sender;

			/// <summary>
			/// The Java object is created in two steps around the base constructor.
			/// StartCreateInstance yields a local reference that the base takes over.
			/// FinishCreateInstance then completes construction with the no-argument "()V"
			/// constructor on that handle.
			/// </summary>
			public IListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/video/RemoteDataTrack_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// Every handler receives sender as its first argument;
				// __CreateIListenerImplementor passes the track.
				this.sender = sender;
			}
			#pragma warning disable 0649
			/// <summary>
			/// A public field, not an event; while it is null there is no subscriber, and string
			/// messages are dropped.
			/// </summary>
			public EventHandler<Message1EventArgs> OnMessage1Handler;
			#pragma warning restore 0649
			public void OnMessage1 (global::TwilioVideo.RemoteDataTrack p0, string p1)
			{
				// Copied to a local first, so the null check and the call use the same delegate
				// even if the field is cleared in between.
				var __h = OnMessage1Handler;
				if (__h != null)
					__h (sender, new Message1EventArgs (p0, p1));
			}
			#pragma warning disable 0649
			public EventHandler<Message2EventArgs> OnMessage2Handler;
			#pragma warning restore 0649
			public void OnMessage2 (global::TwilioVideo.RemoteDataTrack p0, global::Java.Nio.ByteBuffer p1)
			{
				var __h = OnMessage2Handler;
				if (__h != null)
					__h (sender, new Message2EventArgs (p0, p1));
			}
			/// <summary>
			/// Returns true only when neither handler is set; with only OnMessage1Handler assigned,
			/// for example, it returns false.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return
					value.OnMessage1Handler == null &&
					value.OnMessage2Handler == null;
			}
		}
	}
}
