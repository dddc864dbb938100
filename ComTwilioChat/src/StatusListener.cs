/*
 * Managed side of the Java callback com/twilio/chat/StatusListener. A C# subclass gets its Java
 * instance through the parameterless constructor. When Java calls onSuccess or onError, the getter
 * named in the method's Register attribute hands over a cached delegate to a static n_ method.
 * That method finds the managed object for the Java reference and calls its virtual OnSuccess or
 * OnError, so the subclass's override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='StatusListener']"
	/// <summary>
	/// Tells how an operation with no result ended (Channel.Join, Leave...): OnSuccess, or OnError
	/// with the service's ErrorInfo. Subclass it and override OnSuccess; the base OnError is Java's.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/StatusListener", DoNotGenerateAcw=true)]
	public abstract partial class StatusListener : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/StatusListener", typeof (StatusListener));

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

		protected StatusListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='StatusListener']/constructor[@name='StatusListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StatusListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is already tied to this peer, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The three steps must run in this order. The Java instance is created for GetType(),
			// so a subclass gets its own Java class. SetHandle then gives its local reference to
			// this object, and FinishCreateInstance runs only once the handle is set.
			JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Made at most once by the getter below and reused for every later onError call.
		/// </summary>
		static Delegate cb_onError_Lcom_twilio_chat_ErrorInfo_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_twilio_chat_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_chat_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_chat_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_chat_ErrorInfo_);
			return cb_onError_Lcom_twilio_chat_ErrorInfo_;
		}

		/// <summary>
		/// Both references are borrowed (DoNotTransfer) and looked up as managed objects. OnError
		/// is then called on the managed instance, so a C# override runs.
		/// </summary>
		static void n_OnError_Lcom_twilio_chat_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			global::Com.Twilio.Chat.StatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.StatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Twilio.Chat.ErrorInfo errorInfo = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.ErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorInfo);
		}
#pragma warning restore 0169

		static Delegate cb_onSuccess;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess;
		}

		/// <summary>
		/// The same bridge for onSuccess, which takes no argument; OnSuccess is abstract, so the
		/// subclass's version always runs.
		/// </summary>
		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Twilio.Chat.StatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.StatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='StatusListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ErrorInfo']]"
		[Register ("onError", "(Lcom/twilio/chat/ErrorInfo;)V", "GetOnError_Lcom_twilio_chat_ErrorInfo_Handler")]
		public virtual unsafe void OnError (global::Com.Twilio.Chat.ErrorInfo errorInfo)
		{
			const string __id = "onError.(Lcom/twilio/chat/ErrorInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null ErrorInfo becomes a null Java reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue (errorInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorInfo).Handle);
			// Calls Java's onError on this object's Java instance.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='StatusListener']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public abstract void OnSuccess ();
	}
}
