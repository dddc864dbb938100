/*
 * Wraps the Java class tvi.webrtc.VideoFrame together with the buffer interfaces nested in it:
 * Buffer, and I420Buffer and TextureBuffer, which extend it. Each interface has an invoker, a
 * concrete class that gives a managed peer to a Java object known only by the interface. Each
 * invoker checks its handle against its own Java interface before the base constructor takes it,
 * so a handle to an object of the wrong class fails at once with InvalidCastException and never
 * becomes a mistyped wrapper. The frame and the invokers keep separate JniPeerMembers, each bound
 * to its own Java name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoFrame']"
	/// <summary>
	/// A WebRTC video frame: its buffer, rotation and timestamp.
	/// </summary>
	[global::Android.Runtime.Register ("tvi/webrtc/VideoFrame", DoNotGenerateAcw=true)]
	public sealed partial class VideoFrame : global::Java.Lang.Object {
		/// <summary>
		/// Binds the frame class itself; the nested invokers each hold their own binding under
		/// their own '$' name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoFrame", typeof (VideoFrame));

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
		/// Wraps an existing Java frame; transfer says whether this peer takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		internal VideoFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='tvi.webrtc']/interface[@name='VideoFrame.Buffer']"
		/// <summary>
		/// The pixels of a video frame, in some representation.
		/// </summary>
		[Register ("tvi/webrtc/VideoFrame$Buffer", "", "Tvi.Webrtc.VideoFrame/IBufferInvoker")]
		public partial interface IBuffer : IJavaObject, IJavaPeerable {
		}

		[global::Android.Runtime.Register ("tvi/webrtc/VideoFrame$Buffer", DoNotGenerateAcw=true)]
		internal partial class IBufferInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.VideoFrame.IBuffer {

			/// <summary>
			/// Registered under typeof(IBufferInvoker), so the binding maps the Java Buffer
			/// interface to this concrete invoker class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoFrame$Buffer", typeof (IBufferInvoker));

			/// <summary>
			/// Private and static: only Validate uses it, as the class to test handles against.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runs inside the base constructor call, so it checks the handle before any wrapper
			/// state exists and returns it unchanged if the check passes.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// A handle whose object does not implement Buffer throws; the message names the
				// object's own Java class and the type wanted.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoFrame.Buffer"));
				return handle;
			}

			/// <summary>
			/// Validate is evaluated as the argument of the base call, so a handle of the wrong
			/// class throws before Java.Lang.Object takes ownership of it.
			/// </summary>
			public IBufferInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='tvi.webrtc']/interface[@name='VideoFrame.I420Buffer']"
		/// <summary>
		/// A frame's pixels as YUV 4:2:0 planes.
		/// </summary>
		[Register ("tvi/webrtc/VideoFrame$I420Buffer", "", "Tvi.Webrtc.VideoFrame/II420BufferInvoker")]
		public partial interface II420Buffer : global::Tvi.Webrtc.VideoFrame.IBuffer, IJavaObject, IJavaPeerable {
		}

		[global::Android.Runtime.Register ("tvi/webrtc/VideoFrame$I420Buffer", DoNotGenerateAcw=true)]
		internal partial class II420BufferInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.VideoFrame.II420Buffer {

			/// <summary>
			/// Binds the I420Buffer interface under this invoker's type, apart from the Buffer
			/// binding above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoFrame$I420Buffer", typeof (II420BufferInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Same guard as in IBufferInvoker, but tested against I420Buffer; for example, a
			/// handle to an object that only implements TextureBuffer fails here even though it
			/// would pass the Buffer check.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoFrame.I420Buffer"));
				return handle;
			}

			/// <summary>
			/// The check runs before the base constructor, so a wrapper never exists for a handle
			/// that failed it.
			/// </summary>
			public II420BufferInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='tvi.webrtc']/interface[@name='VideoFrame.TextureBuffer']"
		/// <summary>
		/// A frame's pixels in an OpenGL texture.
		/// </summary>
		[Register ("tvi/webrtc/VideoFrame$TextureBuffer", "", "Tvi.Webrtc.VideoFrame/ITextureBufferInvoker")]
		public partial interface ITextureBuffer : global::Tvi.Webrtc.VideoFrame.IBuffer, IJavaObject, IJavaPeerable {
		}

		[global::Android.Runtime.Register ("tvi/webrtc/VideoFrame$TextureBuffer", DoNotGenerateAcw=true)]
		internal partial class ITextureBufferInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.VideoFrame.ITextureBuffer {

			/// <summary>
			/// Binds the TextureBuffer interface under this invoker's type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoFrame$TextureBuffer", typeof (ITextureBufferInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Tests the handle against TextureBuffer; an I420-only object fails here and passes
			/// only the Buffer check, because both interfaces extend Buffer.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoFrame.TextureBuffer"));
				return handle;
			}

			/// <summary>
			/// Validate runs first through the base call, so only handles that passed the
			/// TextureBuffer check reach Java.Lang.Object.
			/// </summary>
			public ITextureBufferInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			}
		}
	}
}
