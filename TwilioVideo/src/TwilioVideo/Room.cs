/*
 * Exposes a Java room object to managed code and lets Java call back into managed overrides of the
 * same members. Each public Room member forwards to the Java method named by its "name.signature"
 * key through the shared _members table. The static n_ methods, reached through cached handler
 * delegates, carry calls the other way, from Java into a managed override. Room.IListener declares
 * ten connection, participant and recording callbacks: IListenerInvoker calls a listener that
 * lives in Java, while IListenerImplementor is a Java-visible listener that raises a managed
 * handler with a matching EventArgs object for each callback. State wraps the Java enum returned
 * by GetState.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace TwilioVideo {
	/// <summary>
	/// Ties this type to the Java class at that path. DoNotGenerateAcw=true tells the build not to
	/// create a Java-side wrapper class for Room, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/twilio/video/Room", DoNotGenerateAcw=true)]
	public class Room : global::Java.Lang.Object {

		/// <summary>
		/// Each cb_ field caches the delegate built by its Get...Handler method. The delegate is
		/// therefore built once and stays referenced from a static field for as long as Java may
		/// call it. Null means it has not been created yet.
		/// </summary>
		static Delegate cb_getDominantSpeaker;
		static Delegate cb_isRecording;
		static Delegate cb_getLocalParticipant;
		static Delegate cb_getMediaRegion;
		static Delegate cb_getName;
		static Delegate cb_getRemoteParticipants;
		static Delegate cb_getSid;
		static Delegate cb_disconnect;
		static Delegate cb_getState;
		static Delegate cb_getStats_Lcom_twilio_video_StatsListener_;
		/// <summary>
		/// JNI class handle of the Java type, read from _members; `new` hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so inherited JNI calls
		/// resolve against this Java type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base-class plumbing which Java class and managed
		/// type this binding stops at, so a managed subclass can be told apart from Room itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether this wrapper takes over the
		/// given JNI reference or leaves it with the caller (DoNotTransfer). No public constructor
		/// is declared, so managed code gets Room objects from Java calls such as the listener
		/// callbacks below.
		/// </summary>
		protected Room (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Named as the third argument of the Register attribute on DominantSpeaker; the runtime
		/// asks for it when a managed subclass overrides that getter and Java needs a native entry
		/// point. The first call wraps n_GetDominantSpeaker with JNINativeWrapper.CreateDelegate,
		/// and later calls return the cached delegate.
		/// </summary>
		static Delegate GetGetDominantSpeakerHandler ()
		{
			if (cb_getDominantSpeaker == null)
				cb_getDominantSpeaker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDominantSpeaker);
			return cb_getDominantSpeaker;
		}

		/// <summary>
		/// Java-to-managed entry point. It finds the managed Room peer for native__this with
		/// DoNotTransfer, because Java still owns that reference. It then reads the virtual
		/// property so an override runs, and returns a new local JNI reference for Java. A null
		/// result becomes a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetDominantSpeaker (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DominantSpeaker);
		}

		/// <summary>
		/// Dispatches virtually on the Java side, so a Java subclass's getDominantSpeaker runs as
		/// well.
		/// </summary>
		public virtual unsafe global::TwilioVideo.RemoteParticipant DominantSpeaker {
			[Register ("getDominantSpeaker", "()Lcom/twilio/video/RemoteParticipant;", "GetGetDominantSpeakerHandler")]
			get {
				// Calls Java getDominantSpeaker by its key, then wraps the returned local
				// reference. TransferLocalRef gives that reference to GetObject to release, so
				// nothing here deletes it. A Java null yields a null RemoteParticipant.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDominantSpeaker.()Lcom/twilio/video/RemoteParticipant;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching as the other handler getters. The delegate type takes the env and this
		/// pointers and returns a JNI boolean.
		/// </summary>
		static Delegate GetIsRecordingHandler ()
		{
			if (cb_isRecording == null)
				cb_isRecording = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRecording);
			return cb_isRecording;
		}

		/// <summary>
		/// Returns the managed bool directly; a primitive needs no handle conversion on the way
		/// back to Java.
		/// </summary>
		static bool n_IsRecording (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRecording;
		}

		public virtual unsafe bool IsRecording {
			[Register ("isRecording", "()Z", "GetIsRecordingHandler")]
			get {
				// No reference comes back, so there is no handle to transfer; the Java boolean
				// converts straight to bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRecording.()Z", this, null);
			}
		}

		static Delegate GetGetLocalParticipantHandler ()
		{
			if (cb_getLocalParticipant == null)
				cb_getLocalParticipant = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalParticipant);
			return cb_getLocalParticipant;
		}

		/// <summary>
		/// Same shape as n_GetDominantSpeaker: find the peer without taking ownership, read the
		/// virtual property, and return a fresh local reference.
		/// </summary>
		static IntPtr n_GetLocalParticipant (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocalParticipant);
		}

		public virtual unsafe global::TwilioVideo.LocalParticipant LocalParticipant {
			[Register ("getLocalParticipant", "()Lcom/twilio/video/LocalParticipant;", "GetGetLocalParticipantHandler")]
			get {
				// The returned local reference is consumed by GetObject through TransferLocalRef;
				// a Java null gives a null LocalParticipant.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalParticipant> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocalParticipant.()Lcom/twilio/video/LocalParticipant;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMediaRegionHandler ()
		{
			if (cb_getMediaRegion == null)
				cb_getMediaRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaRegion);
			return cb_getMediaRegion;
		}

		static IntPtr n_GetMediaRegion (IntPtr jnienv, IntPtr native__this)
		{
			// Strings cross as new Java strings: JNIEnv.NewString builds a local reference from
			// the managed value for Java to receive.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MediaRegion);
		}

		public virtual unsafe string MediaRegion {
			[Register ("getMediaRegion", "()Ljava/lang/String;", "GetGetMediaRegionHandler")]
			get {
				// JNIEnv.GetString copies the Java string into a managed string and, with
				// TransferLocalRef, releases the local reference afterwards; a Java null gives a
				// null string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMediaRegion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// Name, MediaRegion and Sid share this string path in both directions.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Name);
		}

		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
		}

		static Delegate GetGetRemoteParticipantsHandler ()
		{
			if (cb_getRemoteParticipants == null)
				cb_getRemoteParticipants = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteParticipants);
			return cb_getRemoteParticipants;
		}

		static IntPtr n_GetRemoteParticipants (IntPtr jnienv, IntPtr native__this)
		{
			// JavaList.ToLocalJniHandle turns whatever IList the override returned into a local
			// java.util.List reference that Java can use.
			return global::Android.Runtime.JavaList<TwilioVideo.RemoteParticipant>.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoteParticipants);
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.RemoteParticipant> RemoteParticipants {
			[Register ("getRemoteParticipants", "()Ljava/util/List;", "GetGetRemoteParticipantsHandler")]
			get {
				// FromJniHandle wraps the returned java.util.List as an IList of RemoteParticipant
				// and takes over the local reference.
				return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteParticipant>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRemoteParticipants.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSid);
			return cb_getSid;
		}

		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sid);
		}

		public virtual unsafe string Sid {
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
		}

		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Forwards a Java disconnect call to the managed virtual method, so a managed override of
		/// Disconnect runs.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Disconnect ();
		}

		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			// A void Java call with no arguments, so null stands in for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("disconnect.()V", this, null);
		}

		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			// Hands Java a new local reference to the handle of the State peer returned by the
			// managed GetState.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetState ());
		}

		[Register ("getState", "()Lcom/twilio/video/Room$State;", "GetGetStateHandler")]
		public virtual unsafe global::TwilioVideo.Room.State GetState ()
		{
			// The result wraps one of the Java enum constants, which State exposes as Connected,
			// Connecting, Disconnected and Reconnecting.
			return Java.Lang.Object.GetObject<TwilioVideo.Room.State> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getState.()Lcom/twilio/video/Room$State;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetGetStats_Lcom_twilio_video_StatsListener_Handler ()
		{
			if (cb_getStats_Lcom_twilio_video_StatsListener_ == null)
				cb_getStats_Lcom_twilio_video_StatsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetStats_Lcom_twilio_video_StatsListener_);
			return cb_getStats_Lcom_twilio_video_StatsListener_;
		}

		/// <summary>
		/// Java-to-managed entry for getStats. Both the room and the listener handle are resolved
		/// without taking ownership, and the virtual GetStats then runs, so an override receives
		/// the call.
		/// </summary>
		static void n_GetStats_Lcom_twilio_video_StatsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statsListener)
		{
			TwilioVideo.Room __this = global::Java.Lang.Object.GetObject<TwilioVideo.Room> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_statsListener yields a null listener, which is passed on unchanged.
			global::TwilioVideo.IStatsListener statsListener = global::Java.Lang.Object.GetObject<global::TwilioVideo.IStatsListener> (native_statsListener, JniHandleOwnership.DoNotTransfer);
			__this.GetStats (statsListener);
		}

		[Register ("getStats", "(Lcom/twilio/video/StatsListener;)V", "GetGetStats_Lcom_twilio_video_StatsListener_Handler")]
		public virtual unsafe void GetStats (global::TwilioVideo.IStatsListener statsListener)
		{
			const string __id = "getStats.(Lcom/twilio/video/StatsListener;)V";
			// One JNI argument slot on the stack, freed when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes a Java null. Any other listener must derive from
			// Java.Lang.Object, because the cast used to reach its Handle throws
			// InvalidCastException otherwise.
			__args [0] = new JniArgumentValue ((statsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) statsListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Member table shared by every Room member above. As a static readonly field it is set
		/// during type initialization, before any member can run, so its place at the end does not
		/// matter.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/Room", typeof (Room));

		/// <summary>
		/// Managed proxy for a Java object that implements the Room$Listener interface. Calling one
		/// of its On methods invokes the Java method of the same name on that object. The static n_
		/// methods let Java reach any managed IListener implementation.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/twilio/video/Room$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, Room.IListener {

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. The invoker owns
			/// it, releases it in Dispose, and looks up method IDs on it.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// The listener interface class itself, taken from _members and used by Validate to
			/// check incoming handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike Room, the threshold here is the concrete Java class of the wrapped object,
			/// not the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so that callers receive the result typed as Room.IListener.
			/// </summary>
			public static new Room.IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Room.IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so an object that does not
			/// implement the Java listener interface is rejected before a wrapper exists. The
			/// message names the object's actual Java class next to the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.Room.Listener"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference exactly once. The field is zeroed after
			/// deletion, so a second Dispose skips it; the base class then releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base-constructor argument, before any field of this invoker
			/// is set.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that lives only until the current JNI
				// frame ends. It is therefore promoted to a global reference for the invoker's
				// lifetime, and the local one is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for onConnectFailure. The interface's Register attribute names the
			/// getter below together with this invoker type, which is how the runtime finds it.
			/// </summary>
			static Delegate cb_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			static Delegate GetOnConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ == null)
					cb_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_);
				return cb_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Called from Java when it invokes onConnectFailure on a managed IListener. The target
			/// and both arguments are resolved to managed peers with DoNotTransfer, and the call
			/// goes through the interface, so whichever class implements it receives it. A zero p1
			/// gives a null exception.
			/// </summary>
			static void n_OnConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnConnectFailure (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the JNI method ID, where zero means not yet looked up. It is
			/// per instance because class_ref may be a different concrete class for each invoker.
			/// </summary>
			IntPtr id_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
			public unsafe void OnConnectFailure (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				// GetMethodID matches by name and JNI signature on the wrapped object's class; the
				// lookup happens once per invoker.
				if (id_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onConnectFailure", "(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V");
				// Two argument slots on the stack; a null managed argument is passed as a Java
				// null.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The exception is cast to Java.Lang.Throwable to reach its handle, matching the
				// Throwable-derived Java parameter.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
				// Calls the Java method on the wrapped object with the cached ID. A Java exception
				// raised by the listener surfaces as a managed exception from this call.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_, __args);
			}

			static Delegate cb_onConnected_Lcom_twilio_video_Room_;
#pragma warning disable 0169
			static Delegate GetOnConnected_Lcom_twilio_video_Room_Handler ()
			{
				if (cb_onConnected_Lcom_twilio_video_Room_ == null)
					cb_onConnected_Lcom_twilio_video_Room_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnected_Lcom_twilio_video_Room_);
				return cb_onConnected_Lcom_twilio_video_Room_;
			}

			/// <summary>
			/// Single-argument form of the same path: only the room handle is resolved before the
			/// managed OnConnected runs.
			/// </summary>
			static void n_OnConnected_Lcom_twilio_video_Room_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnConnected (p0);
			}
#pragma warning restore 0169

			IntPtr id_onConnected_Lcom_twilio_video_Room_;
			/// <summary>
			/// Looks up the method ID on first use, then passes the room, or a Java null, as the
			/// only argument.
			/// </summary>
			public unsafe void OnConnected (global::TwilioVideo.Room p0)
			{
				if (id_onConnected_Lcom_twilio_video_Room_ == IntPtr.Zero)
					id_onConnected_Lcom_twilio_video_Room_ = JNIEnv.GetMethodID (class_ref, "onConnected", "(Lcom/twilio/video/Room;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnected_Lcom_twilio_video_Room_, __args);
			}

			/// <summary>
			/// Delegate cache for onDisconnected; it uses the same two-reference, void-return
			/// delegate shape as onConnectFailure.
			/// </summary>
			static Delegate cb_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			static Delegate GetOnDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ == null)
					cb_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_);
				return cb_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Resolves the room and exception handles like n_OnConnectFailure; a zero exception
			/// handle reaches OnDisconnected as null.
			/// </summary>
			static void n_OnDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnDisconnected (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
			/// <summary>
			/// The second slot again goes through Java.Lang.Throwable, because the Java parameter
			/// is an exception type.
			/// </summary>
			public unsafe void OnDisconnected (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				if (id_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onDisconnected", "(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_, __args);
			}

			/// <summary>
			/// Delegate cache for onDominantSpeakerChanged; the getter below creates it on first
			/// request.
			/// </summary>
			static Delegate cb_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
#pragma warning disable 0169
			static Delegate GetOnDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_Handler ()
			{
				if (cb_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ == null)
					cb_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_);
				return cb_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
			}

			/// <summary>
			/// The participant handle is resolved like the room. A zero remoteParticipant gives
			/// null, which is passed through unchanged.
			/// </summary>
			static void n_OnDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_room, IntPtr native_remoteParticipant)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room room = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_room, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant remoteParticipant = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_remoteParticipant, JniHandleOwnership.DoNotTransfer);
				__this.OnDominantSpeakerChanged (room, remoteParticipant);
			}
#pragma warning restore 0169

			IntPtr id_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
			/// <summary>
			/// Both arguments are plain Java objects here, so each is cast to Java.Lang.Object
			/// rather than Throwable.
			/// </summary>
			public unsafe void OnDominantSpeakerChanged (global::TwilioVideo.Room room, global::TwilioVideo.RemoteParticipant remoteParticipant)
			{
				if (id_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ == IntPtr.Zero)
					id_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ = JNIEnv.GetMethodID (class_ref, "onDominantSpeakerChanged", "(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (room == null ? IntPtr.Zero : ((global::Java.Lang.Object) room).Handle);
				__args [1] = new JValue (remoteParticipant == null ? IntPtr.Zero : ((global::Java.Lang.Object) remoteParticipant).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_, __args);
			}

			/// <summary>
			/// Delegate cache for onParticipantConnected, filled on the first request from the
			/// runtime.
			/// </summary>
			static Delegate cb_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
#pragma warning disable 0169
			static Delegate GetOnParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_Handler ()
			{
				if (cb_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ == null)
					cb_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_);
				return cb_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
			}

			/// <summary>
			/// Resolves the room and the joining participant without taking ownership, then calls
			/// the interface method.
			/// </summary>
			static void n_OnParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnParticipantConnected (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
			/// <summary>
			/// Same two-object argument layout as OnDominantSpeakerChanged, with its own cached
			/// method ID.
			/// </summary>
			public unsafe void OnParticipantConnected (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1)
			{
				if (id_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ == IntPtr.Zero)
					id_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ = JNIEnv.GetMethodID (class_ref, "onParticipantConnected", "(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_, __args);
			}

			/// <summary>
			/// Delegate cache for onParticipantDisconnected.
			/// </summary>
			static Delegate cb_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
#pragma warning disable 0169
			static Delegate GetOnParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_Handler ()
			{
				if (cb_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ == null)
					cb_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_);
				return cb_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
			}

			/// <summary>
			/// Mirrors n_OnParticipantConnected; only the interface method called differs.
			/// </summary>
			static void n_OnParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnParticipantDisconnected (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_;
			/// <summary>
			/// Looks up onParticipantDisconnected once per invoker, then passes room and
			/// participant, each possibly as a Java null.
			/// </summary>
			public unsafe void OnParticipantDisconnected (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1)
			{
				if (id_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ == IntPtr.Zero)
					id_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_ = JNIEnv.GetMethodID (class_ref, "onParticipantDisconnected", "(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_, __args);
			}

			/// <summary>
			/// Delegate cache for onReconnected, a one-argument callback.
			/// </summary>
			static Delegate cb_onReconnected_Lcom_twilio_video_Room_;
#pragma warning disable 0169
			static Delegate GetOnReconnected_Lcom_twilio_video_Room_Handler ()
			{
				if (cb_onReconnected_Lcom_twilio_video_Room_ == null)
					cb_onReconnected_Lcom_twilio_video_Room_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReconnected_Lcom_twilio_video_Room_);
				return cb_onReconnected_Lcom_twilio_video_Room_;
			}

			/// <summary>
			/// Resolves only the room handle before calling OnReconnected.
			/// </summary>
			static void n_OnReconnected_Lcom_twilio_video_Room_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnReconnected (p0);
			}
#pragma warning restore 0169

			IntPtr id_onReconnected_Lcom_twilio_video_Room_;
			/// <summary>
			/// One argument slot, filled with the room handle or a Java null.
			/// </summary>
			public unsafe void OnReconnected (global::TwilioVideo.Room p0)
			{
				if (id_onReconnected_Lcom_twilio_video_Room_ == IntPtr.Zero)
					id_onReconnected_Lcom_twilio_video_Room_ = JNIEnv.GetMethodID (class_ref, "onReconnected", "(Lcom/twilio/video/Room;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReconnected_Lcom_twilio_video_Room_, __args);
			}

			/// <summary>
			/// Delegate cache for onReconnecting, whose second argument is an exception.
			/// </summary>
			static Delegate cb_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			static Delegate GetOnReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ == null)
					cb_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_);
				return cb_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Resolves the room and exception handles; a zero exception handle reaches
			/// OnReconnecting as null.
			/// </summary>
			static void n_OnReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnReconnecting (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_;
			/// <summary>
			/// As in OnDisconnected, the exception goes through Java.Lang.Throwable to reach its
			/// handle.
			/// </summary>
			public unsafe void OnReconnecting (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				if (id_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onReconnecting", "(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_, __args);
			}

			/// <summary>
			/// Delegate cache for onRecordingStarted.
			/// </summary>
			static Delegate cb_onRecordingStarted_Lcom_twilio_video_Room_;
#pragma warning disable 0169
			static Delegate GetOnRecordingStarted_Lcom_twilio_video_Room_Handler ()
			{
				if (cb_onRecordingStarted_Lcom_twilio_video_Room_ == null)
					cb_onRecordingStarted_Lcom_twilio_video_Room_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRecordingStarted_Lcom_twilio_video_Room_);
				return cb_onRecordingStarted_Lcom_twilio_video_Room_;
			}

			/// <summary>
			/// Resolves the room and forwards it to OnRecordingStarted.
			/// </summary>
			static void n_OnRecordingStarted_Lcom_twilio_video_Room_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRecordingStarted (p0);
			}
#pragma warning restore 0169

			IntPtr id_onRecordingStarted_Lcom_twilio_video_Room_;
			/// <summary>
			/// Looks up the method ID once, then passes only the room.
			/// </summary>
			public unsafe void OnRecordingStarted (global::TwilioVideo.Room p0)
			{
				if (id_onRecordingStarted_Lcom_twilio_video_Room_ == IntPtr.Zero)
					id_onRecordingStarted_Lcom_twilio_video_Room_ = JNIEnv.GetMethodID (class_ref, "onRecordingStarted", "(Lcom/twilio/video/Room;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRecordingStarted_Lcom_twilio_video_Room_, __args);
			}

			/// <summary>
			/// Delegate cache for onRecordingStopped, the last of the ten callbacks.
			/// </summary>
			static Delegate cb_onRecordingStopped_Lcom_twilio_video_Room_;
#pragma warning disable 0169
			static Delegate GetOnRecordingStopped_Lcom_twilio_video_Room_Handler ()
			{
				if (cb_onRecordingStopped_Lcom_twilio_video_Room_ == null)
					cb_onRecordingStopped_Lcom_twilio_video_Room_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRecordingStopped_Lcom_twilio_video_Room_);
				return cb_onRecordingStopped_Lcom_twilio_video_Room_;
			}

			/// <summary>
			/// Resolves the room and forwards it to OnRecordingStopped.
			/// </summary>
			static void n_OnRecordingStopped_Lcom_twilio_video_Room_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Room.IListener __this = global::Java.Lang.Object.GetObject<Room.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.Room p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.Room> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRecordingStopped (p0);
			}
#pragma warning restore 0169

			IntPtr id_onRecordingStopped_Lcom_twilio_video_Room_;
			/// <summary>
			/// Same single-argument call as OnRecordingStarted, with a separate cached method ID.
			/// </summary>
			public unsafe void OnRecordingStopped (global::TwilioVideo.Room p0)
			{
				if (id_onRecordingStopped_Lcom_twilio_video_Room_ == IntPtr.Zero)
					id_onRecordingStopped_Lcom_twilio_video_Room_ = JNIEnv.GetMethodID (class_ref, "onRecordingStopped", "(Lcom/twilio/video/Room;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRecordingStopped_Lcom_twilio_video_Room_, __args);
			}

			/// <summary>
			/// Member table keyed to the listener interface. java_class_ref is read from it, unlike
			/// the per-instance class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/Room$Listener", typeof (Room.IListenerInvoker));
		}

		/// <summary>
		/// Carries the two OnConnectFailure arguments to ConnectFailure handlers: P0 is the room
		/// and P1 the exception, stored exactly as received.
		/// </summary>
		public class ConnectFailureEventArgs : global::System.EventArgs
		{

			public ConnectFailureEventArgs (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}

			/// <summary>
			/// Null when the callback received a null exception.
			/// </summary>
			global::TwilioVideo.TwilioException p1;
			public global::TwilioVideo.TwilioException P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Carries the room passed to OnConnected.
		/// </summary>
		public class ConnectedEventArgs : global::System.EventArgs
		{

			public ConnectedEventArgs (global::TwilioVideo.Room p0)
			{
				this.p0 = p0;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the room and exception passed to OnDisconnected; P1 holds whatever exception
		/// Java sent, including null.
		/// </summary>
		public class DisconnectedEventArgs : global::System.EventArgs
		{

			public DisconnectedEventArgs (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}

			global::TwilioVideo.TwilioException p1;
			public global::TwilioVideo.TwilioException P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Unlike the other argument classes, the properties here are named after the callback's
		/// parameters, Room and RemoteParticipant.
		/// </summary>
		public class DominantSpeakerChangedEventArgs : global::System.EventArgs
		{

			public DominantSpeakerChangedEventArgs (global::TwilioVideo.Room room, global::TwilioVideo.RemoteParticipant remoteParticipant)
			{
				this.room = room;
				this.remoteParticipant = remoteParticipant;
			}

			global::TwilioVideo.Room room;
			public global::TwilioVideo.Room Room {
				get { return room; }
			}

			global::TwilioVideo.RemoteParticipant remoteParticipant;
			public global::TwilioVideo.RemoteParticipant RemoteParticipant {
				get { return remoteParticipant; }
			}
		}

		/// <summary>
		/// Carries the room and the participant passed to OnParticipantConnected.
		/// </summary>
		public class ParticipantConnectedEventArgs : global::System.EventArgs
		{

			public ParticipantConnectedEventArgs (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}

			global::TwilioVideo.RemoteParticipant p1;
			public global::TwilioVideo.RemoteParticipant P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Carries the room and the participant passed to OnParticipantDisconnected.
		/// </summary>
		public class ParticipantDisconnectedEventArgs : global::System.EventArgs
		{

			public ParticipantDisconnectedEventArgs (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}

			global::TwilioVideo.RemoteParticipant p1;
			public global::TwilioVideo.RemoteParticipant P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Carries the room passed to OnReconnected.
		/// </summary>
		public class ReconnectedEventArgs : global::System.EventArgs
		{

			public ReconnectedEventArgs (global::TwilioVideo.Room p0)
			{
				this.p0 = p0;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the room and exception passed to OnReconnecting.
		/// </summary>
		public class ReconnectingEventArgs : global::System.EventArgs
		{

			public ReconnectingEventArgs (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}

			global::TwilioVideo.TwilioException p1;
			public global::TwilioVideo.TwilioException P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Carries the room passed to OnRecordingStarted.
		/// </summary>
		public class RecordingStartedEventArgs : global::System.EventArgs
		{

			public RecordingStartedEventArgs (global::TwilioVideo.Room p0)
			{
				this.p0 = p0;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the room passed to OnRecordingStopped.
		/// </summary>
		public class RecordingStoppedEventArgs : global::System.EventArgs
		{

			public RecordingStoppedEventArgs (global::TwilioVideo.Room p0)
			{
				this.p0 = p0;
			}

			global::TwilioVideo.Room p0;
			public global::TwilioVideo.Room P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java-visible listener backed by managed handler fields. The Register name is the Java
		/// class created for it, and each Java callback raises the matching handler with the stored
		/// sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/twilio/video/Room_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Reported as the sender of every raised event; set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance creates the Java instance through its no-argument constructor.
			/// It returns a local reference, which the base constructor takes over through
			/// TransferLocalRef.
			/// </summary>
			public IListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/video/Room_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes construction on the Java side now that the managed peer exists, so
				// Java can route callbacks to this object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// A public field rather than an event; null means no subscriber, and several handlers
			/// can be combined into one delegate.
			/// </summary>
			public EventHandler<TwilioVideo.Room.ConnectFailureEventArgs> OnConnectFailureHandler;

			public void OnConnectFailure (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				// Copies the field to a local first, so a handler removed on another thread
				// between the check and the call cannot cause a null invocation.
				var __h = OnConnectFailureHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.ConnectFailureEventArgs (p0, p1));
			}

			public EventHandler<TwilioVideo.Room.ConnectedEventArgs> OnConnectedHandler;

			/// <summary>
			/// Same copy-then-check pattern; the EventArgs object is created only when a handler is
			/// present.
			/// </summary>
			public void OnConnected (global::TwilioVideo.Room p0)
			{
				var __h = OnConnectedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.ConnectedEventArgs (p0));
			}

			public EventHandler<TwilioVideo.Room.DisconnectedEventArgs> OnDisconnectedHandler;

			/// <summary>
			/// Raises OnDisconnectedHandler with the room and exception; nothing happens without a
			/// subscriber.
			/// </summary>
			public void OnDisconnected (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				var __h = OnDisconnectedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.DisconnectedEventArgs (p0, p1));
			}

			public EventHandler<TwilioVideo.Room.DominantSpeakerChangedEventArgs> OnDominantSpeakerChangedHandler;

			/// <summary>
			/// Raises OnDominantSpeakerChangedHandler with the room and the new participant, which
			/// may be null.
			/// </summary>
			public void OnDominantSpeakerChanged (global::TwilioVideo.Room room, global::TwilioVideo.RemoteParticipant remoteParticipant)
			{
				var __h = OnDominantSpeakerChangedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.DominantSpeakerChangedEventArgs (room, remoteParticipant));
			}

			public EventHandler<TwilioVideo.Room.ParticipantConnectedEventArgs> OnParticipantConnectedHandler;

			/// <summary>
			/// Raises OnParticipantConnectedHandler when set.
			/// </summary>
			public void OnParticipantConnected (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1)
			{
				var __h = OnParticipantConnectedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.ParticipantConnectedEventArgs (p0, p1));
			}

			public EventHandler<TwilioVideo.Room.ParticipantDisconnectedEventArgs> OnParticipantDisconnectedHandler;

			/// <summary>
			/// Raises OnParticipantDisconnectedHandler when set.
			/// </summary>
			public void OnParticipantDisconnected (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1)
			{
				var __h = OnParticipantDisconnectedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.ParticipantDisconnectedEventArgs (p0, p1));
			}

			public EventHandler<TwilioVideo.Room.ReconnectedEventArgs> OnReconnectedHandler;

			/// <summary>
			/// Raises OnReconnectedHandler when set.
			/// </summary>
			public void OnReconnected (global::TwilioVideo.Room p0)
			{
				var __h = OnReconnectedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.ReconnectedEventArgs (p0));
			}

			public EventHandler<TwilioVideo.Room.ReconnectingEventArgs> OnReconnectingHandler;

			/// <summary>
			/// Raises OnReconnectingHandler with the room and exception when set.
			/// </summary>
			public void OnReconnecting (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1)
			{
				var __h = OnReconnectingHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.ReconnectingEventArgs (p0, p1));
			}

			public EventHandler<TwilioVideo.Room.RecordingStartedEventArgs> OnRecordingStartedHandler;

			/// <summary>
			/// Raises OnRecordingStartedHandler when set.
			/// </summary>
			public void OnRecordingStarted (global::TwilioVideo.Room p0)
			{
				var __h = OnRecordingStartedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.RecordingStartedEventArgs (p0));
			}

			public EventHandler<TwilioVideo.Room.RecordingStoppedEventArgs> OnRecordingStoppedHandler;

			/// <summary>
			/// Raises OnRecordingStoppedHandler when set.
			/// </summary>
			public void OnRecordingStopped (global::TwilioVideo.Room p0)
			{
				var __h = OnRecordingStoppedHandler;
				if (__h != null)
					__h (sender, new TwilioVideo.Room.RecordingStoppedEventArgs (p0));
			}

			/// <summary>
			/// True only when all ten handler fields are null. For example, with only
			/// OnConnectedHandler set it returns false, and once that handler is cleared it returns
			/// true. A null value argument throws NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnConnectFailureHandler == null && value.OnConnectedHandler == null && value.OnDisconnectedHandler == null && value.OnDominantSpeakerChangedHandler == null && value.OnParticipantConnectedHandler == null && value.OnParticipantDisconnectedHandler == null && value.OnReconnectedHandler == null && value.OnReconnectingHandler == null && value.OnRecordingStartedHandler == null && value.OnRecordingStoppedHandler == null;
			}
		}


		/// <summary>
		/// Wrapper for the Java State enum. The four static properties read the Java constants with
		/// the same names.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/twilio/video/Room$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {

			[Register ("CONNECTED")]
			public static global::TwilioVideo.Room.State Connected {
				get {
					// Each read fetches the static field through JNI and wraps the returned local
					// reference, so every access costs a JNI call.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.Room.State> (_members.StaticFields.GetObjectValue ("CONNECTED.Lcom/twilio/video/Room$State;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CONNECTING")]
			public static global::TwilioVideo.Room.State Connecting {
				get {
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.Room.State> (_members.StaticFields.GetObjectValue ("CONNECTING.Lcom/twilio/video/Room$State;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("DISCONNECTED")]
			public static global::TwilioVideo.Room.State Disconnected {
				get {
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.Room.State> (_members.StaticFields.GetObjectValue ("DISCONNECTED.Lcom/twilio/video/Room$State;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RECONNECTING")]
			public static global::TwilioVideo.Room.State Reconnecting {
				get {
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.Room.State> (_members.StaticFields.GetObjectValue ("RECONNECTING.Lcom/twilio/video/Room$State;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI class handle of the enum type, taken from _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Both threshold members point at the enum class and State itself; the class is
			/// sealed, so no managed subclass can differ from them.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor: outside code gets State objects only from Java, through the
			/// properties, ValueOf, Values or Room.GetState.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The empty third Register argument means there is no handler method, because Java
			/// cannot override a static method.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/video/Room$State;", "")]
			public static unsafe global::TwilioVideo.Room.State ValueOf (string name)
			{
				// Creates a Java string from name. The finally block deletes this local reference
				// whether or not valueOf succeeds.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Static call to the enum's valueOf, which needs the exact constant name, such
					// as "CONNECTED" rather than "Connected". For an unknown name Java throws, and
					// the exception propagates after the finally block runs.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/video/Room$State;", __args);
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.Room.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/twilio/video/Room$State;", "")]
			public static unsafe global::TwilioVideo.Room.State[] Values ()
			{
				// Calls the static values method and converts the returned Java array into a
				// managed State[] in Java declaration order, taking over the array reference.
				return (global::TwilioVideo.Room.State[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/video/Room$State;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TwilioVideo.Room.State));
			}

			/// <summary>
			/// Member table for the enum class, used by the static fields, methods and handle
			/// properties above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/Room$State", typeof (State));
		}

		/// <summary>
		/// Maps the interface to the Java Room$Listener. The third argument names IListenerInvoker
		/// as the type used when a Java object implementing the listener must be seen as this
		/// interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/Room$Listener", "", "TwilioVideo.Room/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Each Register attribute gives the Java method name, its JNI signature, and the
			/// handler getter with its declaring type and assembly, which lets Java calls reach a
			/// managed implementation.
			/// </summary>
			[Register ("onConnectFailure", "(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V", "GetOnConnectFailure_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnConnectFailure (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1);

			[Register ("onConnected", "(Lcom/twilio/video/Room;)V", "GetOnConnected_Lcom_twilio_video_Room_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnConnected (global::TwilioVideo.Room p0);

			/// <summary>
			/// Receives a room and an exception, the same parameter shape as OnConnectFailure and
			/// OnReconnecting.
			/// </summary>
			[Register ("onDisconnected", "(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V", "GetOnDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDisconnected (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1);

			/// <summary>
			/// The only callback here whose parameters carry descriptive names instead of p0 and
			/// p1.
			/// </summary>
			[Register ("onDominantSpeakerChanged", "(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V", "GetOnDominantSpeakerChanged_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDominantSpeakerChanged (global::TwilioVideo.Room room, global::TwilioVideo.RemoteParticipant remoteParticipant);

			[Register ("onParticipantConnected", "(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V", "GetOnParticipantConnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnParticipantConnected (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1);

			[Register ("onParticipantDisconnected", "(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V", "GetOnParticipantDisconnected_Lcom_twilio_video_Room_Lcom_twilio_video_RemoteParticipant_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnParticipantDisconnected (global::TwilioVideo.Room p0, global::TwilioVideo.RemoteParticipant p1);

			/// <summary>
			/// Single-argument callback, like OnConnected, OnRecordingStarted and
			/// OnRecordingStopped.
			/// </summary>
			[Register ("onReconnected", "(Lcom/twilio/video/Room;)V", "GetOnReconnected_Lcom_twilio_video_Room_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnReconnected (global::TwilioVideo.Room p0);

			[Register ("onReconnecting", "(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V", "GetOnReconnecting_Lcom_twilio_video_Room_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnReconnecting (global::TwilioVideo.Room p0, global::TwilioVideo.TwilioException p1);

			[Register ("onRecordingStarted", "(Lcom/twilio/video/Room;)V", "GetOnRecordingStarted_Lcom_twilio_video_Room_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnRecordingStarted (global::TwilioVideo.Room p0);

			/// <summary>
			/// Last of the ten callbacks; IListenerImplementor.__IsEmpty checks one handler field
			/// for each of them.
			/// </summary>
			[Register ("onRecordingStopped", "(Lcom/twilio/video/Room;)V", "GetOnRecordingStopped_Lcom_twilio_video_Room_Handler:TwilioVideo.Room/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnRecordingStopped (global::TwilioVideo.Room p0);

		}
	}
}
