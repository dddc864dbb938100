/*
 * Wraps the Java class com/twilio/chat/Channel in a sealed managed class. Its getters and its
 * Java-named methods each make one JNI call through the shared _members table, then turn the
 * returned local reference into a managed peer or string. No property value is cached on the
 * managed side, so every read asks Java again. Changes such as renaming, joining or counting pass
 * a listener to Java, and their outcome comes back only through that listener. The nine C# events
 * share one listener implementor, held weakly in weak_implementor_AddListener. It is registered
 * with AddListener on the first subscription and removed with RemoveListener once no handler
 * remains. Five nested wrappers mirror the Java enums, and each one has its own member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']"
	[global::Android.Runtime.Register ("com/twilio/chat/Channel", DoNotGenerateAcw=true)]
	public sealed class Channel : global::Java.Lang.Object, global::Android.OS.IParcelable {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the Java static CREATOR field on every access instead of keeping it. The field
			// key pairs the name with its JNI type, so the Java field must be declared as
			// android.os.Parcelable$Creator or the lookup fails at run time.
			get {
				// TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
				// which then frees it, so this getter must not delete it as well.
				return Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/field[@name='nativeHandle']"
		[Register ("nativeHandle")]
		private global::System.Int64 NativeHandle {
			// Reads the Java instance field nativeHandle directly through JNI; J is the JNI code
			// for a 64-bit long. No Java getter runs, so the raw stored value is returned.
			get {
				return _members.InstanceFields.GetInt64Value ("nativeHandle.J", this);
			}
			// Writes the Java field directly and bypasses any Java setter. The value replaces the
			// field on the live Java object this wrapper points to.
			set {
				_members.InstanceFields.SetValue ("nativeHandle.J", this, value);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref, so code that asks this type for its class gets the
		/// reference of com/twilio/chat/Channel resolved by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type table that resolves the Java class by its JNI name and looks up field and
		/// method IDs under the name.signature keys used in this class. Every Channel accessor goes
		/// through it, and each nested enum wrapper holds its own table. A key whose signature
		/// differs from the Java declaration compiles fine but fails when the member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel", typeof (Channel));
		/// <summary>
		/// Gives the runtime this type's member table, so the inherited Java.Lang.Object machinery
		/// resolves calls against com/twilio/chat/Channel.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides report this wrapper's own Java class and managed type, taken
		/// from _members. The base class therefore treats Channel as the point where its Java
		/// binding starts.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof(Channel) given when _members was built, so it always
		/// matches this class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs when an existing Java Channel reference is wrapped, for example by GetObject;
		/// transfer says how the wrapper treats the incoming reference. The constructor is
		/// internal, so managed code gets channels from Java results and cannot create a new Java
		/// Channel through this type.
		/// </summary>
		internal Channel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Com.Twilio.Chat.JsonAttributes Attributes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getAttributes' and count(parameter)=0]"
			[Register ("getAttributes", "()Lcom/twilio/chat/Attributes;", "")]
			get {
				// The key joins the Java method name with its JNI signature. The signature names
				// com/twilio/chat/Attributes while the managed property type is JsonAttributes, so
				// when either is renamed the string must still match the Java declaration exactly.
				const string __id = "getAttributes.()Lcom/twilio/chat/Attributes;";

				// Makes an ordinary virtual JNI call on this Java object with no arguments (a null
				// argument pointer) and returns a local reference to the result.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Wraps the local reference in a JsonAttributes peer; with TransferLocalRef the
				// wrapper takes over freeing it. A null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.JsonAttributes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string CreatedBy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getCreatedBy' and count(parameter)=0]"
			[Register ("getCreatedBy", "()Ljava/lang/String;", "")]
			get {
				// Uses the same call pattern as Attributes; only the java.lang.String return type
				// in the signature differs.
				const string __id = "getCreatedBy.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// JNIEnv.GetString copies the Java string into a .NET string and releases the
				// local reference, so the result stays valid after the call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string DateCreated {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getDateCreated' and count(parameter)=0]"
			[Register ("getDateCreated", "()Ljava/lang/String;", "")]
			get {
				// Returns the creation time as a String from Java. DateCreatedAsDate calls a
				// separate getter that returns a java.util.Date, so neither value is derived from
				// the other here.
				const string __id = "getDateCreated.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Util.Date DateCreatedAsDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getDateCreatedAsDate' and count(parameter)=0]"
			[Register ("getDateCreatedAsDate", "()Ljava/util/Date;", "")]
			get {
				// Returns a Java.Util.Date peer rather than a System.DateTime, so callers that
				// need a .NET date must convert it themselves. A null Java result yields null.
				const string __id = "getDateCreatedAsDate.()Ljava/util/Date;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string DateUpdated {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getDateUpdated' and count(parameter)=0]"
			[Register ("getDateUpdated", "()Ljava/lang/String;", "")]
			get {
				// Mirrors DateCreated for the last update time. Each read is a fresh JNI call, so
				// two reads can differ if the Java object changed between them.
				const string __id = "getDateUpdated.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Util.Date DateUpdatedAsDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getDateUpdatedAsDate' and count(parameter)=0]"
			[Register ("getDateUpdatedAsDate", "()Ljava/util/Date;", "")]
			get {
				// java.util.Date counterpart of DateUpdated, wrapped with TransferLocalRef like
				// the other object getters.
				const string __id = "getDateUpdatedAsDate.()Ljava/util/Date;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string FriendlyName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getFriendlyName' and count(parameter)=0]"
			[Register ("getFriendlyName", "()Ljava/lang/String;", "")]
			get {
				// Only a getter exists. Renaming goes through SetFriendlyName, which takes a
				// StatusListener, not through a property setter.
				const string __id = "getFriendlyName.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Util.Date LastMessageDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getLastMessageDate' and count(parameter)=0]"
			[Register ("getLastMessageDate", "()Ljava/util/Date;", "")]
			get {
				// Returns the Java Date peer for the last message. The signature allows a null
				// reference, and GetObject passes it through as null.
				const string __id = "getLastMessageDate.()Ljava/util/Date;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Lang.Long LastMessageIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getLastMessageIndex' and count(parameter)=0]"
			[Register ("getLastMessageIndex", "()Ljava/lang/Long;", "")]
			get {
				// The signature returns a boxed java/lang/Long rather than the primitive J. The
				// value therefore arrives as a Java.Lang.Long peer that may be null, so check for
				// null before reading its number.
				const string __id = "getLastMessageIndex.()Ljava/lang/Long;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef frees the boxed Long's local reference once it is wrapped, so
				// the peer keeps its own reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Twilio.Chat.Members Members {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getMembers' and count(parameter)=0]"
			[Register ("getMembers", "()Lcom/twilio/chat/Members;", "")]
			get {
				// Calls getMembers on every access and wraps the result as a
				// Com.Twilio.Chat.Members peer.
				const string __id = "getMembers.()Lcom/twilio/chat/Members;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Members> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Twilio.Chat.Messages Messages {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getMessages' and count(parameter)=0]"
			[Register ("getMessages", "()Lcom/twilio/chat/Messages;", "")]
			get {
				// Fetches the Messages object through getMessages; like Members, it is requested
				// again on each read.
				const string __id = "getMessages.()Lcom/twilio/chat/Messages;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Messages> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel NotificationLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getNotificationLevel' and count(parameter)=0]"
			[Register ("getNotificationLevel", "()Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			get {
				// The Java nested type is Channel$NotificationLevel while the managed wrapper is
				// named ChannelNotificationLevel, so the JNI signature must keep the Java name.
				const string __id = "getNotificationLevel.()Lcom/twilio/chat/Channel$NotificationLevel;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Sid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getSid' and count(parameter)=0]"
			[Register ("getSid", "()Ljava/lang/String;", "")]
			get {
				// Reads the Java getSid result and copies it into a .NET string.
				const string __id = "getSid.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Twilio.Chat.Channel.ChannelStatus Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			get {
				// Returns the Java enum constant wrapped as ChannelStatus; its integer form is
				// available through ChannelStatus.Value.
				const string __id = "getStatus.()Lcom/twilio/chat/Channel$ChannelStatus;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus SynchronizationStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getSynchronizationStatus' and count(parameter)=0]"
			[Register ("getSynchronizationStatus", "()Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			get {
				// The Java type Channel$SynchronizationStatus maps to the managed
				// ChannelSynchronizationStatus. IsAtLeast on that type lets callers test the
				// returned status against another one.
				const string __id = "getSynchronizationStatus.()Lcom/twilio/chat/Channel$SynchronizationStatus;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Twilio.Chat.Channel.ChannelType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/twilio/chat/Channel$ChannelType;", "")]
			get {
				// Returns the channel's ChannelType constant; the nested wrapper exposes Private
				// and Public.
				const string __id = "getType.()Lcom/twilio/chat/Channel$ChannelType;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string UniqueName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getUniqueName' and count(parameter)=0]"
			[Register ("getUniqueName", "()Ljava/lang/String;", "")]
			get {
				// String getter for getUniqueName; the value is changed through SetUniqueName with
				// a StatusListener.
				const string __id = "getUniqueName.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ChannelListener']]"
		[Register ("addListener", "(Lcom/twilio/chat/ChannelListener;)V", "")]
		public unsafe void AddListener (global::Com.Twilio.Chat.IChannelListener listener)
		{
			// Registers a listener with the Java channel. The cast to Java.Lang.Object means any
			// IChannelListener passed here must be a Java.Lang.Object subclass, or the cast throws
			// InvalidCastException before the JNI call. A null listener is sent to Java as a null
			// reference.
			const string __id = "addListener.(Lcom/twilio/chat/ChannelListener;)V";
			// stackalloc keeps the single argument slot on the stack for the call, which is why
			// the method is unsafe; nothing is allocated on the heap.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// The event add accessors call this method with their shared implementor. A listener
			// added here directly is a separate Java listener from that one.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='declineInvitation' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.StatusListener']]"
		[Register ("declineInvitation", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void DeclineInvitation (global::Com.Twilio.Chat.StatusListener listener)
		{
			// Passes the listener handle, or a null reference, to Java declineInvitation. Success
			// or failure is reported only through the StatusListener, since the method returns
			// void.
			const string __id = "declineInvitation.(Lcom/twilio/chat/StatusListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Calls Java describeContents and returns its int unchanged, as the IParcelable
			// contract this class implements requires.
			const string __id = "describeContents.()I";

			try {
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='destroy' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.StatusListener']]"
		[Register ("destroy", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void Destroy (global::Com.Twilio.Chat.StatusListener listener)
		{
			// Forwards to Java destroy with the listener. The outcome is reported through the
			// StatusListener, not through a return value.
			const string __id = "destroy.(Lcom/twilio/chat/StatusListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "")]
		public unsafe void Dispose ()
		{
			// Invokes the Java dispose method on this channel. This method takes no bool and does
			// not call base.Dispose, so by itself it leaves the managed wrapper's own JNI
			// reference untouched.
			const string __id = "dispose.()V";

			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getMembersCount' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("getMembersCount", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMembersCount (global::Com.Twilio.Chat.CallbackListener<long> listener)
		{
			// The count is not returned here. Java hands it to the CallbackListener<long>, so
			// callers must read it inside that callback. A null listener is passed through as a
			// null Java reference.
			const string __id = "getMembersCount.(Lcom/twilio/chat/CallbackListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getMessagesCount' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("getMessagesCount", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMessagesCount (global::Com.Twilio.Chat.CallbackListener<long> listener)
		{
			// Same callback pattern as GetMembersCount, applied to the total message count.
			const string __id = "getMessagesCount.(Lcom/twilio/chat/CallbackListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='getUnconsumedMessagesCount' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("getUnconsumedMessagesCount", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetUnconsumedMessagesCount (global::Com.Twilio.Chat.CallbackListener<long> listener)
		{
			// Same callback pattern for the count of unconsumed messages; the result is only
			// available inside the listener.
			const string __id = "getUnconsumedMessagesCount.(Lcom/twilio/chat/CallbackListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='join' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.StatusListener']]"
		[Register ("join", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void Join (global::Com.Twilio.Chat.StatusListener listener)
		{
			// Calls Java join with the given StatusListener, which reports the outcome. Status is
			// read from Java again on each access rather than updated by this method.
			const string __id = "join.(Lcom/twilio/chat/StatusListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='leave' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.StatusListener']]"
		[Register ("leave", "(Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void Leave (global::Com.Twilio.Chat.StatusListener listener)
		{
			// Counterpart of Join: forwards to Java leave with the StatusListener.
			const string __id = "leave.(Lcom/twilio/chat/StatusListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='removeAllListeners' and count(parameter)=0]"
		[Register ("removeAllListeners", "()V", "")]
		public unsafe void RemoveAllListeners ()
		{
			// Forwards to Java removeAllListeners. The call changes no managed state in this
			// class.
			const string __id = "removeAllListeners.()V";

			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ChannelListener']]"
		[Register ("removeListener", "(Lcom/twilio/chat/ChannelListener;)V", "")]
		public unsafe void RemoveListener (global::Com.Twilio.Chat.IChannelListener listener)
		{
			// Sends the handle of listener, or a null reference, to Java removeListener. The event
			// remove accessors call this once their shared implementor has no handlers left.
			const string __id = "removeListener.(Lcom/twilio/chat/ChannelListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='setAttributes' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Attributes'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("setAttributes", "(Lcom/twilio/chat/Attributes;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetAttributes (global::Com.Twilio.Chat.JsonAttributes attributes, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Two argument slots: attributes first, then listener, in the order of the JNI
			// signature. Swapping them would hand Java objects of the wrong types.
			const string __id = "setAttributes.(Lcom/twilio/chat/Attributes;Lcom/twilio/chat/StatusListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Each argument is converted on its own, so either may be null and is then sent as a
			// null Java reference.
			__args [0] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='setFriendlyName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("setFriendlyName", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetFriendlyName (string friendlyName, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Builds a Java string from friendlyName before the call; the local reference
			// NewString returns belongs to this method.
			const string __id = "setFriendlyName.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_friendlyName = JNIEnv.NewString (friendlyName);
			// The try/finally frees that local reference even when the JNI call throws. This keeps
			// the thread's limited local-reference table from filling up over repeated calls.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_friendlyName);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the string made by NewString. Java code that kept the string holds its own
				// reference, so deleting this local one does not affect it.
				JNIEnv.DeleteLocalRef (native_friendlyName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='setNotificationLevel' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Channel.NotificationLevel'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("setNotificationLevel", "(Lcom/twilio/chat/Channel$NotificationLevel;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetNotificationLevel (global::Com.Twilio.Chat.Channel.ChannelNotificationLevel notificationLevel, global::Com.Twilio.Chat.StatusListener listener)
		{
			// notificationLevel is a ChannelNotificationLevel constant such as Default or Muted.
			// Its handle goes in the first slot, and null becomes a null Java reference.
			const string __id = "setNotificationLevel.(Lcom/twilio/chat/Channel$NotificationLevel;Lcom/twilio/chat/StatusListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((notificationLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationLevel).Handle);
			__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='setUniqueName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("setUniqueName", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void SetUniqueName (string uniqueName, global::Com.Twilio.Chat.StatusListener listener)
		{
			// Same string marshalling as SetFriendlyName: create a local Java string, pass it with
			// the listener, and delete it in finally.
			const string __id = "setUniqueName.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V";
			IntPtr native_uniqueName = JNIEnv.NewString (uniqueName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uniqueName);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uniqueName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='typing' and count(parameter)=0]"
		[Register ("typing", "()V", "")]
		public unsafe void Typing ()
		{
			// Calls Java typing with no arguments. There is no listener, so nothing is reported
			// back to the caller.
			const string __id = "typing.()V";

			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Forwards parcel writing to Java writeToParcel; dest must be a Parcel peer or null.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			// The flags enum is cast to its int value because the JNI signature takes I, a Java
			// int.
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Weak reference to the one IChannelListenerImplementor shared by all nine events below.
		/// EventHelper creates it on the first subscription and clears it after the last handler is
		/// removed and the listener is unregistered. Being weak, this field does not by itself keep
		/// the implementor alive.
		/// </summary>
		WeakReference weak_implementor_AddListener;

		public event EventHandler<global::Com.Twilio.Chat.MemberAddedEventArgs> MemberAdded {
			add {
				// If no live implementor is held, EventHelper builds one with
				// __CreateIChannelListenerImplementor, registers it once through AddListener and
				// stores it weakly; it then attaches value to OnMemberAddedHandler. Example:
				// subscribing MemberAdded and then MessageAdded creates and registers one
				// implementor on the first call, and the second call only attaches a handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnMemberAddedHandler += value);
			}
			remove {
				// Detaches value from OnMemberAddedHandler. EventHelper calls RemoveListener and
				// drops the weak reference only when __IsEmpty finds no handler of any kind left.
				// Example: with MemberAdded and TypingStarted subscribed, removing MemberAdded
				// leaves the Java listener registered, and removing TypingStarted then unregisters
				// it.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnMemberAddedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.MemberDeletedEventArgs> MemberDeleted {
			add {
				// Shares weak_implementor_AddListener with the other events, so a MemberDeleted
				// handler does not register a second Java listener while a live one exists.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnMemberDeletedHandler += value);
			}
			remove {
				// Removing this handler unregisters the Java listener only if it was the last
				// handler on the shared implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnMemberDeletedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.MemberUpdatedEventArgs> MemberUpdated {
			add {
				// Same shared-implementor scheme; handlers go into OnMemberUpdatedHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnMemberUpdatedHandler += value);
			}
			remove {
				// Removing a handler that was never added changes nothing, because subtracting an
				// absent delegate is a no-op.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnMemberUpdatedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.MessageAddedEventArgs> MessageAdded {
			add {
				// Makes sure the shared implementor exists and is registered with Java, then
				// attaches value to OnMessageAddedHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnMessageAddedHandler += value);
			}
			remove {
				// Detaches from OnMessageAddedHandler; the __IsEmpty check decides whether
				// RemoveListener runs.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnMessageAddedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.MessageDeletedEventArgs> MessageDeleted {
			add {
				// MessageDeleted handlers go into OnMessageDeletedHandler on the same implementor
				// that serves the other events.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnMessageDeletedHandler += value);
			}
			remove {
				// Mirrors the add accessor, with the same last-handler rule for RemoveListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnMessageDeletedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.MessageUpdatedEventArgs> MessageUpdated {
			add {
				// Attaches to OnMessageUpdatedHandler; adding the same delegate twice attaches it
				// twice, as with any C# multicast delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnMessageUpdatedHandler += value);
			}
			remove {
				// Each -= removes one copy of the delegate, so a handler added twice must be
				// removed twice before the implementor can count as empty.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnMessageUpdatedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.SynchronizationChangedEventArgs> SynchronizationChanged {
			add {
				// SynchronizationChanged uses the same implementor and the
				// OnSynchronizationChangedHandler slot.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnSynchronizationChangedHandler += value);
			}
			remove {
				// Detaches from OnSynchronizationChangedHandler and unregisters the implementor
				// once every slot is empty.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnSynchronizationChangedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.TypingEndedEventArgs> TypingEnded {
			add {
				// TypingEnded handlers go into OnTypingEndedHandler; the implementor is created
				// and registered only if none is held.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnTypingEndedHandler += value);
			}
			remove {
				// Same removal rule as the other events: RemoveListener runs only when this was
				// the final handler.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnTypingEndedHandler -= value);
			}
		}

		public event EventHandler<global::Com.Twilio.Chat.TypingStartedEventArgs> TypingStarted {
			add {
				// TypingStarted is the last of the nine events that share
				// weak_implementor_AddListener; its handlers go into OnTypingStartedHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						__CreateIChannelListenerImplementor,
						(__v) => AddListener (__v),
						(__h) => __h.OnTypingStartedHandler += value);
			}
			remove {
				// Detaches from OnTypingStartedHandler, with the same __IsEmpty check before
				// unregistering.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Twilio.Chat.IChannelListener, global::Com.Twilio.Chat.IChannelListenerImplementor>(
						ref weak_implementor_AddListener,
						global::Com.Twilio.Chat.IChannelListenerImplementor.__IsEmpty,
						(__v) => RemoveListener (__v),
						(__h) => __h.OnTypingStartedHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper. It gives the new implementor this channel through its
		/// constructor and runs only when no live implementor is held.
		/// </summary>
		global::Com.Twilio.Chat.IChannelListenerImplementor __CreateIChannelListenerImplementor ()
		{
			return new global::Com.Twilio.Chat.IChannelListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']"
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$ChannelStatus", DoNotGenerateAcw=true)]
		public sealed class ChannelStatus : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/field[@name='INVITED']"
			[Register ("INVITED")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus Invited {
				get {
					// ChannelStatus wraps the Java enum Channel$ChannelStatus. Each static
					// property such as Invited reads the Java constant through this class's own
					// _members on every access, so no managed copy of the constants is stored.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("INVITED.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/field[@name='JOINED']"
			[Register ("JOINED")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus Joined {
				get {
					// JOINED is read the same way; the key's type part must name
					// Channel$ChannelStatus exactly.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("JOINED.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/field[@name='NOT_PARTICIPATING']"
			[Register ("NOT_PARTICIPATING")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus NotParticipating {
				get {
					// The Java field name is NOT_PARTICIPATING while the managed property is
					// NotParticipating; only the Java name appears in the key.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("NOT_PARTICIPATING.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Com.Twilio.Chat.Channel.ChannelStatus Unknown {
				get {
					// UNKNOWN is fetched like the other constants, through a static field read and
					// a wrapped local reference.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/twilio/chat/Channel$ChannelStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
				get {
					// Hides the inherited class_ref, so ChannelStatus reports the class reference
					// of Channel$ChannelStatus.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate member table for the nested Java class. Its keys, such as INVITED with its
			/// Channel$ChannelStatus type, must match the Java declarations exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$ChannelStatus", typeof (ChannelStatus));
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
			/// Only wraps existing Java enum constants; Java enums cannot be instantiated, so there
			/// is no public constructor.
			/// </summary>
			internal ChannelStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					// getValue returns the integer the Java enum associates with this constant.
					// FromInt goes the other way, and which numbers map to which constant is
					// decided on the Java side.
					const string __id = "getValue.()I";

					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelStatus FromInt (int value)
			{
				// Static call with no this object: the int goes in one stack slot and the returned
				// local reference is wrapped. What an unmatched number produces is decided by the
				// Java fromInt.
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$ChannelStatus;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelStatus ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelStatus;";
				// valueOf is Java's by-name lookup for enum constants, e.g. ValueOf("JOINED") for
				// the constant behind Joined. Java throws IllegalArgumentException for a name that
				// matches no constant, and the name's local reference is freed in finally either
				// way.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/Channel$ChannelStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$ChannelStatus;";

				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java values() returns every constant in declaration order. JNIEnv.GetArray
				// copies them into a managed ChannelStatus[] and releases the Java array
				// reference.
				return (global::Com.Twilio.Chat.Channel.ChannelStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelStatus));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']"
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$ChannelType", DoNotGenerateAcw=true)]
		public sealed class ChannelType : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']/field[@name='PRIVATE']"
			[Register ("PRIVATE")]
			public static global::Com.Twilio.Chat.Channel.ChannelType Private {
				get {
					// ChannelType wraps Java Channel$ChannelType; Private and Public each fetch
					// their constant from Java on every access.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (_members.StaticFields.GetObjectValue ("PRIVATE.Lcom/twilio/chat/Channel$ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']/field[@name='PUBLIC']"
			[Register ("PUBLIC")]
			public static global::Com.Twilio.Chat.Channel.ChannelType Public {
				get {
					// PUBLIC is read from its own static field, with the same TransferLocalRef
					// ownership as PRIVATE.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (_members.StaticFields.GetObjectValue ("PUBLIC.Lcom/twilio/chat/Channel$ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
				get {
					// Hides the inherited class_ref to report the class reference of
					// Channel$ChannelType.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for Channel$ChannelType, independent of the tables of Channel and the
			/// other nested wrappers.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$ChannelType", typeof (ChannelType));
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
			/// Internal wrapping constructor; instances come only from Java constants, FromInt,
			/// ValueOf or Values.
			/// </summary>
			internal ChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";

					// Returns the Java getValue int unchanged.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/Channel$ChannelType;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelType FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$ChannelType;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The raw int is sent as a Java int; the constant it maps to is chosen by the Java
				// fromInt.
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelType;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelType ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$ChannelType;";
				// NewString gives a local reference that the finally block deletes even when
				// valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.ChannelType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/Channel$ChannelType;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelType[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$ChannelType;";

				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array from values() into a managed ChannelType[]; the array
				// holds every Java constant, not only the two exposed as properties.
				return (global::Com.Twilio.Chat.Channel.ChannelType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelType));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']"
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$NotificationLevel", DoNotGenerateAcw=true)]
		public sealed class ChannelNotificationLevel : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Twilio.Chat.Channel.ChannelNotificationLevel Default {
				get {
					// ChannelNotificationLevel is the managed name for Java
					// Channel$NotificationLevel, so every key in this class names
					// NotificationLevel. Default and Muted are the constants exposed here to pass
					// to SetNotificationLevel.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/twilio/chat/Channel$NotificationLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']/field[@name='MUTED']"
			[Register ("MUTED")]
			public static global::Com.Twilio.Chat.Channel.ChannelNotificationLevel Muted {
				get {
					// MUTED is fetched through the same static-field read as DEFAULT.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (_members.StaticFields.GetObjectValue ("MUTED.Lcom/twilio/chat/Channel$NotificationLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
				get {
					// Hides the inherited class_ref to report the class reference of
					// Channel$NotificationLevel.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Built from the Java name com/twilio/chat/Channel$NotificationLevel and the managed
			/// type, linking the two names.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$NotificationLevel", typeof (ChannelNotificationLevel));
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
			/// Internal wrapping constructor, used when Java returns a NotificationLevel reference.
			/// </summary>
			internal ChannelNotificationLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";

					// getValue gives the int that Java associates with this level.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$NotificationLevel;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the int as the single argument to the static Java fromInt.
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$NotificationLevel;";
				// Name lookup through Java valueOf; a name that matches no constant makes Java
				// throw, and the local string is still freed in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelNotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.NotificationLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/Channel$NotificationLevel;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelNotificationLevel[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$NotificationLevel;";

				// Copies every NotificationLevel constant from the Java array into a managed
				// array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Twilio.Chat.Channel.ChannelNotificationLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelNotificationLevel));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']"
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$SynchronizationStatus", DoNotGenerateAcw=true)]
		public sealed class ChannelSynchronizationStatus : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/field[@name='ALL']"
			[Register ("ALL")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus All {
				get {
					// ChannelSynchronizationStatus wraps Java Channel$SynchronizationStatus. Its
					// five exposed constants, All, Failed, Identifier, Metadata and None, are each
					// read from Java on access.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("ALL.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/field[@name='FAILED']"
			[Register ("FAILED")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus Failed {
				get {
					// FAILED is read through the same static-field lookup as the other constants.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("FAILED.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/field[@name='IDENTIFIER']"
			[Register ("IDENTIFIER")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus Identifier {
				get {
					// IDENTIFIER's key pairs the field name with the Java nested type name, not
					// the managed one.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("IDENTIFIER.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/field[@name='METADATA']"
			[Register ("METADATA")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus Metadata {
				get {
					// METADATA is wrapped like the others; its local reference is handed to the
					// peer.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("METADATA.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus None {
				get {
					// NONE completes the five constants this wrapper exposes.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (_members.StaticFields.GetObjectValue ("NONE.Lcom/twilio/chat/Channel$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
				get {
					// Hides the inherited class_ref to report the class reference of
					// Channel$SynchronizationStatus.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for the Java class, used by both the static lookups and the instance
			/// calls Value and IsAtLeast.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$SynchronizationStatus", typeof (ChannelSynchronizationStatus));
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
			/// Internal wrapping constructor for Java synchronization status references.
			/// </summary>
			internal ChannelSynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";

					// Returns the Java getValue result; FromInt accepts ints in the other
					// direction.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$SynchronizationStatus;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int argument travels in one stack slot to the static Java fromInt.
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/method[@name='isAtLeast' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel.SynchronizationStatus']]"
			[Register ("isAtLeast", "(Lcom/twilio/chat/Channel$SynchronizationStatus;)Z", "")]
			public unsafe bool IsAtLeast (global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus s)
			{
				const string __id = "isAtLeast.(Lcom/twilio/chat/Channel$SynchronizationStatus;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// s goes in as a handle, or as a null reference when s is null.
				__args [0] = new JniArgumentValue ((s == null) ? IntPtr.Zero : ((global::Java.Lang.Object) s).Handle);
				// Virtual Java call on this constant that returns the Java boolean from isAtLeast
				// directly. How the statuses are ordered for this test is decided by the Java
				// code.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$SynchronizationStatus;";
				// Creates the name string for Java valueOf; the finally below deletes it whether
				// or not the lookup succeeds.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.SynchronizationStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/Channel$SynchronizationStatus;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$SynchronizationStatus;";

				// Fetches all constants through values() and copies them into a managed array of
				// ChannelSynchronizationStatus.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.ChannelSynchronizationStatus));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']"
		[global::Android.Runtime.Register ("com/twilio/chat/Channel$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='ATTRIBUTES']"
			[Register ("ATTRIBUTES")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason Attributes {
				get {
					// UpdateReason wraps Java Channel$UpdateReason. Its seven constants reuse
					// names of Channel members, e.g. UpdateReason.Status is a static constant of
					// this type, while Channel.Status is an instance getter that returns a
					// ChannelStatus.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("ATTRIBUTES.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='FRIENDLY_NAME']"
			[Register ("FRIENDLY_NAME")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason FriendlyName {
				get {
					// FRIENDLY_NAME is the Java field behind the managed FriendlyName constant.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("FRIENDLY_NAME.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='LAST_CONSUMED_MESSAGE_INDEX']"
			[Register ("LAST_CONSUMED_MESSAGE_INDEX")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason LastConsumedMessageIndex {
				get {
					// LAST_CONSUMED_MESSAGE_INDEX becomes LastConsumedMessageIndex; the Java
					// spelling stays in the key.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("LAST_CONSUMED_MESSAGE_INDEX.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='LAST_MESSAGE']"
			[Register ("LAST_MESSAGE")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason LastMessage {
				get {
					// LAST_MESSAGE is read like the other constants, one JNI field read per
					// access.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("LAST_MESSAGE.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='NOTIFICATION_LEVEL']"
			[Register ("NOTIFICATION_LEVEL")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason NotificationLevel {
				get {
					// NOTIFICATION_LEVEL is the Java constant behind this NotificationLevel
					// property; it is an UpdateReason, not a ChannelNotificationLevel.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("NOTIFICATION_LEVEL.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='STATUS']"
			[Register ("STATUS")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason Status {
				get {
					// STATUS is an UpdateReason constant, unrelated to the ChannelStatus values
					// returned by Channel.Status.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("STATUS.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/field[@name='UNIQUE_NAME']"
			[Register ("UNIQUE_NAME")]
			public static global::Com.Twilio.Chat.Channel.UpdateReason UniqueName {
				get {
					// UNIQUE_NAME is the last of the seven constants this wrapper exposes.
					return Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (_members.StaticFields.GetObjectValue ("UNIQUE_NAME.Lcom/twilio/chat/Channel$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
				get {
					// Hides the inherited class_ref to report the class reference of
					// Channel$UpdateReason.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for Channel$UpdateReason, separate from the table of the outer Channel.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channel$UpdateReason", typeof (UpdateReason));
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
			/// Internal wrapping constructor for Java UpdateReason references.
			/// </summary>
			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";

					// Returns the int that Java's getValue gives for this reason.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/twilio/chat/Channel$UpdateReason;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.UpdateReason FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/chat/Channel$UpdateReason;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends the int to the static Java fromInt and wraps whatever constant reference
				// it returns.
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channel$UpdateReason;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.UpdateReason ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channel$UpdateReason;";
				// Converts name to a Java string for valueOf; the finally releases it even if Java
				// throws for an unknown name.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channel.UpdateReason']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/twilio/chat/Channel$UpdateReason;", "")]
			public static unsafe global::Com.Twilio.Chat.Channel.UpdateReason[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/chat/Channel$UpdateReason;";

				// Copies every UpdateReason constant from the Java values() array into a managed
				// array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Twilio.Chat.Channel.UpdateReason[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channel.UpdateReason));
			}
		}
	}
}
