/*
 * Binds an abstract Java listener with onSuccess and onError so managed code can receive results
 * from Java. Calls run both ways: managed code calls OnError into Java by JNI, while Java calls
 * into a managed subclass through the static n_ methods. The runtime finds those methods by the
 * handler names given in the Register attributes. OnSuccess is abstract, so each managed listener
 * must implement it, and it receives its result as a plain Java.Lang.Object to cast, for instance
 * with ObjectTypeHelper.Cast.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Twilio.Chat;
using Com.Twilio.Chat.Internal;




namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='CallbackListener']"
	[global::Android.Runtime.Register ("com/twilio/chat/CallbackListener", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"} )]
	public abstract partial class CallbackListener : global::Java.Lang.Object, IInternalCallbackListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/CallbackListener", typeof (CallbackListener));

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

		// Wraps an existing Java reference; CallbackListenerInvoker builds its instances through
		// this constructor.
		protected CallbackListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CallbackListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the peer is being built for a Java instance that already has a handle, no new
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			
			// GetType() asks for the Java type of the actual managed subclass, so Java calls on
			// the new object can reach that subclass's overrides.
			JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Cached delegate for Java's onError, created on first request and reused after that.
		static Delegate cb_onError_Lcom_twilio_chat_ErrorInfo_;
#pragma warning disable 0169
		// Named in OnError's Register attribute and reached only through that name, which is why
		// the unused-member warning is silenced around it.
		static Delegate GetOnError_Lcom_twilio_chat_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_chat_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_chat_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_chat_ErrorInfo_);
			return cb_onError_Lcom_twilio_chat_ErrorInfo_;
		}

		static void n_OnError_Lcom_twilio_chat_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			// DoNotTransfer is used because both references belong to the JNI call, so the
			// wrappers must not delete them; a null errorInfo reference gives a null ErrorInfo.
			global::Com.Twilio.Chat.CallbackListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.CallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Twilio.Chat.ErrorInfo errorInfo = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorInfo);
		}
#pragma warning restore 0169

		static Delegate cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Twilio.Chat.CallbackListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.CallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result arrives untyped, and the subclass's OnSuccess decides what to cast it to.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='CallbackListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ErrorInfo']]"
		[Register ("onError", "(Lcom/twilio/chat/ErrorInfo;)V", "GetOnError_Lcom_twilio_chat_ErrorInfo_Handler")]
		public virtual unsafe void OnError (global::Com.Twilio.Chat.ErrorInfo errorInfo)
		{
			const string __id = "onError.(Lcom/twilio/chat/ErrorInfo;)V";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null errorInfo goes to Java as a null reference.
			__args [0] = new JniArgumentValue (errorInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorInfo).Handle);
			// Dispatches virtually into Java's onError. When a managed subclass overrides OnError
			// and calls base, Java.Interop makes a non-virtual call instead, so the Java
			// implementation runs rather than the override again.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='CallbackListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		public abstract void OnSuccess (global::Java.Lang.Object p0);
	}
}
