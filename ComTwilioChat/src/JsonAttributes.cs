/*
 * Binds Java com/twilio/chat/Attributes as JsonAttributes, either by wrapping an instance the
 * runtime hands over or by building a new one from an org.json JSONObject. Both paths end with
 * this peer holding the Java handle. The static _members table, keyed by the Java class name,
 * serves the handle lookups and the constructor call alike.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Attributes']"
	/// <summary>
	/// The JSON attributes of a channel or message (Java com.twilio.chat.Attributes). ToString gives
	/// Java's toString(), which is the JSON text.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Attributes", DoNotGenerateAcw=true)]
	public sealed partial class JsonAttributes : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Attributes", typeof (JsonAttributes));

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

		internal JsonAttributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.chat']/class[@name='Attributes']/constructor[@name='Attributes' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe JsonAttributes (global::Org.Json.JSONObject jsonObject) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/json/JSONObject;)V";

			// A handle set during base construction means a Java object already exists for this
			// peer, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null jsonObject is passed to the Java constructor as a null reference.
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is set before FinishCreateInstance so that the call runs the Java
			// constructor against this peer, and TransferLocalRef lets the peer own the local
			// reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
	}
}
