/*
 * Managed handles for the Java class tvi.webrtc.CameraEnumerationAndroid and its nested
 * CaptureFormat class. Both carry only peer plumbing: static metadata naming the JNI class, the
 * class handle the runtime uses for member lookups, and an internal constructor that wraps an
 * existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='CameraEnumerationAndroid']"
	/// <summary>
	/// What the cameras of an Android device can capture.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/CameraEnumerationAndroid", DoNotGenerateAcw=true)]
	public sealed partial class CameraEnumerationAndroid : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraEnumerationAndroid", typeof (CameraEnumerationAndroid));

		/// <summary>
		/// Hides the inherited class_ref with this class's own handle.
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
		/// Wraps an existing reference, and transfer says whether the wrapper takes over the
		/// handle.
		/// </summary>
		internal CameraEnumerationAndroid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='CameraEnumerationAndroid.CaptureFormat']"
		/// <summary>
		/// A camera's capture format: its size and frame-rate range.
		/// </summary>
		[global::Android.Runtime.Register ("tvi/webrtc/CameraEnumerationAndroid$CaptureFormat", DoNotGenerateAcw=true)]
		public sealed partial class CaptureFormat : global::Java.Lang.Object {
			/// <summary>
			/// The $ in the JNI name marks CaptureFormat as nested inside CameraEnumerationAndroid,
			/// and this _members is kept separate from the outer class's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/CameraEnumerationAndroid$CaptureFormat", typeof (CameraEnumerationAndroid.CaptureFormat));

			/// <summary>
			/// Hides the outer class's class_ref as well, so CaptureFormat resolves its own Java
			/// class.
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
			/// Wraps an existing CaptureFormat reference in the same way the outer constructor
			/// does.
			/// </summary>
			internal CaptureFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
