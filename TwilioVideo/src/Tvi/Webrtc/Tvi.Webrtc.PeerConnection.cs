/*
 * Wraps Java classes from the tvi/webrtc package so .NET code on Android can use them through JNI:
 * a PeerConnection$RTCConfiguration object whose Java fields appear as properties, five Java enums
 * whose constants are read as static fields, and an observer interface whose methods receive
 * connection events such as signaling changes. Each wrapper type holds one static JniPeerMembers
 * built from its JNI class name, and every accessor looks up fields and methods on it by a
 * "name.descriptor" or "name.(params)return" string. Object reads wrap the returned local
 * reference with TransferLocalRef, so the wrapper takes it over. Object writes and string
 * arguments create a local reference that is deleted in a finally block. The configuration
 * constructor must run its steps in order: start creation, set the handle, then finish creation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection']"
	[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection", DoNotGenerateAcw=true)]
	public partial class PeerConnection : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$RTCConfiguration", DoNotGenerateAcw=true)]
		public partial class RTCConfiguration : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']/field[@name='sdpSemantics']"
			[Register ("sdpSemantics")]
			public global::Tvi.Webrtc.PeerConnection.SdpSemantics SdpSemantics {
				// The getter reads the Java field on every access and caches nothing in the
				// managed object, so a change made on the Java side shows up on the next read.
				get {
					// The key "sdpSemantics.Ltvi/webrtc/PeerConnection$SdpSemantics;" splits at
					// the dot into the Java field name and its JNI type descriptor, where L...;
					// marks an object type and $ marks a nested class. GetObject takes over the
					// local reference from the read and returns the managed enum wrapper for it.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SdpSemantics> (_members.InstanceFields.GetObjectValue ("sdpSemantics.Ltvi/webrtc/PeerConnection$SdpSemantics;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// ToLocalJniHandle gives this setter its own local reference to the value,
					// which is why the finally block below has to release it.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// JniObjectReference only carries the raw handle into the field store.
						// Releasing it stays with this setter.
						_members.InstanceFields.SetValue ("sdpSemantics.Ltvi/webrtc/PeerConnection$SdpSemantics;", this, new JniObjectReference (native_value));
					} finally {
						// Deleting in finally releases the reference even when the store throws.
						// JNI local references are limited per native frame, so repeated sets
						// without this would pile them up.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']/field[@name='stunCandidateKeepaliveIntervalMs']"
			[Register ("stunCandidateKeepaliveIntervalMs")]
			public global::Java.Lang.Integer StunCandidateKeepaliveIntervalMs {
				// The descriptor Ljava/lang/Integer; makes this a boxed object field rather than a
				// primitive int. It can therefore hold null, and the getter then gives back a null
				// Integer.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceFields.GetObjectValue ("stunCandidateKeepaliveIntervalMs.Ljava/lang/Integer;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// Uses the same convert, store and release sequence as the other
						// object-typed fields, with the descriptor changed to java.lang.Integer.
						_members.InstanceFields.SetValue ("stunCandidateKeepaliveIntervalMs.Ljava/lang/Integer;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']/field[@name='suspendBelowMinBitrate']"
			[Register ("suspendBelowMinBitrate")]
			public bool SuspendBelowMinBitrate {
				get {
					// Z is the JNI descriptor for a Java boolean, so this is a primitive read.
					// Unlike the object-typed properties, it creates no reference that would need
					// releasing.
					return _members.InstanceFields.GetBooleanValue ("suspendBelowMinBitrate.Z", this);
				}
				set {
					// The bool is passed by value, so no try/finally is needed here: there is no
					// local reference to free.
					_members.InstanceFields.SetValue ("suspendBelowMinBitrate.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']/field[@name='tcpCandidatePolicy']"
			[Register ("tcpCandidatePolicy")]
			public global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy TcpCandidatePolicy {
				get {
					// The field holds a TcpCandidatePolicy constant, and reading it back gives a
					// wrapper for whichever constant the Java field holds. For example, after
					// setting Enabled, the getter wraps the ENABLED constant.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy> (_members.InstanceFields.GetObjectValue ("tcpCandidatePolicy.Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Any TcpCandidatePolicy wrapper is accepted, such as one from the Enabled or
					// Disabled property or from ValueOf. It is turned into a local reference for
					// the store.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("tcpCandidatePolicy.Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']/field[@name='turnCustomizer']"
			[Register ("turnCustomizer")]
			public global::Tvi.Webrtc.TurnCustomizer TurnCustomizer {
				get {
					// TurnCustomizer is a wrapped Java object rather than an enum. The getter
					// returns a managed peer for whatever object the field references at the
					// moment of the call.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.TurnCustomizer> (_members.InstanceFields.GetObjectValue ("turnCustomizer.Ltvi/webrtc/TurnCustomizer;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Keep these three steps together when editing: the handle made on this line
					// is no longer valid once the finally block has deleted it.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("turnCustomizer.Ltvi/webrtc/TurnCustomizer;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Gives other code in this assembly the JNI class handle held by _members, without
			/// needing an instance.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning the shared static _members lets the Java.Lang.Object base resolve fields
			/// and methods against PeerConnection$RTCConfiguration rather than a parent class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the JNI class this wrapper binds, so the base class can tell the bound type
			/// apart from a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type paired with ThresholdClass. Both come from the same _members, so
			/// they always describe the same binding.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists. The transfer argument says whether the
			/// wrapper takes over the given reference, as with TransferLocalRef, or leaves it with
			/// the caller, as with DoNotTransfer.
			/// </summary>
			protected RTCConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Built once per type from the JNI class name and the managed type. Every field and
			/// constructor access in this class goes through it, so the class name must match the
			/// Java class exactly or the lookups fail at run time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$RTCConfiguration", typeof (global::Tvi.Webrtc.PeerConnection.RTCConfiguration));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RTCConfiguration']/constructor[@name='PeerConnection.RTCConfiguration' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;tvi.webrtc.PeerConnection.IceServer&gt;']]"
			[Register (".ctor", "(Ljava/util/List;)V", "")]
			public unsafe RTCConfiguration (global::System.Collections.Generic.IList<global::Tvi.Webrtc.PeerConnection.IceServer> iceServers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java peer is
				// already attached. Returning early keeps a second Java object from being created
				// for the same wrapper.
				if (Handle != IntPtr.Zero)
					return;

				// Converts the managed list into a local java.util.List reference, the
				// constructor's only argument. An empty list is passed on as an empty Java list.
				IntPtr native_iceServers = global::Android.Runtime.JavaList<global::Tvi.Webrtc.PeerConnection.IceServer>.ToLocalJniHandle (iceServers);
				try {
					// Allocates one stack slot per constructor parameter. The count must match the
					// descriptor "(Ljava/util/List;)V": one object in, void returned.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_iceServers);
					// Passing GetType() instead of the fixed class lets a managed subclass be
					// created as its own Java type. For RTCConfiguration itself, this resolves to
					// PeerConnection$RTCConfiguration.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", this.GetType (), __args);
					// The handle has to be set between the start and finish calls, because
					// FinishCreateInstance receives this and works on the Java object it now
					// refers to. TransferLocalRef hands the new local reference to the wrapper.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Uses the same descriptor and argument block as the start call; changing one
					// without the other would pair the wrong constructor with the arguments.
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
				} finally {
					// Only the list reference is released here. The new object's reference already
					// belongs to the wrapper through SetHandle, whether or not construction
					// completed.
					JNIEnv.DeleteLocalRef (native_iceServers);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RtcpMuxPolicy']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$RtcpMuxPolicy", DoNotGenerateAcw=true)]
		public sealed class RtcpMuxPolicy : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RtcpMuxPolicy']/field[@name='NEGOTIATE']"
			[Register ("NEGOTIATE")]
			public static global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy Negotiate {
				// Each access fetches the static NEGOTIATE field through JNI and wraps it. The
				// Java constant is a single object, but the JNI round trip happens on every read,
				// so code in a loop can keep the result.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy> (_members.StaticFields.GetObjectValue ("NEGOTIATE.Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RtcpMuxPolicy']/field[@name='REQUIRE']"
			[Register ("REQUIRE")]
			public static global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy Require {
				// REQUIRE is read the same way. Static fields need no instance, so StaticFields is
				// used here where RTCConfiguration uses InstanceFields.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy> (_members.StaticFields.GetObjectValue ("REQUIRE.Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Needs no instance: the class handle comes from the static _members shared by all
			/// RtcpMuxPolicy wrappers.
			/// </summary>
			internal static IntPtr class_ref {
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
			/// Because this constructor is internal, code outside the assembly cannot make new
			/// constants. Wrappers come only from existing Java objects, through GetObject or array
			/// conversion.
			/// </summary>
			internal RtcpMuxPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The JNI name uses $ for the enum nested in PeerConnection. The same pattern is
			/// repeated for each enum below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$RtcpMuxPolicy", typeof (global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy));

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RtcpMuxPolicy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy ValueOf (string name)
			{
				// Creates a local Java string from the managed name. The name must match the Java
				// constant's spelling, such as "REQUIRE", not the managed property name Require.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Static call with the descriptor
					// "(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;": one String
					// in, one constant out. Java's valueOf throws IllegalArgumentException for a
					// name that matches no constant and NullPointerException for null, and the
					// exception reaches the managed caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;", __args);
					// The returned local reference goes to the wrapper. The string reference is
					// released in finally whether or not the call threw.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.RtcpMuxPolicy']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy[] Values ()
			{
				// values() takes no arguments, so null is passed for the argument pointer.
				// GetArray turns the returned Java array into a managed array of wrappers in Java
				// declaration order, and each call yields a new array.
				return (global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Ltvi/webrtc/PeerConnection$RtcpMuxPolicy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Tvi.Webrtc.PeerConnection.RtcpMuxPolicy));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SdpSemantics']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$SdpSemantics", DoNotGenerateAcw=true)]
		public sealed class SdpSemantics : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SdpSemantics']/field[@name='PLAN_B']"
			[Register ("PLAN_B")]
			public static global::Tvi.Webrtc.PeerConnection.SdpSemantics PlanB {
				// This constant and UnifiedPlan are the values meant for
				// RTCConfiguration.SdpSemantics. For example, assigning PlanB stores the PLAN_B
				// constant in the configuration's sdpSemantics field.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SdpSemantics> (_members.StaticFields.GetObjectValue ("PLAN_B.Ltvi/webrtc/PeerConnection$SdpSemantics;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SdpSemantics']/field[@name='UNIFIED_PLAN']"
			[Register ("UNIFIED_PLAN")]
			public static global::Tvi.Webrtc.PeerConnection.SdpSemantics UnifiedPlan {
				// Read the same way as PlanB. Two reads wrap the same Java constant, even though
				// each one does its own JNI lookup.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SdpSemantics> (_members.StaticFields.GetObjectValue ("UNIFIED_PLAN.Ltvi/webrtc/PeerConnection$SdpSemantics;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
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

			internal SdpSemantics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The JNI class name here has to match the descriptor RTCConfiguration uses for its
			/// sdpSemantics field, or values read there and constants read here would not be the
			/// same Java type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$SdpSemantics", typeof (global::Tvi.Webrtc.PeerConnection.SdpSemantics));

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SdpSemantics']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$SdpSemantics;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.SdpSemantics ValueOf (string name)
			{
				// As in RtcpMuxPolicy.ValueOf, the expected string is the Java spelling, for
				// example "UNIFIED_PLAN" rather than "UnifiedPlan".
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The return descriptor ties this call to SdpSemantics, so the object that
					// comes back can be wrapped directly as that type.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$SdpSemantics;", __args);
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SdpSemantics> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SdpSemantics']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Ltvi/webrtc/PeerConnection$SdpSemantics;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.SdpSemantics[] Values ()
			{
				// Lists every SdpSemantics constant the Java enum declares, including any that
				// have no static property in this wrapper.
				return (global::Tvi.Webrtc.PeerConnection.SdpSemantics[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Ltvi/webrtc/PeerConnection$SdpSemantics;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Tvi.Webrtc.PeerConnection.SdpSemantics));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$SignalingState", DoNotGenerateAcw=true)]
		public sealed class SignalingState : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/field[@name='CLOSED']"
			[Register ("CLOSED")]
			public static global::Tvi.Webrtc.PeerConnection.SignalingState Closed {
				// The SignalingState constants are the values passed to OnSignalingChange in the
				// observer interface below. A handler can compare the argument against properties
				// like this one.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (_members.StaticFields.GetObjectValue ("CLOSED.Ltvi/webrtc/PeerConnection$SignalingState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/field[@name='HAVE_LOCAL_OFFER']"
			[Register ("HAVE_LOCAL_OFFER")]
			public static global::Tvi.Webrtc.PeerConnection.SignalingState HaveLocalOffer {
				// Each SignalingState property reads its own static field by the Java name shown
				// in its key string. Only the field name differs between them.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (_members.StaticFields.GetObjectValue ("HAVE_LOCAL_OFFER.Ltvi/webrtc/PeerConnection$SignalingState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/field[@name='HAVE_LOCAL_PRANSWER']"
			[Register ("HAVE_LOCAL_PRANSWER")]
			public static global::Tvi.Webrtc.PeerConnection.SignalingState HaveLocalPranswer {
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (_members.StaticFields.GetObjectValue ("HAVE_LOCAL_PRANSWER.Ltvi/webrtc/PeerConnection$SignalingState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/field[@name='HAVE_REMOTE_OFFER']"
			[Register ("HAVE_REMOTE_OFFER")]
			public static global::Tvi.Webrtc.PeerConnection.SignalingState HaveRemoteOffer {
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (_members.StaticFields.GetObjectValue ("HAVE_REMOTE_OFFER.Ltvi/webrtc/PeerConnection$SignalingState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/field[@name='HAVE_REMOTE_PRANSWER']"
			[Register ("HAVE_REMOTE_PRANSWER")]
			public static global::Tvi.Webrtc.PeerConnection.SignalingState HaveRemotePranswer {
				get {
					// Read like the other states. The Java spelling in the key,
					// HAVE_REMOTE_PRANSWER, is also what ValueOf expects.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (_members.StaticFields.GetObjectValue ("HAVE_REMOTE_PRANSWER.Ltvi/webrtc/PeerConnection$SignalingState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/field[@name='STABLE']"
			[Register ("STABLE")]
			public static global::Tvi.Webrtc.PeerConnection.SignalingState Stable {
				get {
					// The last of the six states this wrapper exposes. Values() returns them all
					// from Java in declaration order.
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (_members.StaticFields.GetObjectValue ("STABLE.Ltvi/webrtc/PeerConnection$SignalingState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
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

			internal SignalingState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Built once from the JNI name PeerConnection$SignalingState, the same type named in
			/// the onSignalingChange descriptor below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$SignalingState", typeof (global::Tvi.Webrtc.PeerConnection.SignalingState));

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$SignalingState;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.SignalingState ValueOf (string name)
			{
				// The local string reference made here is released in the finally block, including
				// when valueOf throws for an unknown name.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A static call, so no instance handle is involved. Only the argument block
					// and the method key are sent.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$SignalingState;", __args);
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.SignalingState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Ltvi/webrtc/PeerConnection$SignalingState;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.SignalingState[] Values ()
			{
				// Returns a managed array of SignalingState wrappers, one per Java constant. It is
				// useful for mapping state names for logging.
				return (global::Tvi.Webrtc.PeerConnection.SignalingState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Ltvi/webrtc/PeerConnection$SignalingState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Tvi.Webrtc.PeerConnection.SignalingState));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TcpCandidatePolicy']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$TcpCandidatePolicy", DoNotGenerateAcw=true)]
		public sealed class TcpCandidatePolicy : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TcpCandidatePolicy']/field[@name='DISABLED']"
			[Register ("DISABLED")]
			public static global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy Disabled {
				// One of the two TcpCandidatePolicy constants exposed here, stored into
				// RTCConfiguration through its TcpCandidatePolicy property.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy> (_members.StaticFields.GetObjectValue ("DISABLED.Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TcpCandidatePolicy']/field[@name='ENABLED']"
			[Register ("ENABLED")]
			public static global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy Enabled {
				// Read like Disabled. Assigning the result to RTCConfiguration.TcpCandidatePolicy
				// writes the ENABLED constant into the Java field.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy> (_members.StaticFields.GetObjectValue ("ENABLED.Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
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

			internal TcpCandidatePolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Every lookup in this class goes through this members object, keyed by
			/// PeerConnection$TcpCandidatePolicy.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$TcpCandidatePolicy", typeof (global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy));

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TcpCandidatePolicy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy ValueOf (string name)
			{
				// The managed name becomes a Java string; for example "DISABLED" resolves to the
				// same constant the Disabled property reads.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;", __args);
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TcpCandidatePolicy']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy[] Values ()
			{
				// The array comes back from Java in declaration order and is converted into
				// wrappers typed as TcpCandidatePolicy.
				return (global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Ltvi/webrtc/PeerConnection$TcpCandidatePolicy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Tvi.Webrtc.PeerConnection.TcpCandidatePolicy));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TlsCertPolicy']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$TlsCertPolicy", DoNotGenerateAcw=true)]
		public sealed class TlsCertPolicy : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TlsCertPolicy']/field[@name='TLS_CERT_POLICY_INSECURE_NO_CHECK']"
			[Register ("TLS_CERT_POLICY_INSECURE_NO_CHECK")]
			public static global::Tvi.Webrtc.PeerConnection.TlsCertPolicy TlsCertPolicyInsecureNoCheck {
				// Reads the TLS_CERT_POLICY_INSECURE_NO_CHECK static field. Like every enum getter
				// here, it wraps the constant as it currently exists on the Java side.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TlsCertPolicy> (_members.StaticFields.GetObjectValue ("TLS_CERT_POLICY_INSECURE_NO_CHECK.Ltvi/webrtc/PeerConnection$TlsCertPolicy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TlsCertPolicy']/field[@name='TLS_CERT_POLICY_SECURE']"
			[Register ("TLS_CERT_POLICY_SECURE")]
			public static global::Tvi.Webrtc.PeerConnection.TlsCertPolicy TlsCertPolicySecure {
				// Read the same way as the other policy. Only the field name in the key string
				// differs.
				get {
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TlsCertPolicy> (_members.StaticFields.GetObjectValue ("TLS_CERT_POLICY_SECURE.Ltvi/webrtc/PeerConnection$TlsCertPolicy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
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

			internal TlsCertPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Built from the JNI name PeerConnection$TlsCertPolicy. ThresholdClass and class_ref
			/// in this class both read their handle from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$TlsCertPolicy", typeof (global::Tvi.Webrtc.PeerConnection.TlsCertPolicy));

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TlsCertPolicy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$TlsCertPolicy;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.TlsCertPolicy ValueOf (string name)
			{
				// For example, passing "TLS_CERT_POLICY_SECURE" returns the same constant as the
				// TlsCertPolicySecure property.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The descriptor string must keep its exact JNI form, with $ and the trailing
					// semicolon; any difference makes the method lookup fail.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ltvi/webrtc/PeerConnection$TlsCertPolicy;", __args);
					return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.TlsCertPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.TlsCertPolicy']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Ltvi/webrtc/PeerConnection$TlsCertPolicy;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnection.TlsCertPolicy[] Values ()
			{
				// Like the other Values methods: a new managed array per call, with no arguments
				// passed to the Java values() method.
				return (global::Tvi.Webrtc.PeerConnection.TlsCertPolicy[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Ltvi/webrtc/PeerConnection$TlsCertPolicy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Tvi.Webrtc.PeerConnection.TlsCertPolicy));
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']"
		[Register ("tvi/webrtc/PeerConnection$Observer", "", "Tvi.Webrtc.PeerConnection/IObserverInvoker")]
		public interface IObserver : IJavaObject, global::System.IDisposable, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onAddStream' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.MediaStream']]"
			[Register ("onAddStream", "(Ltvi/webrtc/MediaStream;)V", "GetOnAddStream_Ltvi_webrtc_MediaStream_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAddStream (global::Tvi.Webrtc.MediaStream p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onAddTrack' and count(parameter)=2 and parameter[1][@type='tvi.webrtc.RtpReceiver'] and parameter[2][@type='tvi.webrtc.MediaStream[]']]"
			[Register ("onAddTrack", "(Ltvi/webrtc/RtpReceiver;[Ltvi/webrtc/MediaStream;)V", "GetOnAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAddTrack (global::Tvi.Webrtc.RtpReceiver p0, global::Tvi.Webrtc.MediaStream[] p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onDataChannel' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.DataChannel']]"
			[Register ("onDataChannel", "(Ltvi/webrtc/DataChannel;)V", "GetOnDataChannel_Ltvi_webrtc_DataChannel_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataChannel (global::Tvi.Webrtc.DataChannel p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onIceCandidate' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.IceCandidate']]"
			[Register ("onIceCandidate", "(Ltvi/webrtc/IceCandidate;)V", "GetOnIceCandidate_Ltvi_webrtc_IceCandidate_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnIceCandidate (global::Tvi.Webrtc.IceCandidate p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onIceCandidatesRemoved' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.IceCandidate[]']]"
			[Register ("onIceCandidatesRemoved", "([Ltvi/webrtc/IceCandidate;)V", "GetOnIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnIceCandidatesRemoved (global::Tvi.Webrtc.IceCandidate[] p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onIceConnectionChange' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnection.IceConnectionState']]"
			[Register ("onIceConnectionChange", "(Ltvi/webrtc/PeerConnection$IceConnectionState;)V", "GetOnIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnIceConnectionChange (global::Tvi.Webrtc.PeerConnection.IceConnectionState p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onIceConnectionReceivingChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onIceConnectionReceivingChange", "(Z)V", "GetOnIceConnectionReceivingChange_ZHandler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnIceConnectionReceivingChange (bool p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onIceGatheringChange' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnection.IceGatheringState']]"
			[Register ("onIceGatheringChange", "(Ltvi/webrtc/PeerConnection$IceGatheringState;)V", "GetOnIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnIceGatheringChange (global::Tvi.Webrtc.PeerConnection.IceGatheringState p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onRemoveStream' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.MediaStream']]"
			[Register ("onRemoveStream", "(Ltvi/webrtc/MediaStream;)V", "GetOnRemoveStream_Ltvi_webrtc_MediaStream_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnRemoveStream (global::Tvi.Webrtc.MediaStream p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onRenegotiationNeeded' and count(parameter)=0]"
			[Register ("onRenegotiationNeeded", "()V", "GetOnRenegotiationNeededHandler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnRenegotiationNeeded ();

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnection.Observer']/method[@name='onSignalingChange' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnection.SignalingState']]"
			[Register ("onSignalingChange", "(Ltvi/webrtc/PeerConnection$SignalingState;)V", "GetOnSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_Handler:Tvi.Webrtc.PeerConnection/IObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnSignalingChange (global::Tvi.Webrtc.PeerConnection.SignalingState p0);

		}
	}
}
