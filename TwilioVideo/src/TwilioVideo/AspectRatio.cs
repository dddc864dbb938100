/*
 * Wraps the Java class com.twilio.video.AspectRatio. It binds no constructor or fields, so the
 * width and height values are set and read only in Java, and managed code passes the object on as
 * a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='AspectRatio']"
	/// <summary>
	/// The ratio of a video's width to its height, as VideoConstraints.Builder takes it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/AspectRatio", DoNotGenerateAcw=true)]
	public sealed partial class AspectRatio : global::Java.Lang.Object {
		/// <summary>
		/// Names the Java class; every handle property in this class reads from this binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/AspectRatio", typeof (AspectRatio));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this peer stands
		/// for, for the Java.Lang.Object base when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal AspectRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
