using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	/// <summary>
	///   <para>Enumeration of ICE candidate pair state.</para>
	/// </summary>
	/// <java-name>com/twilio/video/IceCandidatePairState</java-name>
	[global::Android.Runtime.Register (@"com/twilio/video/IceCandidatePairState", DoNotGenerateAcw=true)]
	public sealed class IceCandidatePairState : global::Java.Lang.Enum {

		///  <summary>
		///     <para>Checks for this pair have been performed and have failed.</para>
		///   </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/field[@name='STATE_FAILED']"
		[Register ("STATE_FAILED")]
		public static global::TwilioVideo.IceCandidatePairState StateFailed {
			get {
				// Each read fetches the Java static field again and wraps it, so compare states
				// with Equals rather than by managed reference.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.IceCandidatePairState> (_members.StaticFields.GetObjectValue ("STATE_FAILED.Lcom/twilio/video/IceCandidatePairState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		///  <summary>
		///     <para>Checks have not started to be performed on this pair.</para>
		///   </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/field[@name='STATE_FROZEN']"
		[Register ("STATE_FROZEN")]
		public static global::TwilioVideo.IceCandidatePairState StateFrozen {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.IceCandidatePairState> (_members.StaticFields.GetObjectValue ("STATE_FROZEN.Lcom/twilio/video/IceCandidatePairState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		///  <summary>
		///     <para>Checks are currently underway for this pair.</para>
		///   </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/field[@name='STATE_IN_PROGRESS']"
		[Register ("STATE_IN_PROGRESS")]
		public static global::TwilioVideo.IceCandidatePairState StateInProgress {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.IceCandidatePairState> (_members.StaticFields.GetObjectValue ("STATE_IN_PROGRESS.Lcom/twilio/video/IceCandidatePairState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		///  <summary>
		///     <para>Checks have been performed for this pair and it was successful.</para>
		///   </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/field[@name='STATE_SUCCEEDED']"
		[Register ("STATE_SUCCEEDED")]
		public static global::TwilioVideo.IceCandidatePairState StateSucceeded {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.IceCandidatePairState> (_members.StaticFields.GetObjectValue ("STATE_SUCCEEDED.Lcom/twilio/video/IceCandidatePairState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		///  <summary>
		///     <para>Checks have not started to be performed on this pair yet the ICE agent is ready to start any checks.</para>
		///   </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/field[@name='STATE_WAITING']"
		[Register ("STATE_WAITING")]
		public static global::TwilioVideo.IceCandidatePairState StateWaiting {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.IceCandidatePairState> (_members.StaticFields.GetObjectValue ("STATE_WAITING.Lcom/twilio/video/IceCandidatePairState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/video/IceCandidatePairState;", "")]
		public static unsafe global::TwilioVideo.IceCandidatePairState ValueOf (string name)
		{
			// The Java string is freed in finally, whether or not valueOf succeeds.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[] {
					new JniArgumentValue (native_name),
				};
				// Java's valueOf throws for an unknown name; the match is on the exact constant
				// name, such as STATE_FAILED.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/video/IceCandidatePairState;", __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.IceCandidatePairState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='IceCandidatePairState']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/video/IceCandidatePairState;", "")]
		public static unsafe global::TwilioVideo.IceCandidatePairState[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/video/IceCandidatePairState;";
			// Java returns a new array on every call, so changing the result does not affect later
			// calls.
			return (global::TwilioVideo.IceCandidatePairState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TwilioVideo.IceCandidatePairState));
		}

		/// <summary>
		/// new hides the base class_ref so this type resolves to its own Java class.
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
		/// Internal so that instances only come from the Java constants, never from managed code.
		/// </summary>
		internal IceCandidatePairState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/IceCandidatePairState", typeof (IceCandidatePairState));
	}
}
