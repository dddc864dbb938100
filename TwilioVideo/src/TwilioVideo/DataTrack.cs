/*
 * Binds the abstract Java class com.twilio.video.DataTrack to managed code and pairs it with an
 * internal concrete wrapper. The managed class is abstract and cannot be instantiated.
 * DataTrackInvoker is registered under the same Java name, which gives the runtime a type it can
 * create when it wraps a Java DataTrack and no more specific managed type applies.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='DataTrack']"
	/// <summary>
	/// A track that carries messages instead of media; RemoteDataTrack is one.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/DataTrack", DoNotGenerateAcw=true)]
	public abstract partial class DataTrack : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/DataTrack", typeof (DataTrack));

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
		/// Protected, so subclasses such as LocalDataTrack wrap their Java handles through it.
		/// </summary>
		protected DataTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/twilio/video/DataTrack", DoNotGenerateAcw=true)]
	internal partial class DataTrackInvoker : DataTrack {
		/// <summary>
		/// Wraps a Java DataTrack handle and adds no behaviour of its own.
		/// </summary>
		public DataTrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the same Java class but to the invoker's managed type, which is the type
		/// ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/DataTrack", typeof (DataTrackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
