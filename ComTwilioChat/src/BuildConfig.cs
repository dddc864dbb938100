/*
 * Mirrors the build constants of a Java BuildConfig class as C# constants, and adds the plumbing
 * that ties a managed object to a Java instance of that class. Because the values are const, C#
 * copies them into each calling assembly at compile time, so reading them makes no JNI call, and a
 * changed value needs its callers rebuilt. The shared _members table names the Java class. The
 * handle and type properties report that class to the Java.Lang.Object base, and the constructors
 * either wrap an existing Java reference or create a new Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Twilio.Chat;




namespace Com.Twilio.Chat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/twilio/chat/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='APPLICATION_ID' and count(value)!=0]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.twilio.chat";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='BUILD_TYPE' and count(value)!=0]"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='DEBUG' and count(value)!=0]"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='FLAVOR' and count(value)!=0]"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME' and count(value)!=0]"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.twilio.chat";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='VERSION_CODE' and count(value)!=0]"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) -1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='BuildConfig']/field[@name='VERSION_NAME' and count(value)!=0]"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "5.1.1-42a85b09";

		/// <summary>
		/// Binds this type to the Java class by its JNI name. The peer properties and the
		/// constructor below all look up the class and its constructor through this one static
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/BuildConfig", typeof (BuildConfig));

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
		/// Wraps a Java reference that already exists; transfer tells the base class whether it now
		/// owns that reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the managed object is being built for a Java instance
			// that exists, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;
			
			// The new Java object is allocated first. TransferLocalRef then makes this wrapper own
			// its local reference, and only after that does FinishCreateInstance run the ()V
			// constructor, so the constructor runs against a peer whose handle is already set.
			JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
