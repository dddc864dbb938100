/*
 * Wraps the Java classes com.twilio.video.ConnectOptions and its nested Builder so that managed
 * code can assemble connection options through JNI. A Builder is created from an access token.
 * Each setter passes one argument to the Java method of the same name and returns the builder that
 * Java hands back. Build then returns the finished options as a new managed wrapper. Every call
 * turns managed arguments into JNI local references, invokes the Java method by name and signature
 * through the class's static JniPeerMembers, and deletes those references afterwards. Neither
 * wrapper keeps any state beyond its Java handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions']"
	/// <summary>
	/// What Video.Connect connects with: the access token, the room's name and the local tracks to
	/// publish. Made with ConnectOptions.Builder.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/ConnectOptions", DoNotGenerateAcw=true)]
	public sealed partial class ConnectOptions : global::Java.Lang.Object {
		/// <summary>
		/// One per class: binds the JNI name com/twilio/video/ConnectOptions to this managed type
		/// and supplies the method and field lookups that its members go through.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/ConnectOptions", typeof (ConnectOptions));

		/// <summary>
		/// Handle of the Java class object, read from _members; new hides the base member of the
		/// same name so this type reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java ConnectOptions that already exists, such as the one Build returns; transfer
		/// says whether the wrapper takes over the given reference.
		/// </summary>
		internal ConnectOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions.Builder']"
		/// <summary>
		/// Builds ConnectOptions: new Builder (token).RoomName (name).AudioTracks (..).VideoTracks (..).Build ().
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/ConnectOptions$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The nested class has its own lookups, because its JNI name joins the outer and inner
			/// names with '$'.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/ConnectOptions$Builder", typeof (Builder));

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
			/// Wraps a Java builder that already exists; the setters reach it through GetObject
			/// when they wrap the builder Java returns.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions.Builder']/constructor[@name='ConnectOptions.Builder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Builder (string accessToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The constructor's JNI signature: one java.lang.String argument and a void
				// return.
				const string __id = "(Ljava/lang/String;)V";

				// A wrapper that already holds a Java object must not create a second one, so
				// construction stops here.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The token becomes a local reference to a Java string; the finally block deletes
				// it whether or not construction throws.
				IntPtr native_accessToken = JNIEnv.NewString (accessToken);
				try {
					// The one-slot argument array lives on the stack, so it needs no freeing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_accessToken);
					// StartCreateInstance creates the Java object for this wrapper's runtime type.
					// SetHandle binds it and takes over the returned local reference.
					// FinishCreateInstance then completes construction with the same arguments, so
					// the handle has to be set before that call.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_accessToken);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions.Builder']/method[@name='audioTracks' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.twilio.video.LocalAudioTrack&gt;']]"
			[Register ("audioTracks", "(Ljava/util/List;)Lcom/twilio/video/ConnectOptions$Builder;", "")]
			public unsafe global::TwilioVideo.ConnectOptions.Builder AudioTracks (global::System.Collections.Generic.IList<global::TwilioVideo.LocalAudioTrack> audioTracks)
			{
				// The lookup key joins the Java method name and its JNI signature with a dot: a
				// java.util.List goes in and a Builder comes out.
				const string __id = "audioTracks.(Ljava/util/List;)Lcom/twilio/video/ConnectOptions$Builder;";
				// Copies the managed list into a Java list held by a local reference; the finally
				// block frees that reference after the call.
				IntPtr native_audioTracks = global::Android.Runtime.JavaList<global::TwilioVideo.LocalAudioTrack>.ToLocalJniHandle (audioTracks);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_audioTracks);
					// Invokes audioTracks virtually on the Java builder. GetObject wraps the
					// builder Java returns and takes over its local reference, so calls can chain.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.ConnectOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_audioTracks);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/twilio/video/ConnectOptions;", "")]
			public unsafe global::TwilioVideo.ConnectOptions Build ()
			{
				const string __id = "build.()Lcom/twilio/video/ConnectOptions;";
				// build takes no arguments, so null stands in for the argument array; the result
				// is wrapped as ConnectOptions.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.ConnectOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions.Builder']/method[@name='roomName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("roomName", "(Ljava/lang/String;)Lcom/twilio/video/ConnectOptions$Builder;", "")]
			public unsafe global::TwilioVideo.ConnectOptions.Builder RoomName (string roomName)
			{
				const string __id = "roomName.(Ljava/lang/String;)Lcom/twilio/video/ConnectOptions$Builder;";
				// Same pattern as the constructor: the name reaches Java as a string local
				// reference, which is deleted after the call.
				IntPtr native_roomName = JNIEnv.NewString (roomName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_roomName);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.ConnectOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_roomName);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='ConnectOptions.Builder']/method[@name='videoTracks' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.twilio.video.LocalVideoTrack&gt;']]"
			[Register ("videoTracks", "(Ljava/util/List;)Lcom/twilio/video/ConnectOptions$Builder;", "")]
			public unsafe global::TwilioVideo.ConnectOptions.Builder VideoTracks (global::System.Collections.Generic.IList<global::TwilioVideo.LocalVideoTrack> videoTracks)
			{
				const string __id = "videoTracks.(Ljava/util/List;)Lcom/twilio/video/ConnectOptions$Builder;";
				// Works like AudioTracks, but with a list of LocalVideoTrack passed to
				// videoTracks.
				IntPtr native_videoTracks = global::Android.Runtime.JavaList<global::TwilioVideo.LocalVideoTrack>.ToLocalJniHandle (videoTracks);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_videoTracks);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.ConnectOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_videoTracks);
				}
			}
		}
	}
}
