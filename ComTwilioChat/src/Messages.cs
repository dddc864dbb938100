/*
 * Wraps a Java Messages object so managed code can read, send, remove and mark messages as
 * consumed. Every method follows one path: it packs its arguments into a stack-allocated
 * JniArgumentValue array, turning a null object into IntPtr.Zero, and calls the Java method named
 * by its name-plus-signature string. The calls return void, and results reach the caller later
 * through the listener's OnSuccess or OnError. The only constructor is internal, so instances are
 * wrappers of Java objects handed over by other code. The private GetLastConsumedMessageIndex
 * serves the LastConsumedMessageIndex property in the partial class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Twilio.Chat;




namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']"
	[global::Android.Runtime.Register ("com/twilio/chat/Messages", DoNotGenerateAcw=true)]
	public sealed partial class Messages : global::Java.Lang.Object, global::System.IDisposable {

		/// <summary>
		/// One table shared by all calls; method lookups go through it, keyed by the __id strings
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Messages", typeof (Messages));

		/// <summary>
		/// JNI handle of the Java class, read from the shared table.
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
		/// These two properties report the Java class and managed type of this binding to the
		/// Java.Lang.Object base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only way to build a Messages: it wraps an existing Java reference, taking ownership
		/// or not as transfer says.
		/// </summary>
		internal Messages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='advanceLastConsumedMessageIndexWithResult' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("advanceLastConsumedMessageIndexWithResult", "(JLcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void AdvanceLastConsumedMessageIndexWithResult (long lastConsumedMessageIndex, CallbackListener< long /* Java.Lang.Long */> listener)
		{
			const string __id = "advanceLastConsumedMessageIndexWithResult.(JLcom/twilio/chat/CallbackListener;)V";
		
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			// Passed as a 64-bit jlong, with no range check on the managed side.
			__args [0] = new Java.Interop.JniArgumentValue(lastConsumedMessageIndex);
			// A null listener reaches Java as a null reference; whether Java accepts it is up to
			// the Java method.
			__args [1] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			// Messages is sealed, so no managed override exists and the call goes straight to the
			// Java method.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "")]
		public unsafe void Dispose ()
		{
			const string __id = "dispose.()V";
			// The method takes no arguments, so null is passed in place of an argument array and
			// Java's dispose() is called.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='getLastConsumedMessageIndex' and count(parameter)=0]"
		[Register ("getLastConsumedMessageIndex", "()Ljava/lang/Long;", "")]
		unsafe Java.Lang.Long GetLastConsumedMessageIndex ()
		{
			const string __id = "getLastConsumedMessageIndex.()Ljava/lang/Long;";
			// InvokeAbstractObjectMethod returns a local reference, and TransferLocalRef makes the
			// Java.Lang.Long wrapper own and release it. A Java null gives a null Long, which the
			// property turns into a null long?.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='getLastMessages' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.twilio.chat.CallbackListener&lt;java.util.List&lt;com.twilio.chat.Message&gt;&gt;']]"
		[Register ("getLastMessages", "(ILcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetLastMessages (int count, CallbackListener< global::System.Collections.Generic.IList<Message> > listener)
		{
			const string __id = "getLastMessages.(ILcom/twilio/chat/CallbackListener;)V";
		
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue(count);
			__args [1] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='getMessageByIndex' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Message&gt;']]"
		[Register ("getMessageByIndex", "(JLcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMessageByIndex (long index, CallbackListener< global::Com.Twilio.Chat.Message> listener)
		{
			const string __id = "getMessageByIndex.(JLcom/twilio/chat/CallbackListener;)V";
		
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			// Argument order must follow the signature: the long index first, then the listener.
			__args [0] = new Java.Interop.JniArgumentValue(index);
			__args [1] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='getMessagesAfter' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='com.twilio.chat.CallbackListener&lt;java.util.List&lt;com.twilio.chat.Message&gt;&gt;']]"
		[Register ("getMessagesAfter", "(JILcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMessagesAfter (long index, int count, CallbackListener< global::System.Collections.Generic.IList<Message> > listener)
		{
			const string __id = "getMessagesAfter.(JILcom/twilio/chat/CallbackListener;)V";
		
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [3];
			__args [0] = new Java.Interop.JniArgumentValue(index);
			__args [1] = new Java.Interop.JniArgumentValue(count);
			__args [2] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='getMessagesBefore' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='com.twilio.chat.CallbackListener&lt;java.util.List&lt;com.twilio.chat.Message&gt;&gt;']]"
		[Register ("getMessagesBefore", "(JILcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void GetMessagesBefore (long index, int count, CallbackListener< global::System.Collections.Generic.IList<Message> > listener)
		{
			const string __id = "getMessagesBefore.(JILcom/twilio/chat/CallbackListener;)V";
			
			// Packed the same way as GetMessagesAfter; only the Java method named by __id differs.
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [3];
			__args [0] = new Java.Interop.JniArgumentValue(index);
			__args [1] = new Java.Interop.JniArgumentValue(count);
			__args [2] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='removeMessage' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Message'] and parameter[2][@type='com.twilio.chat.StatusListener']]"
		[Register ("removeMessage", "(Lcom/twilio/chat/Message;Lcom/twilio/chat/StatusListener;)V", "")]
		public unsafe void RemoveMessage (Message message, StatusListener listener)
		{
			const string __id = "removeMessage.(Lcom/twilio/chat/Message;Lcom/twilio/chat/StatusListener;)V";
			
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			// Both arguments are object references, and either one may be null, in which case it
			// goes to Java as a null reference. Completion is reported through the StatusListener.
			__args [0] = new Java.Interop.JniArgumentValue ((message == null) ? IntPtr.Zero : ((Java.Lang.Object) message).Handle);
			__args [1] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='sendMessage' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Message.Options'] and parameter[2][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Message&gt;']]"
		[Register ("sendMessage", "(Lcom/twilio/chat/Message$Options;Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void SendMessage (Message.Options options, CallbackListener< global::Com.Twilio.Chat.Message> listener)
		{
			// Message$Options is the JNI form of the nested class Message.Options, since JNI names
			// join a nested class to its outer class with $.
			const string __id = "sendMessage.(Lcom/twilio/chat/Message$Options;Lcom/twilio/chat/CallbackListener;)V";
					
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue ((options == null) ? IntPtr.Zero : ((Java.Lang.Object) options).Handle);
			__args [1] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='setAllMessagesConsumedWithResult' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("setAllMessagesConsumedWithResult", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void SetAllMessagesConsumedWithResult (CallbackListener< long /* Java.Lang.Long */> listener)
		{
			const string __id = "setAllMessagesConsumedWithResult.(Lcom/twilio/chat/CallbackListener;)V";
							
			// A one-slot array, since the listener is the only argument.
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='setLastConsumedMessageIndexWithResult' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("setLastConsumedMessageIndexWithResult", "(JLcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void SetLastConsumedMessageIndexWithResult (long lastConsumedMessageIndex, CallbackListener< long /* Java.Lang.Long */> listener)
		{
			const string __id = "setLastConsumedMessageIndexWithResult.(JLcom/twilio/chat/CallbackListener;)V";
			
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			// Packed like AdvanceLastConsumedMessageIndexWithResult; the two differ only in the
			// Java method they call.
			__args [0] = new Java.Interop.JniArgumentValue(lastConsumedMessageIndex);
			__args [1] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Messages']/method[@name='setNoMessagesConsumedWithResult' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;java.lang.Long&gt;']]"
		[Register ("setNoMessagesConsumedWithResult", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void SetNoMessagesConsumedWithResult (CallbackListener< long /* Java.Lang.Long */> listener)
		{
			const string __id = "setNoMessagesConsumedWithResult.(Lcom/twilio/chat/CallbackListener;)V";
			
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			// Uses the same single-slot packing as SetAllMessagesConsumedWithResult.
			__args [0] = new Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}
}
