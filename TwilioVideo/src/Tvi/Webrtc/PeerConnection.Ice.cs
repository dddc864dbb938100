/*
 * Declares three peers nested in PeerConnection, for Java tvi.webrtc.PeerConnection$IceServer,
 * $IceConnectionState and $IceGatheringState. Each keeps its own static _members entry under its
 * nested JNI name and answers class_ref, JniPeerMembers and the threshold class and type from it.
 * IceServer derives from Java.Lang.Object; the two state types derive from Java.Lang.Enum, so each
 * value is a Java enum constant object that crosses JNI as a handle, which is how IObserverInvoker
 * passes them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	public partial class PeerConnection {

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.IceServer']"
		/// <summary>
		/// A STUN or TURN server a peer connection gathers ICE candidates from.
		/// </summary>
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$IceServer", DoNotGenerateAcw=true)]
		public sealed partial class IceServer : global::Java.Lang.Object {
			/// <summary>
			/// The $ is how JNI spells a nested Java class; a dot here would not resolve the class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$IceServer", typeof (PeerConnection.IceServer));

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
			/// Adopts an existing Java IceServer; ownership of the incoming reference follows
			/// transfer.
			/// </summary>
			internal IceServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.IceConnectionState']"
		/// <summary>
		/// The state of a peer connection's ICE connection, as IObserver.OnIceConnectionChange
		/// reports it.
		/// </summary>
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$IceConnectionState", DoNotGenerateAcw=true)]
		public sealed partial class IceConnectionState : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$IceConnectionState", typeof (PeerConnection.IceConnectionState));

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
			/// Enum constants are not created on the managed side; n_OnIceConnectionChange wraps
			/// the constant Java passes in through GetObject with DoNotTransfer.
			/// </summary>
			internal IceConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.IceGatheringState']"
		/// <summary>
		/// The state of a peer connection's ICE gathering, as IObserver.OnIceGatheringChange
		/// reports it.
		/// </summary>
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$IceGatheringState", DoNotGenerateAcw=true)]
		public sealed partial class IceGatheringState : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$IceGatheringState", typeof (PeerConnection.IceGatheringState));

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
			/// Same pattern as IceConnectionState; OnIceGatheringChange hands an instance back to
			/// Java as its Handle, or IntPtr.Zero for null.
			/// </summary>
			internal IceGatheringState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
