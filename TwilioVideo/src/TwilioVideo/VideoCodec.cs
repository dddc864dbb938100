/*
 * Wraps a Java VideoCodec object so managed code can read its name, and lets a managed subclass
 * supply that name back to Java. Outgoing calls to Name go through the shared member table in
 * _members, while Java's calls to getName come in through the cached handler and n_GetName.
 * VideoCodecInvoker is the concrete wrapper used when a Java codec has no managed subclass of its
 * own.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoCodec']"
	[global::Android.Runtime.RegisterAttribute ("com/twilio/video/VideoCodec", DoNotGenerateAcw=true)]
	public abstract class VideoCodec : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoCodec", typeof (VideoCodec));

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
	
		protected VideoCodec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		static Delegate cb_getName;
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}
	
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// Java still owns native__this, so the peer is looked up with DoNotTransfer; the
			// string goes back to Java as a new local reference.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<TwilioVideo.VideoCodec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Name);
		}
		
	
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe VideoCodec (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this peer is being
			// attached to it, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;
	
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The handle is set before the Java constructor runs, so overridden methods it
				// calls can already find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if creation throws, so the Java string made for the argument is
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoCodec']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
	
	/// <summary>
	/// A concrete type is needed because the abstract VideoCodec cannot be instantiated to wrap a
	/// Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/VideoCodec", DoNotGenerateAcw=true)]
	internal class VideoCodecInvoker : VideoCodec {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoCodec", typeof (VideoCodecInvoker));
	
		public VideoCodecInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
	}
	
}
