/*
 * Wraps a Java object that implements the ChatClientListener interface so managed code can hold
 * and call it as an IChatClientListener, and supplies the native callbacks that carry Java calls
 * on that interface into managed implementations. Outbound calls go through the public instance
 * methods: each looks up its JNI method ID once against class_ref, turns its arguments into JNI
 * values, and invokes the Java method on Handle. Inbound calls arrive at the static n_ methods,
 * whose delegates the matching Get...Handler methods build lazily and cache in static fields; each
 * n_ method finds the managed peer for the Java receiver and forwards converted arguments. The
 * constructor fills class_ref before any call, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Binds this type to the Java interface name. DoNotGenerateAcw=true means no Java-side class
	/// is produced for it: it only wraps Java instances that already exist and are handed in
	/// through the constructor.
	/// </summary>
	[Android.Runtime.Register ("com/twilio/chat/ChatClientListener", DoNotGenerateAcw=true)]
	internal class IChatClientListenerInvoker : global::Java.Lang.Object, global::Com.Twilio.Chat.IChatClientListener {
		/// <summary>
		/// Global reference to the Java runtime class of the wrapped object, which is the concrete
		/// implementing class, not the interface. Every instance method looks up its method ID
		/// against it. It is IntPtr.Zero before the constructor sets it and again after Dispose.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Handle of the interface class itself, read from the shared _members table. Validate uses
		/// it for the instance check. It is static because it is the same for every wrapper, unlike
		/// class_ref, which can differ per wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Hands the base class the member table built for ChatClientListener, so base-class
		/// lookups use this binding's Java name and managed type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// The Java.Lang.Object base reads ThresholdClass and ThresholdType to know which Java
		/// class and managed type this peer stands for; here the class is the wrapped object's
		/// concrete class in class_ref, while the type comes from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Returns the managed IChatClientListener for a JNI handle, with transfer saying whether
		/// the handle's reference is taken over. Declared new so it hides the base static GetObject
		/// and gives callers an interface-typed result without a cast.
		/// </summary>
		public static new IChatClientListener GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.IChatClientListener> (handle, transfer);
		}
		/// <summary>
		/// Returns the handle unchanged when its object implements the Java interface, which lets
		/// the constructor call it inline inside its base-constructor argument. Otherwise it throws
		/// InvalidCastException naming the object's actual Java class and the expected interface
		/// name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.chat.ChatClientListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before handing off to the base Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing class_ref after the delete makes a second Dispose skip the delete instead of
			// freeing the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle whose object does not
		/// implement the interface throws before the base constructor receives it and applies
		/// transfer.
		/// </summary>
		public IChatClientListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid until the current native
			// frame returns. Promoting it to a global reference lets class_ref outlive this call;
			// the local reference is deleted at once so it does not hold a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached inbound delegate; null until the first handler request, after which the same
		/// delegate is returned every time. Each listener method below repeats this field, handler,
		/// n_ method, ID field and outbound method group.
		/// </summary>
		static Delegate cb_onAddedToChannelNotification_Ljava_lang_String_;
		/// <summary>
		/// The cast picks the delegate type whose parameters match
		/// n_OnAddedToChannelNotification_Ljava_lang_String_: environment pointer, receiver and one
		/// reference argument, with a void result. JNINativeWrapper.CreateDelegate then wraps that
		/// static method so it can be registered as a native callback.
		/// </summary>
		static Delegate GetOnAddedToChannelNotification_Ljava_lang_String_Handler ()
		{
			if (cb_onAddedToChannelNotification_Ljava_lang_String_ == null)
				cb_onAddedToChannelNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddedToChannelNotification_Ljava_lang_String_);
			return cb_onAddedToChannelNotification_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls. native__this is the Java receiver, mapped to its managed
		/// IChatClientListener peer. DoNotTransfer leaves all incoming JNI references owned by the
		/// caller, so nothing here deletes them.
		/// </summary>
		static void n_OnAddedToChannelNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string before forwarding, so the managed
			// implementation does not depend on the JNI reference staying alive.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAddedToChannelNotification (p0);
		}
		/// <summary>
		/// Per-instance cache of the method ID. IntPtr.Zero means it has not been looked up yet.
		/// Because the lookup uses class_ref, the ID belongs to this object's concrete class.
		/// </summary>
		IntPtr id_onAddedToChannelNotification_Ljava_lang_String_;
		/// <summary>
		/// Calls the Java method with p0 converted to a new Java string. The descriptor
		/// (Ljava/lang/String;)V means one String parameter and a void result, and it must match
		/// the Java declaration exactly for GetMethodID to find the method.
		/// </summary>
		public unsafe void OnAddedToChannelNotification (string p0)
		{
			if (id_onAddedToChannelNotification_Ljava_lang_String_ == IntPtr.Zero)
				id_onAddedToChannelNotification_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAddedToChannelNotification", "(Ljava/lang/String;)V");
			// NewString creates a local reference owned by this method, unlike the object
			// arguments elsewhere, which reuse an existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Arguments sit in a stack-allocated JValue array, which is why the method is unsafe.
			// The array is released automatically when the method returns, so no heap allocation
			// is made per call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAddedToChannelNotification_Ljava_lang_String_, __args);
			// Deleting the local string reference after the call keeps repeated calls from one
			// native frame from filling the local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same lazy delegate cache as above; the delegate type again has one reference argument
		/// after the receiver, here the Channel.
		/// </summary>
		static Delegate cb_onChannelAdded_Lcom_twilio_chat_Channel_;
		static Delegate GetOnChannelAdded_Lcom_twilio_chat_Channel_Handler ()
		{
			if (cb_onChannelAdded_Lcom_twilio_chat_Channel_ == null)
				cb_onChannelAdded_Lcom_twilio_chat_Channel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelAdded_Lcom_twilio_chat_Channel_);
			return cb_onChannelAdded_Lcom_twilio_chat_Channel_;
		}

		/// <summary>
		/// Maps the Channel argument to its managed wrapper with DoNotTransfer, so the wrapper does
		/// not take ownership of the caller's reference.
		/// </summary>
		static void n_OnChannelAdded_Lcom_twilio_chat_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelAdded (p0);
		}
		IntPtr id_onChannelAdded_Lcom_twilio_chat_Channel_;
		/// <summary>
		/// Object arguments are passed by their existing handle, and a null p0 becomes IntPtr.Zero,
		/// which Java receives as null. No new reference is created, so unlike the string methods
		/// there is nothing to delete afterwards.
		/// </summary>
		public unsafe void OnChannelAdded (global::Com.Twilio.Chat.Channel p0)
		{
			if (id_onChannelAdded_Lcom_twilio_chat_Channel_ == IntPtr.Zero)
				id_onChannelAdded_Lcom_twilio_chat_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelAdded", "(Lcom/twilio/chat/Channel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onChannelAdded_Lcom_twilio_chat_Channel_, __args);
		}

		static Delegate cb_onChannelDeleted_Lcom_twilio_chat_Channel_;
		static Delegate GetOnChannelDeleted_Lcom_twilio_chat_Channel_Handler ()
		{
			if (cb_onChannelDeleted_Lcom_twilio_chat_Channel_ == null)
				cb_onChannelDeleted_Lcom_twilio_chat_Channel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelDeleted_Lcom_twilio_chat_Channel_);
			return cb_onChannelDeleted_Lcom_twilio_chat_Channel_;
		}

		/// <summary>
		/// Same conversion as OnChannelAdded; only the managed method called on the peer differs.
		/// </summary>
		static void n_OnChannelDeleted_Lcom_twilio_chat_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelDeleted (p0);
		}
		IntPtr id_onChannelDeleted_Lcom_twilio_chat_Channel_;
		/// <summary>
		/// Identical marshaling to OnChannelAdded; only the Java method name in the lookup differs,
		/// and the descriptor still takes one Channel and returns void.
		/// </summary>
		public unsafe void OnChannelDeleted (global::Com.Twilio.Chat.Channel p0)
		{
			if (id_onChannelDeleted_Lcom_twilio_chat_Channel_ == IntPtr.Zero)
				id_onChannelDeleted_Lcom_twilio_chat_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelDeleted", "(Lcom/twilio/chat/Channel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onChannelDeleted_Lcom_twilio_chat_Channel_, __args);
		}

		static Delegate cb_onChannelInvited_Lcom_twilio_chat_Channel_;
		static Delegate GetOnChannelInvited_Lcom_twilio_chat_Channel_Handler ()
		{
			if (cb_onChannelInvited_Lcom_twilio_chat_Channel_ == null)
				cb_onChannelInvited_Lcom_twilio_chat_Channel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelInvited_Lcom_twilio_chat_Channel_);
			return cb_onChannelInvited_Lcom_twilio_chat_Channel_;
		}

		/// <summary>
		/// Receives the Channel for an invitation callback and forwards it unchanged to the managed
		/// peer.
		/// </summary>
		static void n_OnChannelInvited_Lcom_twilio_chat_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelInvited (p0);
		}
		IntPtr id_onChannelInvited_Lcom_twilio_chat_Channel_;
		/// <summary>
		/// Passes the Channel handle, or IntPtr.Zero for null, to the Java onChannelInvited method.
		/// </summary>
		public unsafe void OnChannelInvited (global::Com.Twilio.Chat.Channel p0)
		{
			if (id_onChannelInvited_Lcom_twilio_chat_Channel_ == IntPtr.Zero)
				id_onChannelInvited_Lcom_twilio_chat_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelInvited", "(Lcom/twilio/chat/Channel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onChannelInvited_Lcom_twilio_chat_Channel_, __args);
		}

		static Delegate cb_onChannelJoined_Lcom_twilio_chat_Channel_;
		static Delegate GetOnChannelJoined_Lcom_twilio_chat_Channel_Handler ()
		{
			if (cb_onChannelJoined_Lcom_twilio_chat_Channel_ == null)
				cb_onChannelJoined_Lcom_twilio_chat_Channel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelJoined_Lcom_twilio_chat_Channel_);
			return cb_onChannelJoined_Lcom_twilio_chat_Channel_;
		}

		static void n_OnChannelJoined_Lcom_twilio_chat_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelJoined (p0);
		}
		IntPtr id_onChannelJoined_Lcom_twilio_chat_Channel_;
		/// <summary>
		/// Same one-Channel pattern; the cached ID is separate per method, so each Java method is
		/// looked up once per wrapper.
		/// </summary>
		public unsafe void OnChannelJoined (global::Com.Twilio.Chat.Channel p0)
		{
			if (id_onChannelJoined_Lcom_twilio_chat_Channel_ == IntPtr.Zero)
				id_onChannelJoined_Lcom_twilio_chat_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelJoined", "(Lcom/twilio/chat/Channel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onChannelJoined_Lcom_twilio_chat_Channel_, __args);
		}

		static Delegate cb_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_;
		static Delegate GetOnChannelSynchronizationChange_Lcom_twilio_chat_Channel_Handler ()
		{
			if (cb_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_ == null)
				cb_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelSynchronizationChange_Lcom_twilio_chat_Channel_);
			return cb_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_;
		}

		static void n_OnChannelSynchronizationChange_Lcom_twilio_chat_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelSynchronizationChange (p0);
		}
		IntPtr id_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_;
		/// <summary>
		/// One Channel argument again; the descriptor is the only place the Java method name
		/// onChannelSynchronizationChange appears, so a mismatch there fails at lookup, not at
		/// compile time.
		/// </summary>
		public unsafe void OnChannelSynchronizationChange (global::Com.Twilio.Chat.Channel p0)
		{
			if (id_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_ == IntPtr.Zero)
				id_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelSynchronizationChange", "(Lcom/twilio/chat/Channel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onChannelSynchronizationChange_Lcom_twilio_chat_Channel_, __args);
		}

		/// <summary>
		/// Two-argument callbacks use the delegate type with two reference parameters after the
		/// receiver; the cast must fit n_OnChannelUpdated's parameter list, which now has native_p0
		/// and native_p1.
		/// </summary>
		static Delegate cb_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_;
		static Delegate GetOnChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_Handler ()
		{
			if (cb_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_ == null)
				cb_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_);
			return cb_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_;
		}

		/// <summary>
		/// Both arguments are mapped to managed wrappers with DoNotTransfer: p0 to Channel and p1
		/// to the nested Channel.UpdateReason type, then forwarded in the same order.
		/// </summary>
		static void n_OnChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel.UpdateReason p1 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelUpdated (p0, p1);
		}
		IntPtr id_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_;
		/// <summary>
		/// The descriptor names the nested reason class as Channel$UpdateReason, the JVM spelling
		/// of a nested class, while managed code sees Channel.UpdateReason. Both handles go into a
		/// two-slot array in parameter order, each becoming IntPtr.Zero when null.
		/// </summary>
		public unsafe void OnChannelUpdated (global::Com.Twilio.Chat.Channel p0, global::Com.Twilio.Chat.Channel.UpdateReason p1)
		{
			if (id_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_ == IntPtr.Zero)
				id_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onChannelUpdated", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Channel$UpdateReason;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_, __args);
		}

		static Delegate cb_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_;
		static Delegate GetOnClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_Handler ()
		{
			if (cb_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_ == null)
				cb_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_);
			return cb_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_;
		}

		/// <summary>
		/// The synchronization status arrives as a Java object and is wrapped as
		/// ChatClient.SynchronizationStatus before forwarding.
		/// </summary>
		static void n_OnClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.ChatClient.SynchronizationStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnClientSynchronization (p0);
		}
		IntPtr id_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_;
		/// <summary>
		/// The status is passed as an object handle like any other Java object; the descriptor uses
		/// the nested name ChatClient$SynchronizationStatus.
		/// </summary>
		public unsafe void OnClientSynchronization (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus p0)
		{
			if (id_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_ == IntPtr.Zero)
				id_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_ = JNIEnv.GetMethodID (class_ref, "onClientSynchronization", "(Lcom/twilio/chat/ChatClient$SynchronizationStatus;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_, __args);
		}

		static Delegate cb_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_;
		static Delegate GetOnConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_Handler ()
		{
			if (cb_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_ == null)
				cb_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_);
			return cb_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_;
		}

		static void n_OnConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed type here is ChatClient.ClientConnectionState, while the Java type in
			// the matching descriptor is ChatClient$ConnectionState; the wrapper lookup works from
			// the JNI handle, so the names need not match.
			global::Com.Twilio.Chat.ChatClient.ClientConnectionState p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnectionStateChange (p0);
		}
		IntPtr id_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_;
		/// <summary>
		/// GetMethodID only sees the Java descriptor, so it must keep the Java name
		/// ChatClient$ConnectionState even though the parameter's managed type is
		/// ClientConnectionState.
		/// </summary>
		public unsafe void OnConnectionStateChange (global::Com.Twilio.Chat.ChatClient.ClientConnectionState p0)
		{
			if (id_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_ == IntPtr.Zero)
				id_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_ = JNIEnv.GetMethodID (class_ref, "onConnectionStateChange", "(Lcom/twilio/chat/ChatClient$ConnectionState;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_, __args);
		}

		static Delegate cb_onError_Lcom_twilio_chat_ErrorInfo_;
		static Delegate GetOnError_Lcom_twilio_chat_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_chat_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_chat_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_chat_ErrorInfo_);
			return cb_onError_Lcom_twilio_chat_ErrorInfo_;
		}

		/// <summary>
		/// Wraps the incoming ErrorInfo object and forwards it to the managed OnError.
		/// </summary>
		static void n_OnError_Lcom_twilio_chat_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.ErrorInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ErrorInfo> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0);
		}
		IntPtr id_onError_Lcom_twilio_chat_ErrorInfo_;
		/// <summary>
		/// Passes the ErrorInfo handle, or IntPtr.Zero for null, to Java onError.
		/// </summary>
		public unsafe void OnError (global::Com.Twilio.Chat.ErrorInfo p0)
		{
			if (id_onError_Lcom_twilio_chat_ErrorInfo_ == IntPtr.Zero)
				id_onError_Lcom_twilio_chat_ErrorInfo_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/twilio/chat/ErrorInfo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_twilio_chat_ErrorInfo_, __args);
		}

		static Delegate cb_onInvitedToChannelNotification_Ljava_lang_String_;
		static Delegate GetOnInvitedToChannelNotification_Ljava_lang_String_Handler ()
		{
			if (cb_onInvitedToChannelNotification_Ljava_lang_String_ == null)
				cb_onInvitedToChannelNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInvitedToChannelNotification_Ljava_lang_String_);
			return cb_onInvitedToChannelNotification_Ljava_lang_String_;
		}

		static void n_OnInvitedToChannelNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInvitedToChannelNotification (p0);
		}
		IntPtr id_onInvitedToChannelNotification_Ljava_lang_String_;
		/// <summary>
		/// Same string handling as OnAddedToChannelNotification: a fresh local Java string is
		/// created, passed, then deleted.
		/// </summary>
		public unsafe void OnInvitedToChannelNotification (string p0)
		{
			if (id_onInvitedToChannelNotification_Ljava_lang_String_ == IntPtr.Zero)
				id_onInvitedToChannelNotification_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onInvitedToChannelNotification", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onInvitedToChannelNotification_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// This delegate type carries a trailing long parameter for the Java long argument, marked
		/// J in the descriptor, after the two string references.
		/// </summary>
		static Delegate cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
		static Delegate GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler ()
		{
			if (cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J == null)
				cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_OnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J);
			return cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
		}

		/// <summary>
		/// Both string references are copied into managed strings; p2 arrives as a plain 64-bit
		/// value and needs no conversion or reference handling.
		/// </summary>
		static void n_OnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNewMessageNotification (p0, p1, p2);
		}
		IntPtr id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
		/// <summary>
		/// Slots in __args must follow the descriptor (Ljava/lang/String;Ljava/lang/String;J)V:
		/// slot 0 holds p0, slot 1 holds p1, slot 2 holds the long p2 by value. Both strings are
		/// local references created here and deleted after the call; the long needs no cleanup.
		/// </summary>
		public unsafe void OnNewMessageNotification (string p0, string p1, long p2)
		{
			if (id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J == IntPtr.Zero)
				id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "onNewMessageNotification", "(Ljava/lang/String;Ljava/lang/String;J)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Separate cache from OnError even though both take an ErrorInfo, because each Java method
		/// needs its own native callback.
		/// </summary>
		static Delegate cb_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_;
		static Delegate GetOnNotificationFailed_Lcom_twilio_chat_ErrorInfo_Handler ()
		{
			if (cb_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_ == null)
				cb_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNotificationFailed_Lcom_twilio_chat_ErrorInfo_);
			return cb_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_;
		}

		static void n_OnNotificationFailed_Lcom_twilio_chat_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.ErrorInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ErrorInfo> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnNotificationFailed (p0);
		}
		IntPtr id_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_;
		/// <summary>
		/// Same ErrorInfo marshaling as OnError, aimed at the Java onNotificationFailed method.
		/// </summary>
		public unsafe void OnNotificationFailed (global::Com.Twilio.Chat.ErrorInfo p0)
		{
			if (id_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_ == IntPtr.Zero)
				id_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationFailed", "(Lcom/twilio/chat/ErrorInfo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onNotificationFailed_Lcom_twilio_chat_ErrorInfo_, __args);
		}

		/// <summary>
		/// Callbacks with no arguments use the delegate type with only the environment and receiver
		/// pointers.
		/// </summary>
		static Delegate cb_onNotificationSubscribed;
		static Delegate GetOnNotificationSubscribedHandler ()
		{
			if (cb_onNotificationSubscribed == null)
				cb_onNotificationSubscribed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnNotificationSubscribed);
			return cb_onNotificationSubscribed;
		}

		/// <summary>
		/// Only the receiver needs mapping before the call is forwarded.
		/// </summary>
		static void n_OnNotificationSubscribed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnNotificationSubscribed ();
		}
		IntPtr id_onNotificationSubscribed;
		/// <summary>
		/// With no arguments there is no JValue array, so this method is not unsafe and calls the
		/// CallVoidMethod overload without an argument pointer; the descriptor is ()V.
		/// </summary>
		public void OnNotificationSubscribed ()
		{
			if (id_onNotificationSubscribed == IntPtr.Zero)
				id_onNotificationSubscribed = JNIEnv.GetMethodID (class_ref, "onNotificationSubscribed", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onNotificationSubscribed);
		}

		static Delegate cb_onRemovedFromChannelNotification_Ljava_lang_String_;
		static Delegate GetOnRemovedFromChannelNotification_Ljava_lang_String_Handler ()
		{
			if (cb_onRemovedFromChannelNotification_Ljava_lang_String_ == null)
				cb_onRemovedFromChannelNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemovedFromChannelNotification_Ljava_lang_String_);
			return cb_onRemovedFromChannelNotification_Ljava_lang_String_;
		}

		static void n_OnRemovedFromChannelNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRemovedFromChannelNotification (p0);
		}
		IntPtr id_onRemovedFromChannelNotification_Ljava_lang_String_;
		/// <summary>
		/// Creates a local Java string for p0, calls onRemovedFromChannelNotification, and deletes
		/// that local reference afterwards, as the other string methods do.
		/// </summary>
		public unsafe void OnRemovedFromChannelNotification (string p0)
		{
			if (id_onRemovedFromChannelNotification_Ljava_lang_String_ == IntPtr.Zero)
				id_onRemovedFromChannelNotification_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onRemovedFromChannelNotification", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRemovedFromChannelNotification_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onTokenAboutToExpire;
		static Delegate GetOnTokenAboutToExpireHandler ()
		{
			if (cb_onTokenAboutToExpire == null)
				cb_onTokenAboutToExpire = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenAboutToExpire);
			return cb_onTokenAboutToExpire;
		}

		/// <summary>
		/// Argument-free callback; maps the receiver and forwards.
		/// </summary>
		static void n_OnTokenAboutToExpire (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnTokenAboutToExpire ();
		}
		IntPtr id_onTokenAboutToExpire;
		/// <summary>
		/// Calls the Java method with no arguments using the cached ID, looked up on first use.
		/// </summary>
		public void OnTokenAboutToExpire ()
		{
			if (id_onTokenAboutToExpire == IntPtr.Zero)
				id_onTokenAboutToExpire = JNIEnv.GetMethodID (class_ref, "onTokenAboutToExpire", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTokenAboutToExpire);
		}

		static Delegate cb_onTokenExpired;
		static Delegate GetOnTokenExpiredHandler ()
		{
			if (cb_onTokenExpired == null)
				cb_onTokenExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenExpired);
			return cb_onTokenExpired;
		}

		static void n_OnTokenExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnTokenExpired ();
		}
		IntPtr id_onTokenExpired;
		/// <summary>
		/// Same argument-free pattern as OnTokenAboutToExpire, with its own cached ID for
		/// onTokenExpired.
		/// </summary>
		public void OnTokenExpired ()
		{
			if (id_onTokenExpired == IntPtr.Zero)
				id_onTokenExpired = JNIEnv.GetMethodID (class_ref, "onTokenExpired", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTokenExpired);
		}

		static Delegate cb_onUserSubscribed_Lcom_twilio_chat_User_;
		static Delegate GetOnUserSubscribed_Lcom_twilio_chat_User_Handler ()
		{
			if (cb_onUserSubscribed_Lcom_twilio_chat_User_ == null)
				cb_onUserSubscribed_Lcom_twilio_chat_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUserSubscribed_Lcom_twilio_chat_User_);
			return cb_onUserSubscribed_Lcom_twilio_chat_User_;
		}

		/// <summary>
		/// Wraps the User argument with DoNotTransfer before forwarding, leaving the caller's
		/// reference untouched.
		/// </summary>
		static void n_OnUserSubscribed_Lcom_twilio_chat_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.User p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.User> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnUserSubscribed (p0);
		}
		IntPtr id_onUserSubscribed_Lcom_twilio_chat_User_;
		/// <summary>
		/// Passes the User handle, or IntPtr.Zero for null, to Java onUserSubscribed.
		/// </summary>
		public unsafe void OnUserSubscribed (global::Com.Twilio.Chat.User p0)
		{
			if (id_onUserSubscribed_Lcom_twilio_chat_User_ == IntPtr.Zero)
				id_onUserSubscribed_Lcom_twilio_chat_User_ = JNIEnv.GetMethodID (class_ref, "onUserSubscribed", "(Lcom/twilio/chat/User;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onUserSubscribed_Lcom_twilio_chat_User_, __args);
		}

		static Delegate cb_onUserUnsubscribed_Lcom_twilio_chat_User_;
		static Delegate GetOnUserUnsubscribed_Lcom_twilio_chat_User_Handler ()
		{
			if (cb_onUserUnsubscribed_Lcom_twilio_chat_User_ == null)
				cb_onUserUnsubscribed_Lcom_twilio_chat_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUserUnsubscribed_Lcom_twilio_chat_User_);
			return cb_onUserUnsubscribed_Lcom_twilio_chat_User_;
		}

		static void n_OnUserUnsubscribed_Lcom_twilio_chat_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.User p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.User> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnUserUnsubscribed (p0);
		}
		IntPtr id_onUserUnsubscribed_Lcom_twilio_chat_User_;
		/// <summary>
		/// Same User marshaling as OnUserSubscribed, looked up under the Java name
		/// onUserUnsubscribed.
		/// </summary>
		public unsafe void OnUserUnsubscribed (global::Com.Twilio.Chat.User p0)
		{
			if (id_onUserUnsubscribed_Lcom_twilio_chat_User_ == IntPtr.Zero)
				id_onUserUnsubscribed_Lcom_twilio_chat_User_ = JNIEnv.GetMethodID (class_ref, "onUserUnsubscribed", "(Lcom/twilio/chat/User;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onUserUnsubscribed_Lcom_twilio_chat_User_, __args);
		}

		static Delegate cb_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_;
		static Delegate GetOnUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_Handler ()
		{
			if (cb_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_ == null)
				cb_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_);
			return cb_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_;
		}

		/// <summary>
		/// Maps both the User and its nested User.UpdateReason with DoNotTransfer and forwards them
		/// in order.
		/// </summary>
		static void n_OnUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Twilio.Chat.IChatClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChatClientListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.User p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.User> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.User.UpdateReason p1 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.User.UpdateReason> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnUserUpdated (p0, p1);
		}
		IntPtr id_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_;
		/// <summary>
		/// As with OnChannelUpdated, the reason's Java name is the nested User$UpdateReason, and
		/// the two handles fill the array in parameter order.
		/// </summary>
		public unsafe void OnUserUpdated (global::Com.Twilio.Chat.User p0, global::Com.Twilio.Chat.User.UpdateReason p1)
		{
			if (id_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_ == IntPtr.Zero)
				id_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onUserUpdated", "(Lcom/twilio/chat/User;Lcom/twilio/chat/User$UpdateReason;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_, __args);
		}

		/// <summary>
		/// Binding table pairing the Java interface name with this managed type; java_class_ref,
		/// JniPeerMembers and ThresholdType all read from it. As a static readonly initializer it
		/// is set during type initialization, before any of those members can be used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClientListener", typeof (IChatClientListenerInvoker));
	}
}
