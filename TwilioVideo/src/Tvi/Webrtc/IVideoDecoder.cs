/*
 * Declares the Java VideoDecoder interface as a managed interface with no members of its own,
 * along with the invoker that wraps Java objects implementing it; the Register attribute on the
 * interface names that invoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {
	// Metadata.xml XPath interface reference: path="/api/package[@name='tvi.webrtc']/interface[@name='VideoDecoder']"
	/// <summary>
	/// A video decoder, as IVideoDecoderFactory.CreateDecoder makes it.
	/// </summary>
	[Register ("tvi/webrtc/VideoDecoder", "", "Tvi.Webrtc.IVideoDecoderInvoker")]
	public partial interface IVideoDecoder : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("tvi/webrtc/VideoDecoder", DoNotGenerateAcw=true)]
	internal partial class IVideoDecoderInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.IVideoDecoder {

		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoDecoder", typeof (IVideoDecoderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoDecoder"));
			return handle;
		}

		/// <summary>
		/// Unlike the other invokers, this one keeps no class reference and overrides neither
		/// ThresholdClass nor Dispose; construction only checks the handle with Validate and hands
		/// it to the base peer.
		/// </summary>
		public IVideoDecoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		}
	}
}
