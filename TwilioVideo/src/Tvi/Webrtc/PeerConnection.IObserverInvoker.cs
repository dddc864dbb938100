/*
 * Lets managed code call a Java object that implements tvi.webrtc.PeerConnection$Observer, and
 * lets Java call a managed IObserver. Outgoing calls go through the public methods, which look up
 * their Java method ID once per invoker against the wrapped object's runtime class, pack arguments
 * into JValue slots and call CallVoidMethod on Handle. Incoming calls land in the static n_
 * methods, whose delegates the Get...Handler methods create on first use and cache; each maps its
 * JNI handles to managed peers without taking ownership and forwards the call. The constructor
 * checks the handle and keeps a global reference to the object's class, which every outgoing call
 * needs and Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {

	public partial class PeerConnection {

		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnection$Observer", DoNotGenerateAcw=true)]
		internal partial class IObserverInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.PeerConnection.IObserver {

			/// <summary>
			/// Registered under the interface's JNI name but the invoker's type; ThresholdClass
			/// does not read it, because calls resolve against the wrapped object's own class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnection$Observer", typeof (IObserverInvoker));

			/// <summary>
			/// Handle of the Observer interface class itself, which Validate checks the incoming
			/// object against.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the global class reference made in the constructor, so calls bind to the
			/// concrete Java class of the wrapped object; after Dispose this is IntPtr.Zero.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this invoker; set once in the constructor and deleted in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer already registered for handle if there is one, otherwise a
			/// new wrapper; transfer says whether the caller's reference is handed over.
			/// </summary>
			public static global::Tvi.Webrtc.PeerConnection.IObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a handle to an object that does not
			/// implement Observer throws InvalidCastException before any peer is set up; the
			/// message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.PeerConnection.Observer"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference before base disposal and zeroes it, so a second Dispose
			/// finds zero and skips the delete instead of freeing the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, valid only until the current native
				// frame returns, to the implementing class rather than the Observer interface.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promoted to a global reference so the class stays usable by later calls from
				// other frames or threads; the local one is then freed so the local reference
				// table does not fill.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static and shared by all invokers; null until
			/// GetOnAddStream_Ltvi_webrtc_MediaStream_Handler first runs.
			/// </summary>
			static Delegate cb_onAddStream_Ltvi_webrtc_MediaStream_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate over n_OnAddStream_Ltvi_webrtc_MediaStream_ through
			/// JNINativeWrapper.CreateDelegate once and returns the cached one afterwards, so one
			/// delegate object stays referenced while Java may call it.
			/// </summary>
			static Delegate GetOnAddStream_Ltvi_webrtc_MediaStream_Handler ()
			{
				if (cb_onAddStream_Ltvi_webrtc_MediaStream_ == null)
					cb_onAddStream_Ltvi_webrtc_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddStream_Ltvi_webrtc_MediaStream_);
				return cb_onAddStream_Ltvi_webrtc_MediaStream_;
			}

			/// <summary>
			/// Entry point for Java calling onAddStream on an object backed by a managed IObserver:
			/// it maps the Java this and the stream argument to managed peers and forwards the
			/// call.
			/// </summary>
			static void n_OnAddStream_Ltvi_webrtc_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer because these references belong to the JNI caller and are released
				// when the native call returns; the peers keep their own references.
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Tvi.Webrtc.MediaStream p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.MediaStream> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnAddStream (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Java method ID, cached per instance and looked up on the first call; it stays valid
			/// while the class is loaded, which the global class_ref ensures.
			/// </summary>
			IntPtr id_onAddStream_Ltvi_webrtc_MediaStream_;
			/// <summary>
			/// Calls the wrapped Java object's onAddStream; the JNI signature string must match the
			/// Java method exactly or GetMethodID fails.
			/// </summary>
			public unsafe void OnAddStream (global::Tvi.Webrtc.MediaStream p0)
			{
				if (id_onAddStream_Ltvi_webrtc_MediaStream_ == IntPtr.Zero)
					id_onAddStream_Ltvi_webrtc_MediaStream_ = JNIEnv.GetMethodID (class_ref, "onAddStream", "(Ltvi/webrtc/MediaStream;)V");
				// Argument slots live on the stack for this call only, so nothing needs freeing
				// afterwards.
				JValue* __args = stackalloc JValue [1];
				// A null stream goes to Java as a null reference through IntPtr.Zero.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onAddStream_Ltvi_webrtc_MediaStream_, __args);
			}

			/// <summary>
			/// Cached like the other delegates; this one takes two reference arguments, the
			/// receiver and the stream array.
			/// </summary>
			static Delegate cb_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_;
#pragma warning disable 0169
			static Delegate GetOnAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_Handler ()
			{
				if (cb_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_ == null)
					cb_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_);
				return cb_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_;
			}

			static void n_OnAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Tvi.Webrtc.RtpReceiver p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.RtpReceiver> (native_p0, JniHandleOwnership.DoNotTransfer);
				// GetArray builds a managed MediaStream[] whose items wrap the elements of the
				// Java array.
				global::Tvi.Webrtc.MediaStream[] p1 = (global::Tvi.Webrtc.MediaStream[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Tvi.Webrtc.MediaStream));
				__this.OnAddTrack (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_;
			public unsafe void OnAddTrack (global::Tvi.Webrtc.RtpReceiver p0, global::Tvi.Webrtc.MediaStream[] p1)
			{
				if (id_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_ == IntPtr.Zero)
					id_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_ = JNIEnv.GetMethodID (class_ref, "onAddTrack", "(Ltvi/webrtc/RtpReceiver;[Ltvi/webrtc/MediaStream;)V");
				// NewArray creates a Java array from the managed one as a local reference, which
				// must stay alive until CallVoidMethod returns.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_onAddTrack_Ltvi_webrtc_RtpReceiver_arrayLtvi_webrtc_MediaStream_, __args);
				// Freed after the call, since nothing else holds it; skipping this would leave one
				// local reference behind per call.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_onDataChannel_Ltvi_webrtc_DataChannel_;
#pragma warning disable 0169
			static Delegate GetOnDataChannel_Ltvi_webrtc_DataChannel_Handler ()
			{
				if (cb_onDataChannel_Ltvi_webrtc_DataChannel_ == null)
					cb_onDataChannel_Ltvi_webrtc_DataChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDataChannel_Ltvi_webrtc_DataChannel_);
				return cb_onDataChannel_Ltvi_webrtc_DataChannel_;
			}

			/// <summary>
			/// Same forwarding as n_OnAddStream_Ltvi_webrtc_MediaStream_, for a Java DataChannel
			/// argument.
			/// </summary>
			static void n_OnDataChannel_Ltvi_webrtc_DataChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Tvi.Webrtc.DataChannel p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.DataChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDataChannel (p0);
			}
#pragma warning restore 0169

			IntPtr id_onDataChannel_Ltvi_webrtc_DataChannel_;
			/// <summary>
			/// Calls onDataChannel on the wrapped object, with IntPtr.Zero for a null channel.
			/// </summary>
			public unsafe void OnDataChannel (global::Tvi.Webrtc.DataChannel p0)
			{
				if (id_onDataChannel_Ltvi_webrtc_DataChannel_ == IntPtr.Zero)
					id_onDataChannel_Ltvi_webrtc_DataChannel_ = JNIEnv.GetMethodID (class_ref, "onDataChannel", "(Ltvi/webrtc/DataChannel;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onDataChannel_Ltvi_webrtc_DataChannel_, __args);
			}

			static Delegate cb_onIceCandidate_Ltvi_webrtc_IceCandidate_;
#pragma warning disable 0169
			static Delegate GetOnIceCandidate_Ltvi_webrtc_IceCandidate_Handler ()
			{
				if (cb_onIceCandidate_Ltvi_webrtc_IceCandidate_ == null)
					cb_onIceCandidate_Ltvi_webrtc_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceCandidate_Ltvi_webrtc_IceCandidate_);
				return cb_onIceCandidate_Ltvi_webrtc_IceCandidate_;
			}

			/// <summary>
			/// Forwards Java's onIceCandidate to the managed observer with the candidate wrapped by
			/// GetObject.
			/// </summary>
			static void n_OnIceCandidate_Ltvi_webrtc_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Tvi.Webrtc.IceCandidate p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IceCandidate> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnIceCandidate (p0);
			}
#pragma warning restore 0169

			IntPtr id_onIceCandidate_Ltvi_webrtc_IceCandidate_;
			/// <summary>
			/// Looks up onIceCandidate on the first call only, then passes the candidate handle or
			/// IntPtr.Zero.
			/// </summary>
			public unsafe void OnIceCandidate (global::Tvi.Webrtc.IceCandidate p0)
			{
				if (id_onIceCandidate_Ltvi_webrtc_IceCandidate_ == IntPtr.Zero)
					id_onIceCandidate_Ltvi_webrtc_IceCandidate_ = JNIEnv.GetMethodID (class_ref, "onIceCandidate", "(Ltvi/webrtc/IceCandidate;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onIceCandidate_Ltvi_webrtc_IceCandidate_, __args);
			}

			static Delegate cb_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_;
#pragma warning disable 0169
			static Delegate GetOnIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_Handler ()
			{
				if (cb_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_ == null)
					cb_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_);
				return cb_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_;
			}

			static void n_OnIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The removed candidates arrive as a Java array; GetArray gives a managed
				// IceCandidate[] to pass on.
				global::Tvi.Webrtc.IceCandidate[] p0 = (global::Tvi.Webrtc.IceCandidate[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Tvi.Webrtc.IceCandidate));
				__this.OnIceCandidatesRemoved (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onIceCandidatesRemoved, zero until the first call.
			/// </summary>
			IntPtr id_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_;
			public unsafe void OnIceCandidatesRemoved (global::Tvi.Webrtc.IceCandidate[] p0)
			{
				if (id_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_ == IntPtr.Zero)
					id_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_ = JNIEnv.GetMethodID (class_ref, "onIceCandidatesRemoved", "([Ltvi/webrtc/IceCandidate;)V");
				// Converted to a Java array local reference for the call and deleted right after,
				// the same way as in OnAddTrack.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onIceCandidatesRemoved_arrayLtvi_webrtc_IceCandidate_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_;
#pragma warning disable 0169
			static Delegate GetOnIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_Handler ()
			{
				if (cb_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_ == null)
					cb_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_);
				return cb_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_;
			}

			static void n_OnIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// IceConnectionState is a Java enum, so its value crosses JNI as an object handle
				// and is wrapped like any other peer.
				global::Tvi.Webrtc.PeerConnection.IceConnectionState p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IceConnectionState> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnIceConnectionChange (p0);
			}
#pragma warning restore 0169

			IntPtr id_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_;
			/// <summary>
			/// Passes the state's Handle, which refers to a Java enum constant, or IntPtr.Zero for
			/// null.
			/// </summary>
			public unsafe void OnIceConnectionChange (global::Tvi.Webrtc.PeerConnection.IceConnectionState p0)
			{
				if (id_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_ == IntPtr.Zero)
					id_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_ = JNIEnv.GetMethodID (class_ref, "onIceConnectionChange", "(Ltvi/webrtc/PeerConnection$IceConnectionState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onIceConnectionChange_Ltvi_webrtc_PeerConnection_IceConnectionState_, __args);
			}

			static Delegate cb_onIceConnectionReceivingChange_Z;
#pragma warning disable 0169
			static Delegate GetOnIceConnectionReceivingChange_ZHandler ()
			{
				if (cb_onIceConnectionReceivingChange_Z == null)
					cb_onIceConnectionReceivingChange_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnIceConnectionReceivingChange_Z);
				return cb_onIceConnectionReceivingChange_Z;
			}

			/// <summary>
			/// The boolean arrives as a plain value, so only the Java this needs mapping to a
			/// managed peer.
			/// </summary>
			static void n_OnIceConnectionReceivingChange_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnIceConnectionReceivingChange (p0);
			}
#pragma warning restore 0169

			IntPtr id_onIceConnectionReceivingChange_Z;
			public unsafe void OnIceConnectionReceivingChange (bool p0)
			{
				if (id_onIceConnectionReceivingChange_Z == IntPtr.Zero)
					id_onIceConnectionReceivingChange_Z = JNIEnv.GetMethodID (class_ref, "onIceConnectionReceivingChange", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// JValue holds the bool directly, matching the (Z)V signature; no reference is
				// created or freed.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onIceConnectionReceivingChange_Z, __args);
			}

			static Delegate cb_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_;
#pragma warning disable 0169
			static Delegate GetOnIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_Handler ()
			{
				if (cb_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_ == null)
					cb_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_);
				return cb_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_;
			}

			static void n_OnIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the gathering state constant the same way as the connection state above.
				global::Tvi.Webrtc.PeerConnection.IceGatheringState p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IceGatheringState> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnIceGatheringChange (p0);
			}
#pragma warning restore 0169

			IntPtr id_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_;
			public unsafe void OnIceGatheringChange (global::Tvi.Webrtc.PeerConnection.IceGatheringState p0)
			{
				if (id_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_ == IntPtr.Zero)
					id_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_ = JNIEnv.GetMethodID (class_ref, "onIceGatheringChange", "(Ltvi/webrtc/PeerConnection$IceGatheringState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onIceGatheringChange_Ltvi_webrtc_PeerConnection_IceGatheringState_, __args);
			}

			static Delegate cb_onRemoveStream_Ltvi_webrtc_MediaStream_;
#pragma warning disable 0169
			static Delegate GetOnRemoveStream_Ltvi_webrtc_MediaStream_Handler ()
			{
				if (cb_onRemoveStream_Ltvi_webrtc_MediaStream_ == null)
					cb_onRemoveStream_Ltvi_webrtc_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoveStream_Ltvi_webrtc_MediaStream_);
				return cb_onRemoveStream_Ltvi_webrtc_MediaStream_;
			}

			static void n_OnRemoveStream_Ltvi_webrtc_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Tvi.Webrtc.MediaStream p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.MediaStream> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Forwards onRemoveStream with the stream wrapped as in
				// n_OnAddStream_Ltvi_webrtc_MediaStream_.
				__this.OnRemoveStream (p0);
			}
#pragma warning restore 0169

			IntPtr id_onRemoveStream_Ltvi_webrtc_MediaStream_;
			public unsafe void OnRemoveStream (global::Tvi.Webrtc.MediaStream p0)
			{
				if (id_onRemoveStream_Ltvi_webrtc_MediaStream_ == IntPtr.Zero)
					id_onRemoveStream_Ltvi_webrtc_MediaStream_ = JNIEnv.GetMethodID (class_ref, "onRemoveStream", "(Ltvi/webrtc/MediaStream;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onRemoveStream_Ltvi_webrtc_MediaStream_, __args);
			}

			static Delegate cb_onRenegotiationNeeded;
#pragma warning disable 0169
			static Delegate GetOnRenegotiationNeededHandler ()
			{
				if (cb_onRenegotiationNeeded == null)
					cb_onRenegotiationNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRenegotiationNeeded);
				return cb_onRenegotiationNeeded;
			}

			static void n_OnRenegotiationNeeded (IntPtr jnienv, IntPtr native__this)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Only this needs mapping, as onRenegotiationNeeded carries no arguments.
				__this.OnRenegotiationNeeded ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onRenegotiationNeeded, looked up with the ()V signature on the first
			/// call.
			/// </summary>
			IntPtr id_onRenegotiationNeeded;
			public unsafe void OnRenegotiationNeeded ()
			{
				if (id_onRenegotiationNeeded == IntPtr.Zero)
					id_onRenegotiationNeeded = JNIEnv.GetMethodID (class_ref, "onRenegotiationNeeded", "()V");
				// With no arguments there is no JValue array, so the CallVoidMethod overload
				// without arguments is used.
				JNIEnv.CallVoidMethod (Handle, id_onRenegotiationNeeded);
			}

			static Delegate cb_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_;
#pragma warning disable 0169
			static Delegate GetOnSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_Handler ()
			{
				if (cb_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_ == null)
					cb_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_);
				return cb_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_;
			}

			static void n_OnSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Tvi.Webrtc.PeerConnection.IObserver __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// SignalingState is wrapped from its Java object handle like the two ICE state
				// types.
				global::Tvi.Webrtc.PeerConnection.SignalingState p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.SignalingState> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnSignalingChange (p0);
			}
#pragma warning restore 0169

			IntPtr id_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_;
			public unsafe void OnSignalingChange (global::Tvi.Webrtc.PeerConnection.SignalingState p0)
			{
				if (id_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_ == IntPtr.Zero)
					id_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_ = JNIEnv.GetMethodID (class_ref, "onSignalingChange", "(Ltvi/webrtc/PeerConnection$SignalingState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Passes the signaling state's Handle, or IntPtr.Zero for null, as the ICE state
				// methods do.
				JNIEnv.CallVoidMethod (Handle, id_onSignalingChange_Ltvi_webrtc_PeerConnection_SignalingState_, __args);
			}
		}
	}
}
