/*
 * Exposes the bytesSent, packetsSent and roundTripTime fields of a Java LocalTrackStats object.
 * Each getter and setter reads or writes the Java field directly through JNI field access, with no
 * managed copy. The class is abstract, and its protected eight-argument constructor builds the
 * Java object from raw values. LocalTrackStatsInvoker gives the runtime a concrete type for
 * wrapping Java instances whose declared type is this abstract class. Both types keep their own
 * static _members table for the same Java class.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackStats']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalTrackStats", DoNotGenerateAcw=true)]
	public abstract partial class LocalTrackStats : global::TwilioVideo.BaseTrackStats {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackStats']/field[@name='bytesSent']"
		[Register ("bytesSent")]
		public long BytesSent {
			get {
				// The key joins the field name and its JNI type code. J is a 64-bit long, so the
				// value maps straight to a C# long.
				return _members.InstanceFields.GetInt64Value ("bytesSent.J", this);
			}
			set {
				// Writes the Java field itself, so Java code that reads bytesSent afterwards sees
				// the new value.
				_members.InstanceFields.SetValue ("bytesSent.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackStats']/field[@name='packetsSent']"
		[Register ("packetsSent")]
		public int PacketsSent {
			get {
				return _members.InstanceFields.GetInt32Value ("packetsSent.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("packetsSent.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackStats']/field[@name='roundTripTime']"
		[Register ("roundTripTime")]
		public long RoundTripTime {
			get {
				return _members.InstanceFields.GetInt64Value ("roundTripTime.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("roundTripTime.J", this, value);
			}
		}

		/// <summary>
		/// This field is initialized before its first use by the properties above, so its position
		/// after them does not matter.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalTrackStats", typeof (LocalTrackStats));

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
		/// Used by the runtime and by LocalTrackStatsInvoker to wrap an existing Java object.
		/// </summary>
		protected LocalTrackStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackStats']/constructor[@name='LocalTrackStats' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='double'] and parameter[6][@type='long'] and parameter[7][@type='int'] and parameter[8][@type='long']]"
		[Register (".ctor", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;DJIJ)V", "")]
		protected unsafe LocalTrackStats (string trackSid, int packetsLost, string codec, string ssrc, double timestamp, long bytesSent, int packetsSent, long roundTripTime)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a new Java string local reference. It must stay valid through
			// the constructor call and is deleted in the finally block.
			IntPtr native_trackSid = JNIEnv.NewString (trackSid);
			IntPtr native_codec = JNIEnv.NewString (codec);
			IntPtr native_ssrc = JNIEnv.NewString (ssrc);
			const string __id = "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;DJIJ)V";
			try {
				// Slot order must follow the signature (String, int, String, String, double, long,
				// int, long). For example, slot 4 holds timestamp as D and slot 5 holds bytesSent
				// as J.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_trackSid);
				__args [1] = new JniArgumentValue (packetsLost);
				__args [2] = new JniArgumentValue (native_codec);
				__args [3] = new JniArgumentValue (native_ssrc);
				__args [4] = new JniArgumentValue (timestamp);
				__args [5] = new JniArgumentValue (bytesSent);
				__args [6] = new JniArgumentValue (packetsSent);
				__args [7] = new JniArgumentValue (roundTripTime);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if construction throws, so the three temporary string references are
				// always deleted. Deleting a local reference does not free a string the Java
				// object keeps.
				JNIEnv.DeleteLocalRef (native_trackSid);
				JNIEnv.DeleteLocalRef (native_codec);
				JNIEnv.DeleteLocalRef (native_ssrc);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='LocalTrackStats']"
	[global::Android.Runtime.Register ("com/twilio/video/LocalTrackStats", DoNotGenerateAcw=true)]
	internal partial class LocalTrackStatsInvoker : LocalTrackStats {
		/// <summary>
		/// Lets the runtime create a concrete wrapper for a Java object whose declared type is the
		/// abstract LocalTrackStats; it only forwards to the base constructor.
		/// </summary>
		public LocalTrackStatsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the invoker type so that ThresholdType reports LocalTrackStatsInvoker, while
		/// the Java class name stays the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/LocalTrackStats", typeof (LocalTrackStatsInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

}
