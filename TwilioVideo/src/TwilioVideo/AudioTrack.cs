/*
 * Binds the abstract Java class com.twilio.video.AudioTrack and implements ITrack. Its two
 * read-only properties each make one JNI call per read, so neither value is cached and each read
 * shows the current state of the Java track. AudioTrackInvoker is a concrete subclass with no
 * members of its own, so a Java track object can still be wrapped even though the base is
 * abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='AudioTrack']"
	/// <summary>
	/// A track of audio, local or remote: whether it is enabled, and its name.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/AudioTrack", DoNotGenerateAcw=true)]
	public abstract partial class AudioTrack : global::Java.Lang.Object, global::TwilioVideo.ITrack {
		/// <summary>
		/// Every JNI call in this class goes through this binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/AudioTrack", typeof (AudioTrack));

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
		/// Protected, because the class is abstract; subclasses such as the invoker pass an
		/// existing Java handle through here.
		/// </summary>
		protected AudioTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='AudioTrack']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "")]
			get {
				// The id is the Java method name, a dot, then its JNI signature: ()Z means no
				// arguments and a boolean result.
				const string __id = "isEnabled.()Z";
				// Each read makes a new JNI call, so the result follows the Java track's enabled
				// state at that moment.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='AudioTrack']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				// The signature ()Ljava/lang/String; means no arguments and a java.lang.String
				// result.
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The call returns a local JNI reference; TransferLocalRef hands it to GetString,
				// which turns it into a .NET string and takes over releasing the reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/twilio/video/AudioTrack", DoNotGenerateAcw=true)]
	internal partial class AudioTrackInvoker : AudioTrack {
		/// <summary>
		/// Passes the handle straight to the base, with no check of the object's Java class.
		/// </summary>
		public AudioTrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Same Java class, but keyed to the invoker type, so ThresholdType reports
		/// AudioTrackInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/AudioTrack", typeof (AudioTrackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
