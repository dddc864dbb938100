/*
 * Binds a Java test helper class: its constant values are mirrored as managed constants, and a
 * no-argument constructor and two static methods are forwarded to Java through JNI.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;
using TwilioVideo;

namespace TwilioVideo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']"
	[global::Android.Runtime.Register ("com/twilio/video/TestUtils", DoNotGenerateAcw=true)]
	public class TestUtils : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='FIVE_SECONDS']"
		[Register ("FIVE_SECONDS")]
		public const long FiveSeconds = (long) 5000;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='FOUR_SECONDS']"
		[Register ("FOUR_SECONDS")]
		public const long FourSeconds = (long) 4000;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='INVALID_REGION_TIMEOUT']"
		[Register ("INVALID_REGION_TIMEOUT")]
		public const long InvalidRegionTimeout = (long) 60;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='ONE_SECOND']"
		[Register ("ONE_SECOND")]
		public const long OneSecond = (long) 1000;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='SIP_TIMEOUT']"
		[Register ("SIP_TIMEOUT")]
		public const long SipTimeout = (long) 125;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='SMALL_WAIT']"
		[Register ("SMALL_WAIT")]
		public const long SmallWait = (long) 5000;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='STATE_TRANSITION_TIMEOUT']"
		[Register ("STATE_TRANSITION_TIMEOUT")]
		public const long StateTransitionTimeout = (long) 15;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='THREE_SECONDS']"
		[Register ("THREE_SECONDS")]
		public const long ThreeSeconds = (long) 3000;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/field[@name='TWO_SECONDS']"
		[Register ("TWO_SECONDS")]
		public const long TwoSeconds = (long) 2000;
		/// <summary>
		/// The constants above are C# compile-time values copied into every caller; if the Java
		/// values change, both this type and code using it must be rebuilt to see the new numbers.
		/// SmallWait and FiveSeconds carry the same value, 5000.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/TestUtils", typeof (TestUtils));

		/// <summary>
		/// Raw handle of the cached Java class reference, for other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java handle without running the Java constructor.
		/// </summary>
		protected TestUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/constructor[@name='TestUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TestUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, for example when Java created the object first, the
			// constructor stops here so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// No constructor arguments are needed, so null stands in for the argument array in
				// both the allocation step and the finishing step.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/method[@name='blockingWait' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("blockingWait", "(J)V", "")]
		public static unsafe void BlockingWait (long milliseconds)
		{
			// Static call on the Java class, so no instance or handle is needed. The signature
			// (J)V takes one 64-bit integer and returns nothing.
			const string __id = "blockingWait.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (milliseconds);
				// The JNI call is synchronous, so the calling managed thread is held for as long
				// as the Java method runs.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='TestUtils']/method[@name='isFTL' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isFTL", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsFTL (global::Android.Content.Context context)
		{
			// The signature takes a Context and returns a JNI boolean, which arrives here as a
			// managed bool.
			const string __id = "isFTL.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static dispatch on the class; the boolean result is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}
	}
}
