/*
 * Exposes the static entry points of the Java Video class to managed code: reading and setting the
 * global log level, setting a per-module log level, reading the version string, and connecting to
 * a room. Each call looks up its Java method in the shared _members table by a "name.signature"
 * key. Arguments are passed as JNI handles in a stack buffer. Any returned local reference goes to
 * GetObject or GetString, which take ownership of it. VideoInvoker is the concrete type the
 * runtime uses to wrap Java Video references, because Video itself is abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	/// <summary>
	/// Java class: com.twilio.video.Video
	/// </summary>
	[global::Android.Runtime.Register("com/twilio/video/Video", DoNotGenerateAcw = true)]
	public abstract class Video : Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// The runtime compares an instance's actual type with ThresholdClass and ThresholdType to
		/// decide whether a call on it comes from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Video(IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java method: com.twilio.video.Video.<init>
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe Video () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists, as when Java itself
			// constructed it and then activated this managed peer, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() creates the Java object for the most derived managed type;
			// SetHandle with TransferLocalRef makes this wrapper own the new reference before
			// FinishCreateInstance runs the Java no-argument constructor.
			Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly Java.Interop.JniPeerMembers _members =
			new Android.Runtime.XAPeerMembers ("com/twilio/video/Video", typeof (Video));

		/// <summary>
		/// Java methods: com.twilio.video.Video.getLogLevel / setLogLevel
		/// Java type: com.twilio.video.LogLevel
		/// </summary>
		public static unsafe LogLevel LogLevel {
			[global::Android.Runtime.Register ("getLogLevel", "()Lcom/twilio/video/LogLevel;", "")]
			get {
				// TransferLocalRef lets GetObject wrap and then release the returned local
				// reference; a Java null gives a null LogLevel.
				return Java.Lang.Object.GetObject<LogLevel> (_members.StaticMethods.InvokeObjectMethod ("getLogLevel.()Lcom/twilio/video/LogLevel;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setLogLevel", "(Lcom/twilio/video/LogLevel;)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value reaches Java as a null reference; the stack buffer is valid only
				// during this call.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setLogLevel.(Lcom/twilio/video/LogLevel;)V", __args);
			}
		}

		/// <summary>
		/// Java method: com.twilio.video.Video.getVersion
		/// Java type: java.lang.String
		/// </summary>
		public static unsafe string Version {
			[global::Android.Runtime.Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				// GetString builds the managed string and takes over the local reference.
				return Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getVersion.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='Video']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.twilio.video.ConnectOptions'] and parameter[3][@type='com.twilio.video.Room.Listener']]"
		[global::Android.Runtime.Register ("connect", "(Landroid/content/Context;Lcom/twilio/video/ConnectOptions;Lcom/twilio/video/Room$Listener;)Lcom/twilio/video/Room;", "")]
		public static unsafe Room Connect (global::Android.Content.Context context, ConnectOptions connectOptions, Room.IListener roomListener)
		{
			const string __id = "connect.(Landroid/content/Context;Lcom/twilio/video/ConnectOptions;Lcom/twilio/video/Room$Listener;)Lcom/twilio/video/Room;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Null arguments reach Java as null; a non-null roomListener must derive from
			// Java.Lang.Object, otherwise this cast throws InvalidCastException.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((connectOptions == null) ? IntPtr.Zero : ((Java.Lang.Object) connectOptions).Handle);
			__args [2] = new JniArgumentValue ((roomListener == null) ? IntPtr.Zero : ((Java.Lang.Object) roomListener).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return Java.Lang.Object.GetObject<Room> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='Video']/method[@name='setModuleLogLevel' and count(parameter)=2 and parameter[1][@type='com.twilio.video.LogModule'] and parameter[2][@type='com.twilio.video.LogLevel']]"
		[global::Android.Runtime.Register ("setModuleLogLevel", "(Lcom/twilio/video/LogModule;Lcom/twilio/video/LogLevel;)V", "")]
		public static unsafe void SetModuleLogLevel (LogModule module, LogLevel level)
		{
			const string __id = "setModuleLogLevel.(Lcom/twilio/video/LogModule;Lcom/twilio/video/LogLevel;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((module == null) ? IntPtr.Zero : ((Java.Lang.Object) module).Handle);
			__args [1] = new JniArgumentValue ((level == null) ? IntPtr.Zero : ((Java.Lang.Object) level).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
	
	/// <summary>
	/// The runtime instantiates this concrete subclass when it must wrap a Java Video reference,
	/// since the abstract Video cannot be created directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/Video", DoNotGenerateAcw=true)]
	internal class VideoInvoker : Video
	{
		public VideoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A member table of its own makes ThresholdType equal VideoInvoker, so invoker instances
		/// are not taken for managed subclasses.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/twilio/video/Video", typeof (VideoInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
