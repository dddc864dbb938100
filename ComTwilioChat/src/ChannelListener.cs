/*
 * Bridges the Java ChannelListener callback interface and .NET in both directions. When Java calls
 * a managed implementation of IChannelListener, the Get…Handler method named in each interface
 * method's Register attribute supplies a delegate around a static n_… method. That method wraps
 * the JNI handles as managed objects and calls the interface method. When managed code holds a
 * Java-side listener, IChannelListenerInvoker's instance methods look up and cache a JNI method ID
 * on the object's class, then call the Java method with the arguments packed as JValues. Those
 * calls rely on the class reference taken in the constructor and released in Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']"
	[Register ("com/twilio/chat/ChannelListener", "", "Com.Twilio.Chat.IChannelListenerInvoker")]
	public interface IChannelListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onMemberAdded' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Member']]"
		[Register ("onMemberAdded", "(Lcom/twilio/chat/Member;)V", "GetOnMemberAdded_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnMemberAdded (Com.Twilio.Chat.Member p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onMemberDeleted' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Member']]"
		[Register ("onMemberDeleted", "(Lcom/twilio/chat/Member;)V", "GetOnMemberDeleted_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnMemberDeleted (Com.Twilio.Chat.Member p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onMemberUpdated' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Member'] and parameter[2][@type='com.twilio.chat.Member.UpdateReason']]"
		[Register ("onMemberUpdated", "(Lcom/twilio/chat/Member;Lcom/twilio/chat/Member$UpdateReason;)V", "GetOnMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnMemberUpdated (Com.Twilio.Chat.Member p0, Com.Twilio.Chat.Member.UpdateReason p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onMessageAdded' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Message']]"
		[Register ("onMessageAdded", "(Lcom/twilio/chat/Message;)V", "GetOnMessageAdded_Lcom_twilio_chat_Message_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnMessageAdded (Com.Twilio.Chat.Message p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onMessageDeleted' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Message']]"
		[Register ("onMessageDeleted", "(Lcom/twilio/chat/Message;)V", "GetOnMessageDeleted_Lcom_twilio_chat_Message_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnMessageDeleted (Com.Twilio.Chat.Message p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onMessageUpdated' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Message'] and parameter[2][@type='com.twilio.chat.Message.UpdateReason']]"
		[Register ("onMessageUpdated", "(Lcom/twilio/chat/Message;Lcom/twilio/chat/Message$UpdateReason;)V", "GetOnMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnMessageUpdated (Com.Twilio.Chat.Message p0, Com.Twilio.Chat.Message.UpdateReason p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onSynchronizationChanged' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel']]"
		[Register ("onSynchronizationChanged", "(Lcom/twilio/chat/Channel;)V", "GetOnSynchronizationChanged_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnSynchronizationChanged (Com.Twilio.Chat.Channel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onTypingEnded' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Channel'] and parameter[2][@type='com.twilio.chat.Member']]"
		[Register ("onTypingEnded", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V", "GetOnTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnTypingEnded (Com.Twilio.Chat.Channel p0, Com.Twilio.Chat.Member p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChannelListener']/method[@name='onTypingStarted' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Channel'] and parameter[2][@type='com.twilio.chat.Member']]"
		[Register ("onTypingStarted", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V", "GetOnTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnTypingStarted (Com.Twilio.Chat.Channel p0, Com.Twilio.Chat.Member p1);

	}

	/// <summary>
	/// Managed wrapper for a Java object that already implements ChannelListener, so managed code
	/// can call it through IChannelListener. DoNotGenerateAcw=true means no Java callable wrapper
	/// class is produced for this type, because the Java type it wraps already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/ChannelListener", DoNotGenerateAcw=true)]
	internal class IChannelListenerInvoker : global::Java.Lang.Object, IChannelListener {
		/// <summary>
		/// Shared by every instance: it resolves the Java type by its JNI name and ties it to this
		/// managed type. The interface class handle and ThresholdType are both read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChannelListener", typeof (IChannelListenerInvoker));

		/// <summary>
		/// Handle of the ChannelListener interface class itself, used only by Validate for the
		/// instance-of check. It differs from class_ref, which holds the concrete class of one
		/// wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports to the base class the wrapped object's own runtime class, as captured in the
		/// constructor, rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor,
		/// used by every GetMethodID lookup below, and deleted and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a raw handle, typed as IChannelListener. transfer decides
		/// whether the wrapper takes over the JNI reference or leaves it with the caller. Declared
		/// new because it hides the base class's GetObject.
		/// </summary>
		public static new IChannelListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChannelListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement ChannelListener is rejected before any wrapper state exists. For example, a
		/// handle to an unrelated class X throws InvalidCastException naming both X and
		/// com.twilio.chat.ChannelListener.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.chat.ChannelListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before handing on to the base Dispose. Zeroing
		/// class_ref afterwards means a second Dispose skips the delete instead of freeing the same
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChannelListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only during the current
			// native frame. It is promoted to a global reference so class_ref can keep it, and the
			// local one is deleted at once so it does not linger in the local reference table.
			// Handle is already set here because Validate and the base constructor ran first.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for onMemberAdded, created on first request. Holding it in a static
		/// field keeps it reachable and makes later requests return the same instance.
		/// </summary>
		static Delegate? cb_onMemberAdded_Lcom_twilio_chat_Member_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the connector string in the Register attribute on
		/// IChannelListener.OnMemberAdded. When a managed class implements the interface, the
		/// runtime calls this method to get the callback it binds to the Java method.
		/// </summary>
		static Delegate GetOnMemberAdded_Lcom_twilio_chat_Member_Handler ()
		{
			if (cb_onMemberAdded_Lcom_twilio_chat_Member_ == null)
				cb_onMemberAdded_Lcom_twilio_chat_Member_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMemberAdded_Lcom_twilio_chat_Member_);
			return cb_onMemberAdded_Lcom_twilio_chat_Member_;
		}

		/// <summary>
		/// Entry point when Java calls onMemberAdded on a managed listener: jnienv is the calling
		/// thread's JNI environment, native__this is the Java object, and native_p0 is the Member
		/// argument.
		/// </summary>
		static void n_OnMemberAdded_Lcom_twilio_chat_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves both references owned by the Java caller, so the wrappers never
			// delete them. The ! only silences the nullable warning for the listener being called.
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped the same way; its result is typed nullable and is passed on
			// without a check.
			global::Com.Twilio.Chat.Member? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Member> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so whichever managed class implements
			// IChannelListener receives the call.
			__this.OnMemberAdded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID. IntPtr.Zero means it has not been looked up
		/// yet, so the first call pays for GetMethodID and later calls reuse the result.
		/// </summary>
		IntPtr id_onMemberAdded_Lcom_twilio_chat_Member_;
		public unsafe void OnMemberAdded (global::Com.Twilio.Chat.Member? p0)
		{
			// The ID is looked up on class_ref, the object's concrete class. The signature
			// (Lcom/twilio/chat/Member;)V reads as one Member argument and a void return.
			if (id_onMemberAdded_Lcom_twilio_chat_Member_ == IntPtr.Zero)
				id_onMemberAdded_Lcom_twilio_chat_Member_ = JNIEnv.GetMethodID (class_ref, "onMemberAdded", "(Lcom/twilio/chat/Member;)V");
			// One JValue slot per Java parameter, allocated on the stack and valid only for the
			// length of this call.
			JValue* __args = stackalloc JValue [1];
			// The JValue carries p0's JNI reference rather than the managed object.
			__args [0] = new JValue (p0);
			// Invokes the Java implementation on the wrapped object. The Java method returns void,
			// so nothing is converted back.
			JNIEnv.CallVoidMethod  (Handle, id_onMemberAdded_Lcom_twilio_chat_Member_, __args);
		}

		/// <summary>
		/// Same lazy, static caching as for onMemberAdded, here for onMemberDeleted.
		/// </summary>
		static Delegate? cb_onMemberDeleted_Lcom_twilio_chat_Member_;
#pragma warning disable 0169
		static Delegate GetOnMemberDeleted_Lcom_twilio_chat_Member_Handler ()
		{
			if (cb_onMemberDeleted_Lcom_twilio_chat_Member_ == null)
				cb_onMemberDeleted_Lcom_twilio_chat_Member_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMemberDeleted_Lcom_twilio_chat_Member_);
			return cb_onMemberDeleted_Lcom_twilio_chat_Member_;
		}

		/// <summary>
		/// Java-to-.NET entry for onMemberDeleted. It wraps both handles without taking ownership
		/// and forwards the Member.
		/// </summary>
		static void n_OnMemberDeleted_Lcom_twilio_chat_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Member? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Member> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberDeleted (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onMemberDeleted, looked up once per instance on first use.
		/// </summary>
		IntPtr id_onMemberDeleted_Lcom_twilio_chat_Member_;
		public unsafe void OnMemberDeleted (global::Com.Twilio.Chat.Member? p0)
		{
			if (id_onMemberDeleted_Lcom_twilio_chat_Member_ == IntPtr.Zero)
				id_onMemberDeleted_Lcom_twilio_chat_Member_ = JNIEnv.GetMethodID (class_ref, "onMemberDeleted", "(Lcom/twilio/chat/Member;)V");
			// Single-argument call: one stack slot holding the Member's reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onMemberDeleted_Lcom_twilio_chat_Member_, __args);
		}

		/// <summary>
		/// Delegate for the two-argument onMemberUpdated callback, cached like the others.
		/// </summary>
		static Delegate? cb_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_;
#pragma warning disable 0169
		static Delegate GetOnMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_Handler ()
		{
			// The cast uses a different delegate type than the one-argument handlers because
			// n_OnMemberUpdated takes four IntPtr parameters instead of three.
			if (cb_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_ == null)
				cb_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_);
			return cb_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_;
		}

		/// <summary>
		/// Receives the Member and its UpdateReason as two separate JNI references and wraps each
		/// one before forwarding.
		/// </summary>
		static void n_OnMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Member? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Member> (native_p0, JniHandleOwnership.DoNotTransfer);
			// UpdateReason is nested inside Member, which is why its JNI name further down is
			// written Member$UpdateReason.
			global::Com.Twilio.Chat.Member.UpdateReason? p1 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Member.UpdateReason> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberUpdated (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for onMemberUpdated, zero until the first call.
		/// </summary>
		IntPtr id_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_;
		public unsafe void OnMemberUpdated (global::Com.Twilio.Chat.Member? p0, global::Com.Twilio.Chat.Member.UpdateReason? p1)
		{
			// The signature reads as a Member, then Member's nested UpdateReason class, with a
			// void return. It must match the Java declaration exactly for the lookup to find the
			// method.
			if (id_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_ == IntPtr.Zero)
				id_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onMemberUpdated", "(Lcom/twilio/chat/Member;Lcom/twilio/chat/Member$UpdateReason;)V");
			// Two slots, filled in the same order as the parameters in the signature. Swapping
			// them would pass the reason where the Member is expected.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_, __args);
		}

		/// <summary>
		/// The message callbacks repeat the member pattern, with Message in place of Member.
		/// </summary>
		static Delegate? cb_onMessageAdded_Lcom_twilio_chat_Message_;
#pragma warning disable 0169
		static Delegate GetOnMessageAdded_Lcom_twilio_chat_Message_Handler ()
		{
			if (cb_onMessageAdded_Lcom_twilio_chat_Message_ == null)
				cb_onMessageAdded_Lcom_twilio_chat_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMessageAdded_Lcom_twilio_chat_Message_);
			return cb_onMessageAdded_Lcom_twilio_chat_Message_;
		}

		/// <summary>
		/// Java-to-.NET entry for onMessageAdded; it forwards the wrapped Message to the managed
		/// listener.
		/// </summary>
		static void n_OnMessageAdded_Lcom_twilio_chat_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Message? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageAdded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMessageAdded_Lcom_twilio_chat_Message_;
		public unsafe void OnMessageAdded (global::Com.Twilio.Chat.Message? p0)
		{
			// Signature (Lcom/twilio/chat/Message;)V: one Message argument and a void return.
			if (id_onMessageAdded_Lcom_twilio_chat_Message_ == IntPtr.Zero)
				id_onMessageAdded_Lcom_twilio_chat_Message_ = JNIEnv.GetMethodID (class_ref, "onMessageAdded", "(Lcom/twilio/chat/Message;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onMessageAdded_Lcom_twilio_chat_Message_, __args);
		}

		/// <summary>
		/// Cached delegate for onMessageDeleted; it is built once and then reused.
		/// </summary>
		static Delegate? cb_onMessageDeleted_Lcom_twilio_chat_Message_;
#pragma warning disable 0169
		static Delegate GetOnMessageDeleted_Lcom_twilio_chat_Message_Handler ()
		{
			if (cb_onMessageDeleted_Lcom_twilio_chat_Message_ == null)
				cb_onMessageDeleted_Lcom_twilio_chat_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMessageDeleted_Lcom_twilio_chat_Message_);
			return cb_onMessageDeleted_Lcom_twilio_chat_Message_;
		}

		/// <summary>
		/// Java-to-.NET entry for onMessageDeleted, wrapping its handles without taking ownership.
		/// </summary>
		static void n_OnMessageDeleted_Lcom_twilio_chat_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Message? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageDeleted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMessageDeleted_Lcom_twilio_chat_Message_;
		public unsafe void OnMessageDeleted (global::Com.Twilio.Chat.Message? p0)
		{
			// Looked up lazily on class_ref, like every other ID in this class.
			if (id_onMessageDeleted_Lcom_twilio_chat_Message_ == IntPtr.Zero)
				id_onMessageDeleted_Lcom_twilio_chat_Message_ = JNIEnv.GetMethodID (class_ref, "onMessageDeleted", "(Lcom/twilio/chat/Message;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onMessageDeleted_Lcom_twilio_chat_Message_, __args);
		}

		/// <summary>
		/// Cached delegate for the two-argument onMessageUpdated callback.
		/// </summary>
		static Delegate? cb_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_;
#pragma warning disable 0169
		static Delegate GetOnMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_Handler ()
		{
			if (cb_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_ == null)
				cb_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_);
			return cb_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_;
		}

		/// <summary>
		/// Wraps the Message and its UpdateReason separately before forwarding both.
		/// </summary>
		static void n_OnMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Message? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Twilio.Chat.Message.UpdateReason? p1 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Message.UpdateReason> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageUpdated (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_;
		public unsafe void OnMessageUpdated (global::Com.Twilio.Chat.Message? p0, global::Com.Twilio.Chat.Message.UpdateReason? p1)
		{
			// Message$UpdateReason names the UpdateReason class nested in Message, in the same way
			// as for Member above.
			if (id_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_ == IntPtr.Zero)
				id_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onMessageUpdated", "(Lcom/twilio/chat/Message;Lcom/twilio/chat/Message$UpdateReason;)V");
			// The Message goes in slot 0 and the reason in slot 1, matching the signature order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_, __args);
		}

		/// <summary>
		/// Cached delegate for onSynchronizationChanged, whose single argument is a Channel rather
		/// than a Member or Message.
		/// </summary>
		static Delegate? cb_onSynchronizationChanged_Lcom_twilio_chat_Channel_;
#pragma warning disable 0169
		static Delegate GetOnSynchronizationChanged_Lcom_twilio_chat_Channel_Handler ()
		{
			if (cb_onSynchronizationChanged_Lcom_twilio_chat_Channel_ == null)
				cb_onSynchronizationChanged_Lcom_twilio_chat_Channel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSynchronizationChanged_Lcom_twilio_chat_Channel_);
			return cb_onSynchronizationChanged_Lcom_twilio_chat_Channel_;
		}

		/// <summary>
		/// Java-to-.NET entry that wraps the Channel and forwards it.
		/// </summary>
		static void n_OnSynchronizationChanged_Lcom_twilio_chat_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSynchronizationChanged (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSynchronizationChanged_Lcom_twilio_chat_Channel_;
		public unsafe void OnSynchronizationChanged (global::Com.Twilio.Chat.Channel? p0)
		{
			// Signature (Lcom/twilio/chat/Channel;)V: one Channel argument and a void return.
			if (id_onSynchronizationChanged_Lcom_twilio_chat_Channel_ == IntPtr.Zero)
				id_onSynchronizationChanged_Lcom_twilio_chat_Channel_ = JNIEnv.GetMethodID (class_ref, "onSynchronizationChanged", "(Lcom/twilio/chat/Channel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onSynchronizationChanged_Lcom_twilio_chat_Channel_, __args);
		}

		/// <summary>
		/// Cached delegate for onTypingEnded, a two-argument callback taking a Channel and a
		/// Member.
		/// </summary>
		static Delegate? cb_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_;
#pragma warning disable 0169
		static Delegate GetOnTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_Handler ()
		{
			if (cb_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ == null)
				cb_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_);
			return cb_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_;
		}

		/// <summary>
		/// The Channel arrives first and the Member second; each is wrapped without taking
		/// ownership.
		/// </summary>
		static void n_OnTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Twilio.Chat.Member? p1 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Member> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingEnded (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_;
		public unsafe void OnTypingEnded (global::Com.Twilio.Chat.Channel? p0, global::Com.Twilio.Chat.Member? p1)
		{
			// The order Channel then Member in the signature fixes the order of the JValue slots
			// below.
			if (id_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ == IntPtr.Zero)
				id_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ = JNIEnv.GetMethodID (class_ref, "onTypingEnded", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V");
			// Two slots: the Channel in slot 0 and the Member in slot 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_, __args);
		}

		/// <summary>
		/// Cached delegate for onTypingStarted, which has the same shape as onTypingEnded.
		/// </summary>
		static Delegate? cb_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_;
#pragma warning disable 0169
		static Delegate GetOnTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_Handler ()
		{
			if (cb_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ == null)
				cb_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_);
			return cb_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_;
		}

		/// <summary>
		/// Java-to-.NET entry for onTypingStarted; it forwards the Channel and the Member in the
		/// order received.
		/// </summary>
		static void n_OnTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Twilio.Chat.IChannelListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Chat.Channel? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Twilio.Chat.Member? p1 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Member> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingStarted (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_;
		public unsafe void OnTypingStarted (global::Com.Twilio.Chat.Channel? p0, global::Com.Twilio.Chat.Member? p1)
		{
			// Same Channel-then-Member signature as onTypingEnded, but under a different Java
			// method name.
			if (id_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ == IntPtr.Zero)
				id_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_ = JNIEnv.GetMethodID (class_ref, "onTypingStarted", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Invokes onTypingStarted on the wrapped Java listener.
			JNIEnv.CallVoidMethod  (Handle, id_onTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_, __args);
		}

	}
}
