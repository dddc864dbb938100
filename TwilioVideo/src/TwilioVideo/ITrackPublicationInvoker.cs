/*
 * Lets managed code call a Java object that implements the TrackPublication interface, and lets
 * Java call back into a managed implementation. The constructor checks and wraps the handle and
 * keeps the object's runtime class as a global reference. Each property looks up its Java method
 * ID once against that class and calls it through JNI. The static n_ methods run the other way:
 * they resolve the managed object behind a Java handle and return its property value as a JNI
 * value.
 */
namespace TwilioVideo
{
	using System;
	using System.Runtime;
	using Android.Runtime;
	using Java.Interop;

	[Register ("com/twilio/video/TrackPublication", DoNotGenerateAcw=true)]
	internal class ITrackPublicationInvoker : Java.Lang.Object,
		ITrackPublication
	{

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ITrackPublication GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
            return Java.Lang.Object.GetObject<TwilioVideo.ITrackPublication>(handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException, naming the actual class, before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.TrackPublication"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference and zeroes it, so a second Dispose call skips the
		/// delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITrackPublicationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// call, so it is promoted to a global one that lives until Dispose, and the local is
			// released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_isTrackEnabled;
		static Delegate cb_isTrackEnabled;

		/// <summary>
		/// Builds the JNI callback delegate on first use and returns the same cached instance
		/// afterwards; the static field keeps it reachable, so it is not garbage collected.
		/// </summary>
		static Delegate GetIsTrackEnabledHandler ()
		{
			if (cb_isTrackEnabled == null)
				cb_isTrackEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrackEnabled);
			return cb_isTrackEnabled;
		}

		static bool n_IsTrackEnabled (IntPtr jnienv, IntPtr native__this)
		{
            // DoNotTransfer is used because the handle belongs to the Java caller, so the wrapper
            // must not release it.
            TwilioVideo.ITrackPublication __this = Java.Lang.Object.GetObject<TwilioVideo.ITrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTrackEnabled;
		}

		public bool IsTrackEnabled {
			get {
				if (id_isTrackEnabled == IntPtr.Zero)
					id_isTrackEnabled = JNIEnv.GetMethodID (class_ref, "isTrackEnabled", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isTrackEnabled);
			}
		}

		IntPtr id_getTrackName;
		static Delegate cb_getTrackName;

		static Delegate GetGetTrackNameHandler ()
		{
			if (cb_getTrackName == null)
				cb_getTrackName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackName);
			return cb_getTrackName;
		}

		static IntPtr n_GetTrackName (IntPtr jnienv, IntPtr native__this)
		{
            TwilioVideo.ITrackPublication __this = Java.Lang.Object.GetObject<TwilioVideo.ITrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackName);
		}

		public string TrackName {
			get {
				if (id_getTrackName == IntPtr.Zero)
					id_getTrackName = JNIEnv.GetMethodID (class_ref, "getTrackName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTrackName), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getTrackSid;
		static Delegate cb_getTrackSid;

		static Delegate GetGetTrackSidHandler ()
		{
			if (cb_getTrackSid == null)
				cb_getTrackSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackSid);
			return cb_getTrackSid;
		}

		static IntPtr n_GetTrackSid (IntPtr jnienv, IntPtr native__this)
		{
            TwilioVideo.ITrackPublication __this = Java.Lang.Object.GetObject<TwilioVideo.ITrackPublication>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackSid);
		}

		public string TrackSid {
			get {
				if (id_getTrackSid == IntPtr.Zero)
					id_getTrackSid = JNIEnv.GetMethodID (class_ref, "getTrackSid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTrackSid), JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/TrackPublication", typeof (ITrackPublicationInvoker));

	}
}
