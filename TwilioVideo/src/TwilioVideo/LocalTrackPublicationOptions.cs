/*
 * Managed wrapper over the Java LocalTrackPublicationOptions class. Either constructor creates the
 * Java object through JNI and binds it to this instance, and Priority reads the value back by
 * calling getPriority on it. Lookups of the class, its constructors and getPriority go through the
 * static _members table, keyed by strings that join a member name and its JNI signature. When a
 * Java-side call to getPriority must reach managed code, the runtime gets a delegate from
 * GetGetPriorityHandler, and n_GetPriority forwards to the virtual Priority property.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackPublicationOptions']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalTrackPublicationOptions", DoNotGenerateAcw=true)]
	public partial class LocalTrackPublicationOptions : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every instance; it resolves the Java class once and caches member IDs looked
		/// up by their name-plus-signature keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalTrackPublicationOptions", typeof (LocalTrackPublicationOptions));

		static Delegate cb_getPriority;
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected LocalTrackPublicationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackPublicationOptions']/constructor[@name='LocalTrackPublicationOptions' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LocalTrackPublicationOptions ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this instance,
			// so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The reference from the first step is attached before FinishCreateInstance runs, and
			// TransferLocalRef hands its ownership to this wrapper.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackPublicationOptions']/constructor[@name='LocalTrackPublicationOptions' and count(parameter)=1 and parameter[1][@type='TrackPriority']]"
		[Register (".ctor", "(Lcom/twilio/video/TrackPriority;)V", "")]
		public unsafe LocalTrackPublicationOptions (global::TwilioVideo.TrackPriority priority)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/twilio/video/TrackPriority;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null priority reaches the Java constructor as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue ((priority == null) ? IntPtr.Zero : ((global::Java.Lang.Object) priority).Handle);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate GetGetPriorityHandler ()
		{
			// The delegate is built on the first request and cached in cb_getPriority for later
			// registrations.
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPriority);
			return cb_getPriority;
		}

		static IntPtr n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is borrowed from the Java caller and must not be
			// released here.
			global::TwilioVideo.LocalTrackPublicationOptions __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.LocalTrackPublicationOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property so that a managed override supplies the value, which is
			// then returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Priority);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackPublicationOptions']/method[@name='getPriority' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.TrackPriority Priority {
			[Register ("getPriority", "()Lcom/twilio/video/TrackPriority;", "GetGetPriorityHandler")]
			get {
				const string __id = "getPriority.()Lcom/twilio/video/TrackPriority;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned wrapper ownership of the local reference
					// produced by the call.
					return global::Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
