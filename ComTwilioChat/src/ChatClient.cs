/*
 * Exposes a Java chat client class and its nested Java types to C# by forwarding each member to
 * Java through JNI. Each wrapper class keeps a static JniPeerMembers table and looks up Java
 * members by a "name.signature" id. A call packs its arguments into a stack array, invokes Java,
 * then turns the returned local reference into a managed wrapper or string and takes ownership of
 * it so the reference is released. Settings flow from ClientProperties.Builder through
 * CreateProperties into the static ChatClient.Create, which returns nothing and so reaches the
 * caller only through its CallbackListener. The C# events on ChatClient share one listener
 * implementor, held weakly and installed through SetListener. Members whose Register attribute
 * names a handler can also be called from Java into managed overrides.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']"
	[global::Android.Runtime.Register ("com/twilio/chat/ChatClient", DoNotGenerateAcw=true)]
	public sealed partial class ChatClient : global::Java.Lang.Object, global::System.IDisposable
	{
		/// <summary>
		/// Ties this wrapper to the Java class by its JNI name. Every member below finds its Java
		/// method or field through this table by an id string. The ids are plain strings, so a
		/// wrong name or signature is not caught at build time; it fails only when that member is
		/// first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient", typeof (ChatClient));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member table. The 'new' modifier
		/// hides the base class's class_ref, so code in this class reaches the chat client's Java
		/// class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table, so inherited members resolve
		/// against the chat client's Java class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds. The runtime compares them with an instance's
		/// actual type when it decides how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given JNI reference or leaves it with the caller. The constructor is
		/// internal, so code outside this assembly never builds a ChatClient directly.
		/// </summary>
		internal ChatClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every read calls the Java getter again; nothing is cached on the managed side. GetObject
		/// with TransferLocalRef takes over the local reference that Java returned and maps it to a
		/// managed Channels wrapper.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Channels Channels {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='getChannels' and count(parameter)=0]"
			[Register ("getChannels", "()Lcom/twilio/chat/Channels;", "")]
			get {
				// The id joins the Java method name to its JNI signature, here no parameters and a
				// Channels return type. Both parts must match the Java method exactly, or the
				// lookup fails the first time the property is read.
				const string __id = "getChannels.()Lcom/twilio/chat/Channels;";
				try {
					// The null argument pointer matches the empty parameter list in the signature.
					// The call goes through InstanceMethods because the getter needs this client
					// as its receiver.
					JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the Java enum constant wrapped as the nested ClientConnectionState class. Its
		/// int form is available through ClientConnectionState.Value. Its named constants, such as
		/// Connected or FatalError, are static members of that class.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState ConnectionState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='getConnectionState' and count(parameter)=0]"
			[Register ("getConnectionState", "()Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			get {
				// The signature names the nested Java type with a '$' separator,
				// ChatClient$ConnectionState. That is the JNI form of a nested class name and must
				// stay in that form.
				const string __id = "getConnectionState.()Lcom/twilio/chat/ChatClient$ConnectionState;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// A Java boolean comes back as a primitive. Unlike the object getters, there is no JNI
		/// reference here to take over or release.
		/// </summary>
		public unsafe bool IsReachabilityEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='isReachabilityEnabled' and count(parameter)=0]"
			[Register ("isReachabilityEnabled", "()Z", "")]
			get {
				const string __id = "isReachabilityEnabled.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// JNIEnv.GetString copies the Java string into a managed string. With TransferLocalRef it
		/// also deletes the local reference once the copy is made.
		/// </summary>
		public unsafe string MyIdentity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='getMyIdentity' and count(parameter)=0]"
			[Register ("getMyIdentity", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMyIdentity.()Ljava/lang/String;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Gives back the settings object as the Java side holds it, wrapped as ClientProperties.
		/// That wrapper's getters read through to Java on every access.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Lcom/twilio/chat/ChatClient$Properties;", "")]
			get {
				const string __id = "getProperties.()Lcom/twilio/chat/ChatClient$Properties;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static, so the call goes through StaticMethods and needs no client instance. It can be
		/// read before Create has been called at all.
		/// </summary>
		public static unsafe string SdkVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='getSdkVersion' and count(parameter)=0]"
			[Register ("getSdkVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSdkVersion.()Ljava/lang/String;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as Channels: a fresh Java call on every read, and the returned local
		/// reference is taken over by the Users wrapper.
		/// </summary>
		public unsafe global::Com.Twilio.Chat.Users Users {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='getUsers' and count(parameter)=0]"
			[Register ("getUsers", "()Lcom/twilio/chat/Users;", "")]
			get {
				const string __id = "getUsers.()Lcom/twilio/chat/Users;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Users> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='create' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.twilio.chat.ChatClient.Properties'] and parameter[4][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.ChatClient&gt;']]"
		[Register ("create", "(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/chat/ChatClient$Properties;Lcom/twilio/chat/CallbackListener;)V", "")]
		public static unsafe void Create (global::Android.Content.Context context, string token, global::Com.Twilio.Chat.ChatClient.ClientProperties properties, global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.ChatClient> listener)
		{
			// Create is static and returns nothing. It hands the context, token, properties and
			// listener to Java in that order, so a client can reach the caller only through the
			// listener. A null context, properties or listener is passed on as a Java null rather
			// than rejected here.
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/chat/ChatClient$Properties;Lcom/twilio/chat/CallbackListener;)V";
			// The token is copied into a new Java string before the try block, so the finally
			// block always has a reference to delete. This local reference belongs to this method
			// and is no longer needed once Java returns.
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				// stackalloc keeps the four JNI argument slots on the stack, with no heap
				// allocation, for the length of the call. Slot order must follow the signature:
				// Context, String, Properties, CallbackListener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each reference argument is cast to Java.Lang.Object only so its Handle can be
				// read. A null argument becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_token);
				__args [2] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [3] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Runs even when the Java call throws, so the token's local reference is always
				// deleted. JNI local references are a limited resource within a native frame.
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "")]
		public unsafe void Dispose ()
		{
			// Because the class lists IDisposable again, this method, and not the base
			// Java.Lang.Object.Dispose, is what a using block or an IDisposable cast calls. Its
			// body only invokes the Java dispose method of this client.
			const string __id = "dispose.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='handleNotification' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.NotificationPayload']]"
		[Register ("handleNotification", "(Lcom/twilio/chat/NotificationPayload;)V", "")]
		public unsafe void HandleNotification (global::Com.Twilio.Chat.NotificationPayload notification)
		{
			// The payload is passed by its handle with no check on the managed side. A null
			// payload reaches Java as null.
			const string __id = "handleNotification.(Lcom/twilio/chat/NotificationPayload;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((notification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='registerFCMToken' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.ChatClient.FCMToken'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("registerFCMToken", "(Lcom/twilio/chat/ChatClient$FCMToken;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void RegisterFCMToken (global::Com.Twilio.Chat.ChatClient.FCMToken token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Token first, listener second, matching the JNI signature. The method returns
			// nothing, so any outcome reaches the caller only through the StatusListener.
			const string __id = "registerFCMToken.(Lcom/twilio/chat/ChatClient$FCMToken;Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='registerGCMToken' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.ChatClient.GCMToken'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("registerGCMToken", "(Lcom/twilio/chat/ChatClient$GCMToken;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void RegisterGCMToken (global::Com.Twilio.Chat.ChatClient.GCMToken token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Same shape as RegisterFCMToken but typed on GCMToken. The two token classes are
			// separate Java classes, and each has its own register and unregister pair on this
			// client.
			const string __id = "registerGCMToken.(Lcom/twilio/chat/ChatClient$GCMToken;Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='removeListener' and count(parameter)=0]"
		[Register ("removeListener", "()V", "")]
		public unsafe void RemoveListener ()
		{
			// Calls the Java removeListener and nothing else. It leaves
			// weak_implementor_SetListener untouched, so the C# events keep their implementor and
			// their handlers stay attached on the managed side.
			const string __id = "removeListener.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ChatClientListener']]"
		[Register ("setListener", "(Lcom/twilio/chat/ChatClientListener;)V", "")]
		public unsafe void SetListener (global::Com.Twilio.Chat.IChatClientListener listener)
		{
			// The C# events below call this same setter to install their shared implementor. A
			// listener passed in directly and the events' implementor therefore both go through
			// this one Java method.
			const string __id = "setListener.(Lcom/twilio/chat/ChatClientListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLogLevel", "(I)V", "")]
		public static unsafe void SetLogLevel (int level)
		{
			// Static, so it is not tied to any client instance. The int goes to Java unchanged,
			// with no range check here. The nested LogLevel class holds named int constants, for
			// example LogLevel.Debug, which is 3.
			const string __id = "setLogLevel.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (level);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "")]
		public unsafe void Shutdown ()
		{
			// Forwards to the Java shutdown method. Nothing on the managed side changes, and
			// unlike Dispose it has no IDisposable meaning.
			const string __id = "shutdown.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='unregisterFCMToken' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.ChatClient.FCMToken'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("unregisterFCMToken", "(Lcom/twilio/chat/ChatClient$FCMToken;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void UnregisterFCMToken (global::Com.Twilio.Chat.ChatClient.FCMToken token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Mirrors RegisterFCMToken: the same argument order, and the outcome comes only
			// through the listener.
			const string __id = "unregisterFCMToken.(Lcom/twilio/chat/ChatClient$FCMToken;Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='unregisterGCMToken' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.ChatClient.GCMToken'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("unregisterGCMToken", "(Lcom/twilio/chat/ChatClient$GCMToken;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void UnregisterGCMToken (global::Com.Twilio.Chat.ChatClient.GCMToken token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Mirrors RegisterGCMToken and takes a GCMToken and a StatusListener.
			const string __id = "unregisterGCMToken.(Lcom/twilio/chat/ChatClient$GCMToken;Lcom/twilio/chat/StatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient']/method[@name='updateToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("updateToken", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void UpdateToken (string token, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Takes the token as a plain string, unlike the push token methods that take wrapper
			// objects. A temporary Java string is made for the call, and its local reference is
			// deleted in finally.
			const string __id = "updateToken.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deleted whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		/// <summary>
		/// Shared by every event below. It holds the single IChatClientListenerImplementor that
		/// relays Java listener callbacks to the C# handlers. The reference is weak, so this field
		/// alone does not keep the implementor alive. If the implementor has been collected, the
		/// next subscription builds a new one and installs it through SetListener.
		/// </summary>
		WeakReference weak_implementor_SetListener;

		/// <summary>
		/// Adding a handler creates and installs the shared implementor on first use, then appends
		/// the handler to the implementor's matching delegate. Removing a handler detaches it, and
		/// clears the Java listener with SetListener(null) once the implementor holds no handlers
		/// at all.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.AddedToChannelNotificationEventArgs> AddedToChannelNotification {
			add {
					// EventHelper creates the implementor with
					// __CreateIChatClientListenerImplementor and passes it to SetListener before
					// the handler lambda runs. Only the last lambda, which picks the delegate
					// field, differs from one event to the next.
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnAddedToChannelNotificationHandler += value);
			}
			// The handler is detached first. __IsEmpty then decides whether any handler is left
			// for any event. SetListener(null) runs only when none is left, so removing one
			// event's handler leaves the other events working.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnAddedToChannelNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Same mechanism as AddedToChannelNotification, wired to OnChannelAddedHandler. Because
		/// every event shares one implementor, a subscription here also keeps that implementor
		/// installed for the other events.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelAddedEventArgs> ChannelAdded {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnChannelAddedHandler += value);
			}
			// Detaching the last ChannelAdded handler does not clear the Java listener while any
			// other event on this client still has a handler.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnChannelAddedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnChannelDeletedHandler on the shared implementor. Subscribing installs
		/// the implementor only if the weak reference holds no live one.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelDeletedEventArgs> ChannelDeleted {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnChannelDeletedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnChannelDeletedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnChannelInvitedHandler. The add and remove paths follow the shared
		/// pattern above.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelInvitedEventArgs> ChannelInvited {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnChannelInvitedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnChannelInvitedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnChannelJoinedHandler on the same implementor that all other events use.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelJoinedEventArgs> ChannelJoined {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnChannelJoinedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnChannelJoinedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnChannelSynchronizationChangeHandler;
		/// ChannelSynchronizationChangeEventArgs carries the callback's data to handlers.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelSynchronizationChangeEventArgs> ChannelSynchronizationChange {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnChannelSynchronizationChangeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnChannelSynchronizationChangeHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnChannelUpdatedHandler. It is subscribed and unsubscribed like every
		/// other event here.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ChannelUpdatedEventArgs> ChannelUpdated {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnChannelUpdatedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnChannelUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnClientSynchronizationHandler. The nested SynchronizationStatus enum
		/// below wraps the Java status type that this class defines.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ClientSynchronizationEventArgs> ClientSynchronization {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnClientSynchronizationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnClientSynchronizationHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnConnectionStateChangeHandler. The ConnectionState property can also be
		/// read at any time without subscribing.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ConnectionStateChangeEventArgs> ConnectionStateChange {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnConnectionStateChangeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnConnectionStateChangeHandler -= value);
			}
		}

		/// <summary>
		/// This event is named Error, as are ClientConnectionState.Error and LogLevel.Error. They
		/// are separate members of different types and are unrelated in this code.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.ErrorEventArgs> Error {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnErrorHandler += value);
			}
			// As with every event, removal ends with SetListener(null) only when __IsEmpty finds
			// no handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnErrorHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnInvitedToChannelNotificationHandler on the shared implementor.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.InvitedToChannelNotificationEventArgs> InvitedToChannelNotification {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnInvitedToChannelNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnInvitedToChannelNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnNewMessageNotificationHandler. The notification events here and
		/// HandleNotification are separate members; this class does not link them.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.NewMessageNotificationEventArgs> NewMessageNotification {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnNewMessageNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnNewMessageNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnNotificationFailedHandler, with NotificationFailedEventArgs as the
		/// handler's argument type.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.NotificationFailedEventArgs> NotificationFailed {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnNotificationFailedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnNotificationFailedHandler -= value);
			}
		}

		/// <summary>
		/// A plain EventHandler with no custom argument type, so handlers receive EventArgs and no
		/// callback data.
		/// </summary>
		public event EventHandler NotificationSubscribed {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnNotificationSubscribedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnNotificationSubscribedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnRemovedFromChannelNotificationHandler on the shared implementor.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.RemovedFromChannelNotificationEventArgs> RemovedFromChannelNotification {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnRemovedFromChannelNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnRemovedFromChannelNotificationHandler -= value);
			}
		}

		/// <summary>
		/// Carries no payload. UpdateToken is the method on this class that takes a new token
		/// string.
		/// </summary>
		public event EventHandler TokenAboutToExpire {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnTokenAboutToExpireHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnTokenAboutToExpireHandler -= value);
			}
		}

		/// <summary>
		/// Like TokenAboutToExpire, a plain EventHandler relayed through OnTokenExpiredHandler.
		/// </summary>
		public event EventHandler TokenExpired {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnTokenExpiredHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnTokenExpiredHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnUserSubscribedHandler; UserSubscribedEventArgs carries the data to
		/// handlers.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.UserSubscribedEventArgs> UserSubscribed {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnUserSubscribedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnUserSubscribedHandler -= value);
			}
		}

		/// <summary>
		/// Relays through OnUserUnsubscribedHandler on the shared implementor.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.UserUnsubscribedEventArgs> UserUnsubscribed {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnUserUnsubscribedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnUserUnsubscribedHandler -= value);
			}
		}

		/// <summary>
		/// The last of the events; relays through OnUserUpdatedHandler with the same add and remove
		/// behaviour as the rest.
		/// </summary>
		public event EventHandler<global::Com.Twilio.Chat.UserUpdatedEventArgs> UserUpdated {
			add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIChatClientListenerImplementor,
						SetListener,
						(__h) => __h.OnUserUpdatedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChatClientListener, global::Com.Twilio.Chat.IChatClientListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Twilio.Chat.IChatClientListenerImplementor.__IsEmpty,
						__v => SetListener(null),
						(__h) => __h.OnUserUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to every event's AddEventHandler call. It gives the new implementor a
		/// reference to this client. EventHelper calls it only when no live implementor is held.
		/// </summary>
		global::Com.Twilio.Chat.IChatClientListenerImplementor __CreateIChatClientListenerImplementor ()
		{
			return new global::Com.Twilio.Chat.IChatClientListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$ConnectionState", DoNotGenerateAcw=true)]
		public sealed partial class ClientConnectionState : global::Java.Lang.Enum
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/field[@name='CONNECTED']"
			[Register ("CONNECTED")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Connected {
				// Each constant getter reads the Java static enum field on every access through
				// StaticFields and wraps the local reference that comes back. No constant is
				// cached in managed code.
				get {
					// The field id is the field name followed by its type descriptor. The lookup
					// needs both, because JNI field ids are keyed by name and type.
					const string __id = "CONNECTED.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/field[@name='CONNECTING']"
			[Register ("CONNECTING")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Connecting {
				// Same field read as Connected, for the CONNECTING constant.
				get {
					const string __id = "CONNECTING.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/field[@name='DENIED']"
			[Register ("DENIED")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Denied {
				// Reads the DENIED constant from Java on each access.
				get {
					const string __id = "DENIED.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/field[@name='DISCONNECTED']"
			[Register ("DISCONNECTED")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Disconnected {
				// Reads the DISCONNECTED constant from Java on each access.
				get {
					const string __id = "DISCONNECTED.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/field[@name='ERROR']"
			[Register ("ERROR")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState Error {
				// Reads the ERROR constant. This ERROR belongs to the connection-state enum, not
				// to LogLevel.
				get {
					const string __id = "ERROR.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/field[@name='FATAL_ERROR']"
			[Register ("FATAL_ERROR")]
			public static global::Com.Twilio.Chat.ChatClient.ClientConnectionState FatalError {
				// The C# name FatalError maps to the Java field FATAL_ERROR, and the id string
				// must keep the Java spelling.
				get {
					const string __id = "FATAL_ERROR.Lcom/twilio/chat/ChatClient$ConnectionState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// The member table is declared after the constant getters, but declaration order does
			/// not matter. This static field is initialised before any static member first reads
			/// it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$ConnectionState", typeof (ClientConnectionState));

			/// <summary>
			/// JNI handle of the Java enum class, hiding the base's class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the Java.Lang.Enum base at this enum's member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold values for the enum class and its managed type; the class is sealed, so no
			/// managed subclass can differ from them.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			/// <summary>
			/// Wraps an existing Java enum constant; instances come only from the Java side.
			/// </summary>
			internal ClientConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Returns the int that the Java constant reports through getValue. The wrapper keeps
			/// no copy, so each read is a JNI call.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState FromInt (int value)
			{
				// Passes the int by value in one JNI slot. What Java returns for an int that
				// matches no constant is decided in Java, not here.
				const string __id = "fromInt.(I)Lcom/twilio/chat/ChatClient$ConnectionState;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState ValueOf (string name)
			{
				// Calls the enum's valueOf with a constant name such as "CONNECTED". A name that
				// is not a constant raises a Java exception, as standard Java enums do. The name's
				// local reference is freed in finally.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$ConnectionState;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientConnectionState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.ConnectionState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/ChatClient$ConnectionState;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.ClientConnectionState[] Values ()
			{
				// JNIEnv.GetArray copies the Java array into a new managed array of wrappers.
				// Changing that array does not affect the Java side.
				const string __id = "values.()[Lcom/twilio/chat/ChatClient$ConnectionState;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Twilio.Chat.ChatClient.ClientConnectionState[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.ChatClient.ClientConnectionState));
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.FCMToken']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$FCMToken", DoNotGenerateAcw=true)]
		public partial class FCMToken : global::Com.Twilio.Chat.ChatClient.PushToken
		{
			/// <summary>
			/// Push token wrapper passed to RegisterFCMToken and UnregisterFCMToken. Unlike
			/// ChatClient it is neither sealed nor limited to an internal constructor, so C# code
			/// can create it with a string or subclass it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$FCMToken", typeof (FCMToken));

			/// <summary>
			/// JNI handle of the Java FCMToken class, hiding PushToken's class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Overrides PushToken's table so calls on this type resolve against the FCMToken Java
			/// class.
			/// </summary>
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
			/// Protected wrapping constructor for an existing Java object, usable by subclasses and
			/// by the runtime.
			/// </summary>
			protected FCMToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached delegate for calls from Java into a managed Token override.
			/// GetGetTokenHandler creates it lazily the first time the runtime asks, then reuses
			/// it.
			/// </summary>
			static Delegate cb_getToken;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on Token, which is how the runtime finds this method
			/// when it registers the native getToken callback.
			/// </summary>
			static Delegate GetGetTokenHandler ()
			{
				if (cb_getToken == null)
					cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
				return cb_getToken;
			}

			/// <summary>
			/// Runs when Java calls getToken on an object backed by a C# subclass. It looks up the
			/// managed peer with DoNotTransfer, because Java still owns the this reference, then
			/// returns a new Java string built from Token as the callback's result.
			/// </summary>
			static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.FCMToken __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.FCMToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Token);
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.FCMToken']/constructor[@name='FCMToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe FCMToken (string token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means the Java object already exists and this constructor is
				// running as part of activation from Java. Creating a second Java object has to be
				// skipped in that case.
				if (Handle != IntPtr.Zero)
					return;

				// The token string becomes a Java local reference before the try, so the finally
				// block can always delete it.
				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_token);
					// StartCreateInstance takes the runtime type, so a C# subclass gets its own
					// Java class instantiated rather than plain FCMToken.
					var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
					// SetHandle has to run before FinishCreateInstance. The Java constructor may
					// then call overridden members such as getToken and still find this managed
					// peer.
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the token string whether or not construction succeeded.
					JNIEnv.DeleteLocalRef (native_token);
				}
			}

			/// <summary>
			/// Overrides PushToken.Token and reads the string through a virtual Java call. Because
			/// the Register attribute names GetGetTokenHandler, a C# subclass that overrides Token
			/// can also be reached from Java.
			/// </summary>
			public override unsafe string Token {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.FCMToken']/method[@name='getToken' and count(parameter)=0]"
				[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
				get {
					const string __id = "getToken.()Ljava/lang/String;";
					try {
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.GCMToken']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$GCMToken", DoNotGenerateAcw=true)]
		public partial class GCMToken : global::Com.Twilio.Chat.ChatClient.PushToken
		{
			/// <summary>
			/// Member table for the Java GCMToken class. It parallels FCMToken, and the only
			/// difference is the Java class it binds.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$GCMToken", typeof (GCMToken));

			/// <summary>
			/// JNI handle of the GCMToken Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Sends inherited calls to the GCMToken Java class instead of PushToken.
			/// </summary>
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
			/// Wraps an existing Java GCMToken; protected so that subclasses and the runtime can
			/// use it.
			/// </summary>
			protected GCMToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Lazily created callback delegate for getToken, kept separate from FCMToken's and
			/// PushToken's fields of the same name.
			/// </summary>
			static Delegate cb_getToken;
#pragma warning disable 0169
			static Delegate GetGetTokenHandler ()
			{
				if (cb_getToken == null)
					cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
				return cb_getToken;
			}

			/// <summary>
			/// Java-to-managed entry for getToken. It resolves the managed GCMToken without taking
			/// the caller's reference and returns Token as a new Java string.
			/// </summary>
			static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.GCMToken __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.GCMToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Token);
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.GCMToken']/constructor[@name='GCMToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe GCMToken (string token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns at once when the Java side already created the object and the managed
				// peer is being attached to it.
				if (Handle != IntPtr.Zero)
					return;

				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_token);
					// The runtime type picks which Java class is instantiated, so subclasses keep
					// their own Java counterpart.
					var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
					// The handle is stored before FinishCreateInstance runs the Java constructor,
					// so callbacks made during construction can find this object.
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// The temporary Java string is released in every case.
					JNIEnv.DeleteLocalRef (native_token);
				}
			}

			/// <summary>
			/// Virtual read of the token string from Java. GetString copies it and releases the
			/// local reference.
			/// </summary>
			public override unsafe string Token {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.GCMToken']/method[@name='getToken' and count(parameter)=0]"
				[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
				get {
					const string __id = "getToken.()Ljava/lang/String;";
					try {
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$LogLevel", DoNotGenerateAcw=true)]
		public sealed partial class LogLevel : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='ASSERT']"
			[Register ("ASSERT")]
			public const int Assert = (int) 7;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='DEBUG']"
			[Register ("DEBUG")]
			public const int Debug = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='ERROR']"
			[Register ("ERROR")]
			public const int Error = (int) 6;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='INFO']"
			[Register ("INFO")]
			public const int Info = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='SILENT']"
			[Register ("SILENT")]
			public const int Silent = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='VERBOSE']"
			[Register ("VERBOSE")]
			public const int Verbose = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/field[@name='WARN']"
			[Register ("WARN")]
			public const int Warn = (int) 5;
			/// <summary>
			/// LogLevel only holds int constants: Verbose 2, Debug 3, Info 4, Warn 5, Error 6,
			/// Assert 7, Silent 8. They are const, so using one compiles to the literal and makes
			/// no JNI call. This table is needed only if a LogLevel instance is created.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$LogLevel", typeof (LogLevel));

			/// <summary>
			/// JNI handle of the Java LogLevel class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for LogLevel, used only by its constructor.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold values for LogLevel; the class is sealed, so they always match an
			/// instance's type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			/// <summary>
			/// Wraps an existing Java LogLevel object.
			/// </summary>
			internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.LogLevel']/constructor[@name='ChatClient.LogLevel' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe LogLevel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already attached, as with the other
				// constructors in this file.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// No arguments, so the "()V" constructor signature is passed with a null
					// argument array.
					var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$Properties", DoNotGenerateAcw=true)]
		public partial class ClientProperties : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties']/field[@name='DEFAULT_COMMAND_TIMEOUT']"
			[Register ("DEFAULT_COMMAND_TIMEOUT")]
			public const int DefaultCommandTimeout = (int) 90000;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties']/field[@name='MIN_COMMAND_TIMEOUT']"
			[Register ("MIN_COMMAND_TIMEOUT")]
			public const int MinCommandTimeout = (int) 10000;
			/// <summary>
			/// Settings object passed to Create. DefaultCommandTimeout (90000) and
			/// MinCommandTimeout (10000) are compile-time copies of the Java fields, so reading
			/// them makes no JNI call.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$Properties", typeof (ClientProperties));

			/// <summary>
			/// JNI handle of the Java Properties class; the '$' in the name marks it as nested in
			/// ChatClient.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for Properties, also used by the virtual getters below.
			/// </summary>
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
			/// Protected wrapping constructor for an existing Java Properties object.
			/// </summary>
			protected ClientProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties']/constructor[@name='ChatClient.Properties' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[Register (".ctor", "(Ljava/lang/String;ZILjava/util/Map;)V", "")]
			protected unsafe ClientProperties (string region, bool defer, int commandTimeout, global::System.Collections.Generic.IDictionary<string, string> props) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The four-argument constructor is protected, so code outside a subclass gets a
				// ClientProperties from Builder.CreateProperties. Arguments go to Java in the
				// order region, defer, commandTimeout, props.
				if (Handle != IntPtr.Zero)
					return;

				// Region becomes a Java local reference before the try block so that the finally
				// block can delete it.
				IntPtr native_region = JNIEnv.NewString (region);
				// JavaDictionary.ToLocalJniHandle turns the managed dictionary into a Java Map
				// local reference. Both it and the region string are released in the finally block
				// after Java returns.
				IntPtr native_props = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (props);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_region);
					// The bool and the int travel as JNI primitives and need no cleanup.
					__args [1] = new JniArgumentValue (defer);
					__args [2] = new JniArgumentValue (commandTimeout);
					__args [3] = new JniArgumentValue (native_props);
					// The runtime type chooses the Java class, so a C# subclass of
					// ClientProperties gets its own Java counterpart.
					var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZILjava/util/Map;)V", ((object) this).GetType (), __args);
					// Stored before FinishCreateInstance so callbacks from the Java constructor,
					// such as getCommandTimeout, reach this instance.
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZILjava/util/Map;)V", this, __args);
				} finally {
					// Both local references are deleted in finally, in the same order they were
					// created, whether construction succeeded or threw.
					JNIEnv.DeleteLocalRef (native_region);
					JNIEnv.DeleteLocalRef (native_props);
				}
			}

			/// <summary>
			/// Delegate for the getCommandTimeout callback, built on first request and then reused.
			/// </summary>
			static Delegate cb_getCommandTimeout;
#pragma warning disable 0169
			static Delegate GetGetCommandTimeoutHandler ()
			{
				if (cb_getCommandTimeout == null)
					cb_getCommandTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCommandTimeout);
				return cb_getCommandTimeout;
			}

			/// <summary>
			/// Entry point when Java calls getCommandTimeout on an object backed by a C# subclass.
			/// It returns the managed CommandTimeout as a primitive int, so no reference is made.
			/// </summary>
			static int n_GetCommandTimeout (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.CommandTimeout;
			}
#pragma warning restore 0169

			/// <summary>
			/// The int is passed through unchanged. Nothing on this side compares it with
			/// MinCommandTimeout.
			/// </summary>
			public virtual unsafe int CommandTimeout {
				[Register ("getCommandTimeout", "()I", "GetGetCommandTimeoutHandler")]
				get {
					const string __id = "getCommandTimeout.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for the getDeferCA callback, created lazily.
			/// </summary>
			static Delegate cb_getDeferCA;
#pragma warning disable 0169
			static Delegate GetGetDeferCAHandler ()
			{
				if (cb_getDeferCA == null)
					cb_getDeferCA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDeferCA);
				return cb_getDeferCA;
			}

			/// <summary>
			/// Java-to-managed entry for getDeferCA; it returns the managed DeferCA value as a JNI
			/// boolean.
			/// </summary>
			static bool n_GetDeferCA (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.DeferCA;
			}
#pragma warning restore 0169

			/// <summary>
			/// Boolean read from Java by getDeferCA on every access; virtual, so a subclass can
			/// override it for both managed and Java callers.
			/// </summary>
			public virtual unsafe bool DeferCA {
				[Register ("getDeferCA", "()Z", "GetGetDeferCAHandler")]
				get {
					const string __id = "getDeferCA.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for the getRegion callback, created lazily.
			/// </summary>
			static Delegate cb_getRegion;
#pragma warning disable 0169
			static Delegate GetGetRegionHandler ()
			{
				if (cb_getRegion == null)
					cb_getRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegion);
				return cb_getRegion;
			}

			/// <summary>
			/// Returns the managed Region as a new Java string for the Java caller.
			/// </summary>
			static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Region);
			}
#pragma warning restore 0169

			/// <summary>
			/// Region string read from Java; GetString copies it and frees the returned local
			/// reference.
			/// </summary>
			public virtual unsafe string Region {
				[Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler")]
				get {
					const string __id = "getRegion.()Ljava/lang/String;";
					try {
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for the _sysPropGet callback. The field name spells out the Java parameter
			/// type to keep it apart from possible overloads.
			/// </summary>
			static Delegate cb__sysPropGet_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate Get_sysPropGet_Ljava_lang_String_Handler ()
			{
				if (cb__sysPropGet_Ljava_lang_String_ == null)
					cb__sysPropGet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n__sysPropGet_Ljava_lang_String_);
				return cb__sysPropGet_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads the key with DoNotTransfer because the reference belongs to the Java caller.
			/// It then returns the managed result as a new Java string.
			/// </summary>
			static IntPtr n__sysPropGet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_k)
			{
				global::Com.Twilio.Chat.ChatClient.ClientProperties __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string k = JNIEnv.GetString (native_k, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this._sysPropGet (k));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties']/method[@name='_sysPropGet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("_sysPropGet", "(Ljava/lang/String;)Ljava/lang/String;", "Get_sysPropGet_Ljava_lang_String_Handler")]
			public virtual unsafe string _sysPropGet (string k)
			{
				// Sends the key k to Java and returns its string result. The key's local reference
				// is deleted in finally, and the result's is released by GetString.
				const string __id = "_sysPropGet.(Ljava/lang/String;)Ljava/lang/String;";
				IntPtr native_k = JNIEnv.NewString (k);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_k);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_k);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']"
			[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$Properties$Builder", DoNotGenerateAcw=true)]
			public partial class Builder : global::Java.Lang.Object
			{
				/// <summary>
				/// Builder is the public way to get a ClientProperties: construct it, chain
				/// SetRegion, SetCommandTimeout and SetDeferCertificateTrustToPlatform, then call
				/// CreateProperties. Each setter returns whatever Builder Java hands back, wrapped
				/// again through GetObject.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$Properties$Builder", typeof (Builder));

				/// <summary>
				/// JNI handle of the doubly nested Java class ChatClient$Properties$Builder.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member table for Builder, separate from the outer ClientProperties table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Threshold class for Builder; ThresholdType below supplies the matching managed
				/// type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}


				/// <summary>
				/// Wraps an existing Java Builder; protected for subclasses and the runtime.
				/// </summary>
				protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']/constructor[@name='ChatClient.Properties.Builder' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when a Java Builder is already attached to this instance.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// Creates the Java Builder with its no-argument constructor, using the
						// runtime type so a subclass keeps its own Java class.
						var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
						SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				/// <summary>
				/// Delegate for the two-string _sysPropSet callback, created on first use.
				/// </summary>
				static Delegate cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
				static Delegate Get_sysPropSet_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_ == null)
						cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n__sysPropSet_Ljava_lang_String_Ljava_lang_String_);
					return cb__sysPropSet_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Both strings are read with DoNotTransfer because the Java caller keeps
				/// ownership. The managed override then runs with the copied values.
				/// </summary>
				static void n__sysPropSet_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_k, IntPtr native_v)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string k = JNIEnv.GetString (native_k, JniHandleOwnership.DoNotTransfer);
					string v = JNIEnv.GetString (native_v, JniHandleOwnership.DoNotTransfer);
					__this._sysPropSet (k, v);
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']/method[@name='_sysPropSet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
				[Register ("_sysPropSet", "(Ljava/lang/String;Ljava/lang/String;)V", "Get_sysPropSet_Ljava_lang_String_Ljava_lang_String_Handler")]
				public virtual unsafe void _sysPropSet (string k, string v)
				{
					// Sends key k and value v to Java. Both temporary strings are deleted in
					// finally, in creation order.
					const string __id = "_sysPropSet.(Ljava/lang/String;Ljava/lang/String;)V";
					IntPtr native_k = JNIEnv.NewString (k);
					IntPtr native_v = JNIEnv.NewString (v);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						__args [0] = new JniArgumentValue (native_k);
						__args [1] = new JniArgumentValue (native_v);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_k);
						JNIEnv.DeleteLocalRef (native_v);
					}
				}

				/// <summary>
				/// Delegate for the createProperties callback, created lazily.
				/// </summary>
				static Delegate cb_createProperties;
#pragma warning disable 0169
				static Delegate GetCreatePropertiesHandler ()
				{
					if (cb_createProperties == null)
						cb_createProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateProperties);
					return cb_createProperties;
				}

				/// <summary>
				/// Returns the managed result to Java through JNIEnv.ToLocalJniHandle, because a
				/// JNI return value must be a reference to the result's Java object.
				/// </summary>
				static IntPtr n_CreateProperties (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.CreateProperties ());
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']/method[@name='createProperties' and count(parameter)=0]"
				[Register ("createProperties", "()Lcom/twilio/chat/ChatClient$Properties;", "GetCreatePropertiesHandler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties CreateProperties ()
				{
					// Builds the settings object on the Java side and wraps the returned reference
					// as ClientProperties, ready to pass to ChatClient.Create.
					const string __id = "createProperties.()Lcom/twilio/chat/ChatClient$Properties;";
					try {
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				static Delegate cb_setCommandTimeout_I;
#pragma warning disable 0169
				static Delegate GetSetCommandTimeout_IHandler ()
				{
					if (cb_setCommandTimeout_I == null)
						cb_setCommandTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetCommandTimeout_I);
					return cb_setCommandTimeout_I;
				}

				/// <summary>
				/// Java-to-managed entry for setCommandTimeout. The int arrives as a primitive, and
				/// the Builder result goes back as a new local reference.
				/// </summary>
				static IntPtr n_SetCommandTimeout_I (IntPtr jnienv, IntPtr native__this, int commandTimeout)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetCommandTimeout (commandTimeout));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']/method[@name='setCommandTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setCommandTimeout", "(I)Lcom/twilio/chat/ChatClient$Properties$Builder;", "GetSetCommandTimeout_IHandler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder SetCommandTimeout (int commandTimeout)
				{
					// The int goes to Java unchanged; whether a value below MinCommandTimeout is
					// accepted is decided in Java. For example,
					// SetCommandTimeout(ClientProperties.DefaultCommandTimeout) passes 90000.
					const string __id = "setCommandTimeout.(I)Lcom/twilio/chat/ChatClient$Properties$Builder;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (commandTimeout);
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				static Delegate cb_setDeferCertificateTrustToPlatform_Z;
#pragma warning disable 0169
				static Delegate GetSetDeferCertificateTrustToPlatform_ZHandler ()
				{
					if (cb_setDeferCertificateTrustToPlatform_Z == null)
						cb_setDeferCertificateTrustToPlatform_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetDeferCertificateTrustToPlatform_Z);
					return cb_setDeferCertificateTrustToPlatform_Z;
				}

				/// <summary>
				/// Java-to-managed entry for setDeferCertificateTrustToPlatform; the flag arrives
				/// as a primitive boolean.
				/// </summary>
				static IntPtr n_SetDeferCertificateTrustToPlatform_Z (IntPtr jnienv, IntPtr native__this, bool defer)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetDeferCertificateTrustToPlatform (defer));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']/method[@name='setDeferCertificateTrustToPlatform' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setDeferCertificateTrustToPlatform", "(Z)Lcom/twilio/chat/ChatClient$Properties$Builder;", "GetSetDeferCertificateTrustToPlatform_ZHandler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder SetDeferCertificateTrustToPlatform (bool defer)
				{
					// Passes the flag as a JNI boolean and wraps the returned Builder so calls can
					// be chained.
					const string __id = "setDeferCertificateTrustToPlatform.(Z)Lcom/twilio/chat/ChatClient$Properties$Builder;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (defer);
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				static Delegate cb_setRegion_Ljava_lang_String_;
#pragma warning disable 0169
				static Delegate GetSetRegion_Ljava_lang_String_Handler ()
				{
					if (cb_setRegion_Ljava_lang_String_ == null)
						cb_setRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetRegion_Ljava_lang_String_);
					return cb_setRegion_Ljava_lang_String_;
				}

				/// <summary>
				/// Copies the region string without taking over the Java caller's reference, then
				/// returns the resulting Builder as a local reference.
				/// </summary>
				static IntPtr n_SetRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
				{
					global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string region = JNIEnv.GetString (native_region, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetRegion (region));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.Properties.Builder']/method[@name='setRegion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setRegion", "(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$Properties$Builder;", "GetSetRegion_Ljava_lang_String_Handler")]
				public virtual unsafe global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder SetRegion (string region)
				{
					// The region becomes a temporary Java string, freed in finally after Java
					// returns the Builder.
					const string __id = "setRegion.(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$Properties$Builder;";
					IntPtr native_region = JNIEnv.NewString (region);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_region);
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.ClientProperties.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_region);
					}
				}

			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.PushToken']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$PushToken", DoNotGenerateAcw=true)]
		public abstract partial class PushToken : global::Java.Lang.Object
		{
			/// <summary>
			/// Abstract base of FCMToken and GCMToken. ChatClient's register and unregister methods
			/// take the concrete classes, not this base.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$PushToken", typeof (PushToken));

			/// <summary>
			/// JNI handle of the Java PushToken class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for PushToken; each subclass overrides JniPeerMembers with its own.
			/// </summary>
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
			/// Only a wrapping constructor exists, so instances come from Java or from a subclass.
			/// </summary>
			protected PushToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Delegate for the getToken callback at the base level, separate from the subclasses'
			/// fields.
			/// </summary>
			static Delegate cb_getToken;
#pragma warning disable 0169
			static Delegate GetGetTokenHandler ()
			{
				if (cb_getToken == null)
					cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
				return cb_getToken;
			}

			/// <summary>
			/// Java-to-managed entry for getToken when the managed type is a PushToken subclass
			/// with no handler of its own.
			/// </summary>
			static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Twilio.Chat.ChatClient.PushToken __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.PushToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Token);
			}
#pragma warning restore 0169

			/// <summary>
			/// Virtual read of the token string; FCMToken and GCMToken override it with their own
			/// member tables.
			/// </summary>
			public virtual unsafe string Token {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.PushToken']/method[@name='getToken' and count(parameter)=0]"
				[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
				get {
					const string __id = "getToken.()Ljava/lang/String;";
					try {
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

		/// <summary>
		/// Concrete subclass registered for the same Java class. When Java returns a PushToken
		/// whose exact type has no managed wrapper, the runtime has a non-abstract type to
		/// instantiate. It adds only its own member table.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$PushToken", DoNotGenerateAcw=true)]
		internal class PushTokenInvoker : PushToken {

			/// <summary>
			/// Bound to PushTokenInvoker as its managed type, so threshold checks match instances
			/// created through this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$PushToken", typeof (PushTokenInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java reference; it is public so the runtime
			/// can call it.
			/// </summary>
			public PushTokenInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']"
		[global::Android.Runtime.Register ("com/twilio/chat/ChatClient$SynchronizationStatus", DoNotGenerateAcw=true)]
		public sealed partial class SynchronizationStatus : global::Java.Lang.Enum
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/field[@name='CHANNELS_COMPLETED']"
			[Register ("CHANNELS_COMPLETED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus ChannelsCompleted {
				// Reads the CHANNELS_COMPLETED constant from Java on each access; nothing is
				// cached.
				get {
					const string __id = "CHANNELS_COMPLETED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/field[@name='COMPLETED']"
			[Register ("COMPLETED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Completed {
				// Reads the COMPLETED constant the same way.
				get {
					const string __id = "COMPLETED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/field[@name='FAILED']"
			[Register ("FAILED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Failed {
				// Reads the FAILED constant the same way.
				get {
					const string __id = "FAILED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/field[@name='STARTED']"
			[Register ("STARTED")]
			public static global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Started {
				// Reads the STARTED constant; each getter wraps a fresh local reference from
				// StaticFields.
				get {
					const string __id = "STARTED.Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Member table for the Java SynchronizationStatus enum. It is initialised before the
			/// getters above first read it, whatever the declaration order.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/ChatClient$SynchronizationStatus", typeof (SynchronizationStatus));

			/// <summary>
			/// JNI handle of the Java SynchronizationStatus class.
			/// </summary>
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
			/// Wraps an existing Java enum constant; instances come only from Java.
			/// </summary>
			internal SynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The int that the Java constant reports through getValue, read by a JNI call each
			/// time.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/ChatClient$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.SynchronizationStatus FromInt (int value)
			{
				// Passes the int in one JNI slot. How an unmatched value is handled is decided in
				// Java.
				const string __id = "fromInt.(I)Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.SynchronizationStatus ValueOf (string name)
			{
				// Standard Java enum valueOf: a name such as "COMPLETED" returns that constant,
				// and an unknown name raises a Java exception. The name string is freed in
				// finally.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ChatClient.SynchronizationStatus> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='ChatClient.SynchronizationStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/ChatClient$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.ChatClient.SynchronizationStatus[] Values ()
			{
				// Copies the Java array of constants into a new managed array, which callers can
				// change without affecting Java.
				const string __id = "values.()[Lcom/twilio/chat/ChatClient$SynchronizationStatus;";
				try {
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus));
				} finally {
				}
			}
		}

	}
}
