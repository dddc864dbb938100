/*
 * Gives the abstract CallbackListener a concrete managed type for Java listener objects that have
 * no managed subclass, and forwards OnSuccess back to the Java object's onSuccess. OnError is
 * inherited and reaches Java through the base class.
 */
using System;
using Android.Runtime;
using Com.Twilio.Chat;
using Com.Twilio.Chat.Internal;
using Java.Interop;



namespace Com.Twilio.Chat {
	[global::Android.Runtime.Register ("com/twilio/chat/CallbackListener", DoNotGenerateAcw=true)]
	internal partial class CallbackListenerInvoker : global::Com.Twilio.Chat.CallbackListener {

		/// <summary>
		/// Keyed to the invoker's own type so that ThresholdType reports CallbackListenerInvoker
		/// rather than the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/CallbackListener", typeof (CallbackListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public CallbackListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='CallbackListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		public override unsafe void OnSuccess (global::Java.Lang.Object p0)
		{
			const string __id = "onSuccess.(Ljava/lang/Object;)V";
			// Takes a new local reference to p0, or IntPtr.Zero for null. The finally block
			// deletes it even if the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
