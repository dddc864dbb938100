using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='InternalPaginator']"
	/// <summary>
	/// One page of a list the SDK fetches; Paginator gives it typed.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/InternalPaginator", DoNotGenerateAcw=true)]
	public sealed partial class InternalPaginator : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/InternalPaginator", typeof (InternalPaginator));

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

		internal InternalPaginator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe bool HasNextPage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='InternalPaginator']/method[@name='hasNextPage' and count(parameter)=0]"
			[Register ("hasNextPage", "()Z", "")]
			get {
				const string __id = "hasNextPage.()Z";
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Object> Items {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='InternalPaginator']/method[@name='getItems' and count(parameter)=0]"
			[Register ("getItems", "()Ljava/util/List;", "")]
			get {
				const string __id = "getItems.()Ljava/util/List;";
				// Each item is wrapped as its most derived bound type, so Paginator can cast it.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int PageSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='InternalPaginator']/method[@name='getPageSize' and count(parameter)=0]"
			[Register ("getPageSize", "()I", "")]
			get {
				const string __id = "getPageSize.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='InternalPaginator']/method[@name='requestNextPage' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener']]"
		[Register ("requestNextPage", "(Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void RequestNextPage (global::Com.Twilio.Chat.CallbackListener listener)
		{
			// The next page arrives at the listener as another InternalPaginator.
			const string __id = "requestNextPage.(Lcom/twilio/chat/CallbackListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}
}
