/*
 * Binds the abstract Java class com.twilio.video.AudioCodec. Because an abstract type cannot be
 * instantiated, AudioCodecInvoker is a concrete subclass, registered under the same Java name,
 * through which a Java codec object can still get a managed peer. Neither type binds any Java
 * method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='AudioCodec']"
	/// <summary>
	/// An audio codec a room may use; IsacCodec is one.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/AudioCodec", DoNotGenerateAcw=true)]
	public abstract partial class AudioCodec : global::Java.Lang.Object {
		/// <summary>
		/// Binding for the abstract base; the invoker below keeps a separate binding under its own
		/// managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/AudioCodec", typeof (AudioCodec));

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
		/// Protected, so only subclasses such as the invoker can wrap an existing Java codec
		/// through this base.
		/// </summary>
		protected AudioCodec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/twilio/video/AudioCodec", DoNotGenerateAcw=true)]
	internal partial class AudioCodecInvoker : AudioCodec {
		/// <summary>
		/// Passes the handle straight to the base without any instance check, unlike interface
		/// invokers that validate theirs first.
		/// </summary>
		public AudioCodecInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Same Java class as the base, but registered under typeof(AudioCodecInvoker), so
		/// ThresholdType reports the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/AudioCodec", typeof (AudioCodecInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
