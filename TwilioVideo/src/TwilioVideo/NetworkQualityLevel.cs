/*
 * Wraps the Java enum com.twilio.video.NetworkQualityLevel, whose seven constants are exposed as
 * static properties. Each property looks up a static field of the Java class by its name and JNI
 * type signature, reads the constant, and wraps it. This happens again on every access, because no
 * field in this class keeps the value on the managed side. The class derives from Java.Lang.Enum,
 * so every value it hands out refers to a Java enum object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']"
	/// <summary>
	/// The quality of a participant's network, from zero (worst) to five (best), or unknown.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/NetworkQualityLevel", DoNotGenerateAcw=true)]
	public sealed partial class NetworkQualityLevel : global::Java.Lang.Enum {
		/// <summary>
		/// Lookups for com/twilio/video/NetworkQualityLevel; the static properties read their
		/// fields through StaticFields.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/NetworkQualityLevel", typeof (NetworkQualityLevel));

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
		/// Wraps a Java constant; every property below reaches it through GetObject.
		/// </summary>
		internal NetworkQualityLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_UNKNOWN']"
		[Register ("NETWORK_QUALITY_LEVEL_UNKNOWN")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelUnknown {
			// The field key is the name, a dot and the JNI type, here
			// NETWORK_QUALITY_LEVEL_UNKNOWN with type Lcom/twilio/video/NetworkQualityLevel;.
			// GetObjectValue returns a local reference, and GetObject takes it over while it
			// builds the wrapper.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_UNKNOWN.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_ZERO']"
		[Register ("NETWORK_QUALITY_LEVEL_ZERO")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelZero {
			// Reads NETWORK_QUALITY_LEVEL_ZERO the same way. Because every get goes to Java, a
			// loop that compares against this property repeats the field read each time round.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_ZERO.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_ONE']"
		[Register ("NETWORK_QUALITY_LEVEL_ONE")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelOne {
			// Same read for NETWORK_QUALITY_LEVEL_ONE; the type part of the key has to match the
			// field's declared Java type for the lookup to succeed.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_ONE.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_TWO']"
		[Register ("NETWORK_QUALITY_LEVEL_TWO")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelTwo {
			// Same read for NETWORK_QUALITY_LEVEL_TWO, taking over the local reference that
			// GetObjectValue returns.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_TWO.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_THREE']"
		[Register ("NETWORK_QUALITY_LEVEL_THREE")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelThree {
			// Same read for NETWORK_QUALITY_LEVEL_THREE, with key
			// NETWORK_QUALITY_LEVEL_THREE.Lcom/twilio/video/NetworkQualityLevel;.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_THREE.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_FOUR']"
		[Register ("NETWORK_QUALITY_LEVEL_FOUR")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelFour {
			// Same read for NETWORK_QUALITY_LEVEL_FOUR.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_FOUR.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='NetworkQualityLevel']/field[@name='NETWORK_QUALITY_LEVEL_FIVE']"
		[Register ("NETWORK_QUALITY_LEVEL_FIVE")]
		public static global::TwilioVideo.NetworkQualityLevel NetworkQualityLevelFive {
			// Same read for NETWORK_QUALITY_LEVEL_FIVE, the last of the seven constants exposed
			// here.
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (_members.StaticFields.GetObjectValue ("NETWORK_QUALITY_LEVEL_FIVE.Lcom/twilio/video/NetworkQualityLevel;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
