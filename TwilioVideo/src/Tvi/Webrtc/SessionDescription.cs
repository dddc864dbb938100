/*
 * Wraps Java tvi.webrtc.SessionDescription objects as a sealed managed peer; every class and type
 * lookup goes through the static _members entry for that JNI name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='SessionDescription']"
	/// <summary>
	/// A WebRTC session description (offer or answer), as ISdpObserver receives it.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/SessionDescription", DoNotGenerateAcw=true)]
	public sealed partial class SessionDescription : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/SessionDescription", typeof (SessionDescription));

		/// <summary>
		/// The new modifier hides the class_ref of Java.Lang.Object, so code naming
		/// SessionDescription.class_ref gets this Java class's handle.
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
		/// Adopts an existing Java reference; transfer tells the base whether it now owns that
		/// handle.
		/// </summary>
		internal SessionDescription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
