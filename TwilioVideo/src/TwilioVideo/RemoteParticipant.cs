/*
 * Exposes a Java RemoteParticipant object to C# through JNI. Each property getter calls the
 * matching Java getter by name and descriptor through the shared _members lookup, then turns the
 * returned local reference (a list, a string, an object or a boolean) into a managed value that
 * takes ownership of it. For the opposite direction, each Java method has a static n_ method and a
 * lazily built delegate, named in its Register attribute, through which Java reaches a managed
 * override. The nested IListener mirrors the Java listener callbacks. IListenerInvoker forwards
 * those calls to a listener that exists only in Java, while IListenerImplementor turns each
 * callback into an EventHandler call carrying one of the EventArgs classes at the end of the file.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']"
	[global::Android.Runtime.Register ("com/twilio/video/RemoteParticipant", DoNotGenerateAcw=true)]
	public class RemoteParticipant : global::Java.Lang.Object, global::TwilioVideo.IParticipant {

		/// <summary>
		/// Hides the base member of the same name with new. The handle belongs to the static
		/// _members lookup for com/twilio/video/RemoteParticipant, so callers may read it but must
		/// not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every getter and SetListener below resolves its Java method through this object.
		/// Returning the shared static _members means all instances, managed subclasses included,
		/// look methods up on the RemoteParticipant Java class and not on their own runtime class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type where this binding
		/// sits. The runtime compares them with an instance's actual type to tell an exact
		/// RemoteParticipant from a managed subclass that overrides its members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Yields typeof(RemoteParticipant), the type passed to XAPeerMembers in the _members
		/// initializer.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. It wraps an existing Java object and runs no Java-side
		/// construction, so instances come in from Java rather than from new. transfer says whether
		/// the wrapper adopts the reference (TransferLocalRef, TransferGlobalRef) or leaves it with
		/// the caller (DoNotTransfer).
		/// </summary>
		protected RemoteParticipant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Connector delegate for getAudioTracks. It is null until GetGetAudioTracksHandler first
		/// runs and is never reset afterwards.
		/// </summary>
		static Delegate cb_getAudioTracks;
		/// <summary>
		/// Entry point Java uses when getAudioTracks is dispatched to a managed object. It finds
		/// the managed peer for native__this without taking ownership, since Java still owns that
		/// reference. It reads the virtual AudioTracks property, so a subclass override is
		/// honoured, and returns the list as a fresh local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetAudioTracks (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::TwilioVideo.IAudioTrackPublication>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AudioTracks);
		}

		/// <summary>
		/// Connector named by the Register attribute on AudioTracks. The runtime asks for it when
		/// it registers a managed subclass that overrides the property. JNINativeWrapper wraps
		/// n_GetAudioTracks so that a managed exception is not left to unwind through the JNI
		/// frame. The cast fixes the delegate's shape to match n_GetAudioTracks' parameters and
		/// IntPtr result.
		/// </summary>
		static Delegate GetGetAudioTracksHandler ()
		{
			if (cb_getAudioTracks == null)
				cb_getAudioTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAudioTracks);
			return cb_getAudioTracks;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getAudioTracks' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IAudioTrackPublication> AudioTracks {
			// Binds the getter to Java getAudioTracks with descriptor ()Ljava/util/List; and names
			// GetGetAudioTracksHandler as its connector. These strings must stay in step with __id
			// below and with the Java class, or the lookup fails at run time.
			[Register ("getAudioTracks", "()Ljava/util/List;", "GetGetAudioTracksHandler")]
			get {
				// Lookup key for _members: the Java method name, a dot, then the JNI descriptor.
				// For example, getAudioTracks plus ()Ljava/util/List; selects the no-argument
				// method that returns java.util.List.
				const string __id = "getAudioTracks.()Ljava/util/List;";
				// The method takes no arguments, so the argument pointer is null. The call returns
				// a local JNI reference that this frame must pass on or release.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// With TransferLocalRef, the JavaList wrapper becomes the owner of that local
				// reference, so nothing is deleted here. Elements are exposed through the
				// IAudioTrackPublication interface.
				return global::Android.Runtime.JavaList<global::TwilioVideo.IAudioTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getDataTracks, filled on first request just like the audio one
		/// above.
		/// </summary>
		static Delegate cb_getDataTracks;
		/// <summary>
		/// Java-to-managed path for getDataTracks. It reads the virtual DataTracks property on the
		/// managed peer and converts the IList into a new local reference for Java. native__this
		/// stays owned by Java (DoNotTransfer).
		/// </summary>
		static IntPtr n_GetDataTracks (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::TwilioVideo.IDataTrackPublication>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DataTracks);
		}

		/// <summary>
		/// Every later call returns the same delegate, because cb_getDataTracks is assigned only
		/// while it is still null.
		/// </summary>
		static Delegate GetGetDataTracksHandler ()
		{
			if (cb_getDataTracks == null)
				cb_getDataTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataTracks);
			return cb_getDataTracks;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getDataTracks' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IDataTrackPublication> DataTracks {
			// Ties this getter to Java getDataTracks ()Ljava/util/List; and to
			// GetGetDataTracksHandler. The descriptor must equal the one in __id below.
			[Register ("getDataTracks", "()Ljava/util/List;", "GetGetDataTracksHandler")]
			get {
				const string __id = "getDataTracks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the returned local reference passes to the JavaList wrapper, whose
				// elements are typed as IDataTrackPublication.
				return global::Android.Runtime.JavaList<global::TwilioVideo.IDataTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getIdentity, filled lazily by GetGetIdentityHandler.
		/// </summary>
		static Delegate cb_getIdentity;
		/// <summary>
		/// Java-to-managed path for getIdentity. It reads Identity on the managed peer, and
		/// JNIEnv.NewString turns that .NET string into a new Java string local reference, which
		/// Java then owns.
		/// </summary>
		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Identity);
		}

		/// <summary>
		/// Builds the wrapped delegate only once. Its shape matches n_GetIdentity: jnienv and
		/// native__this in, a handle out.
		/// </summary>
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentity);
			return cb_getIdentity;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getIdentity' and count(parameter)=0]"
		public virtual unsafe string Identity {
			// Descriptor ()Ljava/lang/String; means no arguments and a java.lang.String result. It
			// must match __id below.
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler")]
			get {
				const string __id = "getIdentity.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string. Because of
				// TransferLocalRef, it also releases the local reference, so nothing is left for
				// this getter to free.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for isConnected. Unlike the object getters, its delegate returns bool
		/// instead of a JNI handle.
		/// </summary>
		static Delegate cb_isConnected;
		/// <summary>
		/// Returns the managed IsConnected value directly. A boolean needs no reference, so nothing
		/// is created on the Java side.
		/// </summary>
		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsConnected;
		}

		/// <summary>
		/// The delegate type given to CreateDelegate must match n_IsConnected exactly, including
		/// its bool return, or the cast fails.
		/// </summary>
		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='isConnected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			// The Java name keeps its is prefix. Descriptor ()Z means no arguments and a boolean
			// result.
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				// InvokeVirtualBooleanMethod returns the primitive itself. Unlike the object
				// getters, there is no local reference to transfer or release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector cache for getNetworkQualityLevel.
		/// </summary>
		static Delegate cb_getNetworkQualityLevel;
		static IntPtr n_GetNetworkQualityLevel (IntPtr jnienv, IntPtr native__this)
		{
			// JNIEnv.ToLocalJniHandle makes a new local reference to the Java object behind the
			// managed NetworkQualityLevel. That reference is handed to Java as the result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NetworkQualityLevel);
		}

		/// <summary>
		/// Built on first request and reused afterwards. The delegate shape matches
		/// n_GetNetworkQualityLevel's handle result.
		/// </summary>
		static Delegate GetGetNetworkQualityLevelHandler ()
		{
			if (cb_getNetworkQualityLevel == null)
				cb_getNetworkQualityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNetworkQualityLevel);
			return cb_getNetworkQualityLevel;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getNetworkQualityLevel' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.NetworkQualityLevel? NetworkQualityLevel {
			// The result is an object of class com/twilio/video/NetworkQualityLevel, not a
			// primitive. That is why the object call and a GetObject conversion are used below.
			[Register ("getNetworkQualityLevel", "()Lcom/twilio/video/NetworkQualityLevel;", "GetGetNetworkQualityLevelHandler")]
			get {
				const string __id = "getNetworkQualityLevel.()Lcom/twilio/video/NetworkQualityLevel;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef returns the managed wrapper for the result and
				// takes over the local reference. A zero handle gives null, which the nullable
				// property type allows.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getRemoteAudioTracks. This getter and the next two Remote* ones
		/// share the shape of AudioTracks and differ only in the Java name and element type.
		/// </summary>
		static Delegate cb_getRemoteAudioTracks;
		static IntPtr n_GetRemoteAudioTracks (IntPtr jnienv, IntPtr native__this)
		{
			// Elements are converted as the concrete RemoteAudioTrackPublication class, not the
			// IAudioTrackPublication interface used by AudioTracks.
			return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteAudioTrackPublication>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoteAudioTracks);
		}

		/// <summary>
		/// Lazily built connector. Java reaches n_GetRemoteAudioTracks through it only when a
		/// managed subclass overrides RemoteAudioTracks.
		/// </summary>
		static Delegate GetGetRemoteAudioTracksHandler ()
		{
			if (cb_getRemoteAudioTracks == null)
				cb_getRemoteAudioTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteAudioTracks);
			return cb_getRemoteAudioTracks;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getRemoteAudioTracks' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.RemoteAudioTrackPublication> RemoteAudioTracks {
			// Same descriptor as getAudioTracks. Only the Java method name tells the two apart, so
			// __id must carry the exact name.
			[Register ("getRemoteAudioTracks", "()Ljava/util/List;", "GetGetRemoteAudioTracksHandler")]
			get {
				const string __id = "getRemoteAudioTracks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the local reference passes to the JavaList wrapper, as in
				// AudioTracks.
				return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteAudioTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getRemoteDataTracks.
		/// </summary>
		static Delegate cb_getRemoteDataTracks;
		static IntPtr n_GetRemoteDataTracks (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed RemoteDataTracks list to Java as a new local reference, with
			// elements of the concrete RemoteDataTrackPublication type.
			return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteDataTrackPublication>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoteDataTracks);
		}

		static Delegate GetGetRemoteDataTracksHandler ()
		{
			if (cb_getRemoteDataTracks == null)
				cb_getRemoteDataTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteDataTracks);
			return cb_getRemoteDataTracks;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getRemoteDataTracks' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.RemoteDataTrackPublication> RemoteDataTracks {
			// Binds to Java getRemoteDataTracks with the shared ()Ljava/util/List; descriptor.
			[Register ("getRemoteDataTracks", "()Ljava/util/List;", "GetGetRemoteDataTracksHandler")]
			get {
				const string __id = "getRemoteDataTracks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The JavaList wrapper adopts the returned local reference. Its elements are
				// RemoteDataTrackPublication objects.
				return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteDataTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getRemoteVideoTracks.
		/// </summary>
		static Delegate cb_getRemoteVideoTracks;
		static IntPtr n_GetRemoteVideoTracks (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path. It reads the virtual RemoteVideoTracks property on the peer
			// found for native__this and returns it as a fresh local reference.
			return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteVideoTrackPublication>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoteVideoTracks);
		}

		static Delegate GetGetRemoteVideoTracksHandler ()
		{
			if (cb_getRemoteVideoTracks == null)
				cb_getRemoteVideoTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteVideoTracks);
			return cb_getRemoteVideoTracks;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getRemoteVideoTracks' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.RemoteVideoTrackPublication> RemoteVideoTracks {
			// Binds to Java getRemoteVideoTracks. Only the name distinguishes it from
			// getVideoTracks further down.
			[Register ("getRemoteVideoTracks", "()Ljava/util/List;", "GetGetRemoteVideoTracksHandler")]
			get {
				const string __id = "getRemoteVideoTracks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned list without deleting its reference. The JavaList now owns
				// it, typed on RemoteVideoTrackPublication.
				return global::Android.Runtime.JavaList<global::TwilioVideo.RemoteVideoTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getSid.
		/// </summary>
		static Delegate cb_getSid;
		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			// As with Identity, the managed Sid string becomes a new Java string local reference
			// for the Java caller.
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sid);
		}

		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSid);
			return cb_getSid;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getSid' and count(parameter)=0]"
		public virtual unsafe string Sid {
			// Binds to Java getSid, which takes no arguments and returns java.lang.String.
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases its local reference in the same step
				// (TransferLocalRef).
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for getVideoTracks.
		/// </summary>
		static Delegate cb_getVideoTracks;
		static IntPtr n_GetVideoTracks (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed VideoTracks list to Java as a new local reference. Elements are
			// typed through the IVideoTrackPublication interface.
			return global::Android.Runtime.JavaList<global::TwilioVideo.IVideoTrackPublication>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).VideoTracks);
		}

		static Delegate GetGetVideoTracksHandler ()
		{
			if (cb_getVideoTracks == null)
				cb_getVideoTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVideoTracks);
			return cb_getVideoTracks;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='getVideoTracks' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::TwilioVideo.IVideoTrackPublication> VideoTracks {
			// Binds to Java getVideoTracks. Its descriptor matches the other list getters, so the
			// name in __id is what selects it.
			[Register ("getVideoTracks", "()Ljava/util/List;", "GetGetVideoTracksHandler")]
			get {
				const string __id = "getVideoTracks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The JavaList wrapper takes the local reference. Elements appear as
				// IVideoTrackPublication, in contrast with the concrete types in
				// RemoteVideoTracks.
				return global::Android.Runtime.JavaList<global::TwilioVideo.IVideoTrackPublication>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector cache for setListener. The long suffix is the Java parameter descriptor
		/// flattened into an identifier.
		/// </summary>
		static Delegate cb_setListener_Lcom_twilio_video_RemoteParticipant_Listener_;
		/// <summary>
		/// Java-to-managed path for setListener. Both handles arrive with DoNotTransfer because
		/// Java still owns them.
		/// </summary>
		static void n_SetListener_Lcom_twilio_video_RemoteParticipant_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::TwilioVideo.RemoteParticipant __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the existing managed peer of the listener. For a listener written
			// only in Java, it returns a wrapper of the type named by IListener's Register
			// attribute, IListenerInvoker.
			global::TwilioVideo.RemoteParticipant.IListener listener = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetListener so that a managed override receives the call.
			__this.SetListener (listener);
		}

		/// <summary>
		/// Lazily builds the connector for setListener. Its delegate takes one extra handle for the
		/// listener argument and returns nothing.
		/// </summary>
		static Delegate GetSetListener_Lcom_twilio_video_RemoteParticipant_Listener_Handler ()
		{
			if (cb_setListener_Lcom_twilio_video_RemoteParticipant_Listener_ == null)
				cb_setListener_Lcom_twilio_video_RemoteParticipant_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_twilio_video_RemoteParticipant_Listener_);
			return cb_setListener_Lcom_twilio_video_RemoteParticipant_Listener_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='RemoteParticipant']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.twilio.video.RemoteParticipant.Listener']]"
		[Register ("setListener", "(Lcom/twilio/video/RemoteParticipant$Listener;)V", "GetSetListener_Lcom_twilio_video_RemoteParticipant_Listener_Handler")]
		public virtual unsafe void SetListener (global::TwilioVideo.RemoteParticipant.IListener? listener)
		{
			// Descriptor (Lcom/twilio/video/RemoteParticipant$Listener;)V: one argument of the
			// nested Listener type and a void result.
			const string __id = "setListener.(Lcom/twilio/video/RemoteParticipant$Listener;)V";
			// One argument slot on the stack. It stays valid until the method returns, which is
			// after the Java call completes.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle, which Java sees as null. Any other
			// listener is cast to Java.Lang.Object to read its handle, so an IListener that is not
			// a Java.Lang.Object throws InvalidCastException here.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// Dispatched through _members like the getters. The handle is not transferred, so the
			// managed listener object still owns its reference after the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Creates the event-bridging listener with this participant as its sender. Every event
		/// raised through that object therefore reports this RemoteParticipant as its source.
		/// </summary>
		IListenerImplementor __CreateIListenerImplementor ()
		{
			return new IListenerImplementor (this);
		}

		/// <summary>
		/// Static lookup shared by all RemoteParticipant instances. It binds the Java class
		/// com/twilio/video/RemoteParticipant to the managed type and resolves each name.descriptor
		/// key used above. Its class name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/twilio/video/RemoteParticipant", typeof (RemoteParticipant));

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/interface[@name='RemoteParticipant.Listener']"
		[Register ("com/twilio/video/RemoteParticipant$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Global reference to the wrapped object's actual Java class. It is created in the
			/// constructor and deleted in Dispose. Callback method IDs are looked up on it, so they
			/// resolve against the implementing class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class of the Listener interface itself, held by _members. Validate checks incoming
			/// handles against it.
			/// </summary>
			static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			/// <summary>
			/// Points the base object at the Listener interface lookup rather than at
			/// RemoteParticipant's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike RemoteParticipant, the threshold class here is the instance's own runtime
			/// class (class_ref). The wrapped object can be any Java class that implements the
			/// interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// typeof(IListenerInvoker), taken from the _members initializer at the end of this
			/// class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		/// <summary>
		/// Converts a raw handle to an IListener. An existing managed peer is returned as is;
		/// otherwise a wrapper is made, and transfer decides whether it adopts the reference.
		/// </summary>
		public static new IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
		}

			/// <summary>
			/// Runs inside the base(...) argument list, so the type check happens before any
			/// wrapper state exists. A handle whose object does not implement the Listener
			/// interface throws InvalidCastException naming its actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.video.RemoteParticipant.Listener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference at most once. Zeroing the field makes a second
			/// Dispose skip the delete. This happens before base.Dispose releases the object's own
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The field is zero if construction never reached the assignment of class_ref, so
				// this check prevents deleting an unset reference.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Validate has already passed at this point. GetObjectClass yields a local
				// reference, which is promoted to a global one so it outlives the current JNI
				// frame. The local is deleted at once so local references do not pile up.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Connector cache for onAudioTrackDisabled. The connector and its n_ method live on
			/// the invoker but serve any managed IListener. The Register attribute on
			/// IListener.OnAudioTrackDisabled names this class, so a managed implementation such as
			/// IListenerImplementor is reached through them when Java calls it.
			/// </summary>
			static Delegate cb_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
#pragma warning disable 0169
			/// <summary>
			/// Built once. The delegate type must match n_OnAudioTrackDisabled: jnienv and
			/// native__this, then one IntPtr per Java argument, with a void result.
			/// </summary>
			static Delegate GetOnAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler ()
			{
				if (cb_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == null)
					cb_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_);
				return cb_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			}

			/// <summary>
			/// Java calls this with borrowed references, all taken with DoNotTransfer. It resolves
			/// the managed listener behind native__this, wraps each argument, and calls the
			/// interface method, which dispatches to whatever managed class implements IListener.
			/// </summary>
			static void n_OnAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// The managed listener is looked up with the jnienv overload. A zero handle among
				// the later arguments becomes null.
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackDisabled (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
			/// Because it is resolved on class_ref, each invoker finds the method on its own
			/// object's class.
			/// </summary>
			IntPtr id_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			/// <summary>
			/// Managed-to-Java direction, used when C# code calls a listener that wraps a Java
			/// implementation.
			/// </summary>
			public unsafe void OnAudioTrackDisabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				if (id_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == IntPtr.Zero)
					id_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackDisabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V");
				// Two argument slots on the stack, one per Java parameter, in descriptor order.
				JValue* __args = stackalloc JValue [2];
				// A null argument goes over as a zero handle, which Java receives as null. The
				// casts read the JNI handle from each wrapper.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Invokes the cached method ID on this wrapper's handle. The result is void, so no
				// reference needs releasing.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_, __args);
			}

			/// <summary>
			/// Connector cache for onAudioTrackEnabled. This pair with onAudioTrackDisabled differs
			/// only in the Java method name.
			/// </summary>
			static Delegate cb_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler ()
			{
				if (cb_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == null)
					cb_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_);
				return cb_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			}

			/// <summary>
			/// Same borrowed-handle conversion as the disabled callback, ending in the interface's
			/// OnAudioTrackEnabled.
			/// </summary>
			static void n_OnAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackEnabled (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			public unsafe void OnAudioTrackEnabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				// The method is looked up by exact name and descriptor on class_ref. A mismatch
				// shows up as a failed lookup at the first call, not at construction.
				if (id_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == IntPtr.Zero)
					id_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackEnabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_, __args);
			}

			/// <summary>
			/// Connector cache for onAudioTrackPublished.
			/// </summary>
			static Delegate cb_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler ()
			{
				if (cb_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == null)
					cb_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_);
				return cb_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			}

			/// <summary>
			/// Two borrowed handles come in, are converted to RemoteParticipant and
			/// RemoteAudioTrackPublication, and are passed to the interface call.
			/// </summary>
			static void n_OnAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackPublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			public unsafe void OnAudioTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				// The ID is looked up once per invoker and reused for every later publish
				// notification sent to this Java listener.
				if (id_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == IntPtr.Zero)
					id_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackPublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_, __args);
			}

			/// <summary>
			/// Connector cache for the first three-argument callback. Besides the participant and
			/// publication, it carries the RemoteAudioTrack itself.
			/// </summary>
			static Delegate cb_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_;
#pragma warning disable 0169
			/// <summary>
			/// The delegate shape has one more IntPtr than the two-argument callbacks, matching the
			/// extra track parameter of n_OnAudioTrackSubscribed.
			/// </summary>
			static Delegate GetOnAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_Handler ()
			{
				if (cb_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ == null)
					cb_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_);
				return cb_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_;
			}

			static void n_OnAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The third borrowed handle is wrapped as RemoteAudioTrack. A zero handle passes
				// through as null.
				global::TwilioVideo.RemoteAudioTrack? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrack> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackSubscribed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_;
			public unsafe void OnAudioTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2)
			{
				if (id_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ == IntPtr.Zero)
					id_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackSubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;Lcom/twilio/video/RemoteAudioTrack;)V");
				// Three slots, matching the three parameters in the descriptor.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_, __args);
			}

			/// <summary>
			/// Connector cache for onAudioTrackSubscriptionFailed. The third argument is an
			/// exception rather than a track.
			/// </summary>
			static Delegate cb_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			static Delegate GetOnAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_ == null)
					cb_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_);
				return cb_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_;
			}

			static void n_OnAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The failure argument is wrapped as TwilioException through the same GetObject
				// path as the other objects.
				global::TwilioVideo.TwilioException? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackSubscriptionFailed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_;
			public unsafe void OnAudioTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				if (id_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackSubscriptionFailed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The exception's handle is read through Java.Lang.Throwable rather than
				// Java.Lang.Object, since TwilioException is a throwable type. A null exception
				// still becomes a zero handle.
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_, __args);
			}

			/// <summary>
			/// Connector cache for onAudioTrackUnpublished, a two-argument callback like
			/// onAudioTrackPublished.
			/// </summary>
			static Delegate cb_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler ()
			{
				if (cb_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == null)
					cb_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_);
				return cb_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			}

			/// <summary>
			/// Converts the participant and publication handles and forwards them to
			/// OnAudioTrackUnpublished.
			/// </summary>
			static void n_OnAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioTrackUnpublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_;
			public unsafe void OnAudioTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				if (id_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ == IntPtr.Zero)
					id_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackUnpublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_, __args);
			}

			/// <summary>
			/// Connector cache for onAudioTrackUnsubscribed, the three-argument counterpart of the
			/// subscribed callback.
			/// </summary>
			static Delegate cb_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_;
#pragma warning disable 0169
			static Delegate GetOnAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_Handler ()
			{
				if (cb_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ == null)
					cb_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_);
				return cb_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_;
			}

			static void n_OnAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteAudioTrack? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteAudioTrack> (native_p2, JniHandleOwnership.DoNotTransfer);
				// Forwards participant, publication and track, in the order the Java descriptor
				// declares them.
				__this.OnAudioTrackUnsubscribed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_;
			public unsafe void OnAudioTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2)
			{
				if (id_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ == IntPtr.Zero)
					id_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_ = JNIEnv.GetMethodID (class_ref, "onAudioTrackUnsubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;Lcom/twilio/video/RemoteAudioTrack;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_, __args);
			}

			/// <summary>
			/// The data-track callbacks start here. They mirror the audio set with data types but
			/// have no enabled/disabled pair.
			/// </summary>
			static Delegate cb_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Handler ()
			{
				if (cb_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ == null)
					cb_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_);
				return cb_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_;
			}

			static void n_OnDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The publication is wrapped as RemoteDataTrackPublication.
				global::TwilioVideo.RemoteDataTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackPublished (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per instance on class_ref, as with the audio callbacks.
			/// </summary>
			IntPtr id_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_;
			public unsafe void OnDataTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1)
			{
				if (id_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ == IntPtr.Zero)
					id_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onDataTrackPublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_, __args);
			}

			static Delegate cb_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_;
#pragma warning disable 0169
			static Delegate GetOnDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_Handler ()
			{
				if (cb_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ == null)
					cb_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_);
				return cb_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_;
			}

			/// <summary>
			/// Wraps the third handle as RemoteDataTrack before calling OnDataTrackSubscribed.
			/// </summary>
			static void n_OnDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrack? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackSubscribed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_;
			public unsafe void OnDataTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2)
			{
				// Descriptor lists participant, data publication and data track; the three JValue
				// slots below follow that order.
				if (id_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ == IntPtr.Zero)
					id_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ = JNIEnv.GetMethodID (class_ref, "onDataTrackSubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;Lcom/twilio/video/RemoteDataTrack;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_, __args);
			}

			static Delegate cb_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			static Delegate GetOnDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_ == null)
					cb_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_);
				return cb_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_;
			}

			/// <summary>
			/// Failure path for data tracks. The exception arrives as the third borrowed handle and
			/// is wrapped as TwilioException.
			/// </summary>
			static void n_OnDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackSubscriptionFailed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_;
			public unsafe void OnDataTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				if (id_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onDataTrackSubscriptionFailed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// As in the audio failure callback, the exception's handle comes through its
				// Throwable base.
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_, __args);
			}

			static Delegate cb_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Handler ()
			{
				if (cb_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ == null)
					cb_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_);
				return cb_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_;
			}

			/// <summary>
			/// Two-argument conversion for onDataTrackUnpublished.
			/// </summary>
			static void n_OnDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackUnpublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_;
			public unsafe void OnDataTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1)
			{
				if (id_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ == IntPtr.Zero)
					id_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onDataTrackUnpublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_, __args);
			}

			static Delegate cb_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_;
#pragma warning disable 0169
			static Delegate GetOnDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_Handler ()
			{
				if (cb_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ == null)
					cb_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_);
				return cb_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_;
			}

			/// <summary>
			/// Three-argument conversion for onDataTrackUnsubscribed, passing the data track as the
			/// third value.
			/// </summary>
			static void n_OnDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteDataTrack? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteDataTrack> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnDataTrackUnsubscribed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_;
			public unsafe void OnDataTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2)
			{
				// Lazily resolves onDataTrackUnsubscribed on this object's class the first time C#
				// calls it.
				if (id_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ == IntPtr.Zero)
					id_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_ = JNIEnv.GetMethodID (class_ref, "onDataTrackUnsubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;Lcom/twilio/video/RemoteDataTrack;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_, __args);
			}

			/// <summary>
			/// Connector cache for onNetworkQualityLevelChanged. Its parameters carry real names
			/// (remoteParticipant, networkQualityLevel) instead of p0 and p1, but the wiring is the
			/// same.
			/// </summary>
			static Delegate cb_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_;
#pragma warning disable 0169
			static Delegate GetOnNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_Handler ()
			{
				if (cb_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_ == null)
					cb_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_);
				return cb_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_;
			}

			static void n_OnNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_remoteParticipant, IntPtr native_networkQualityLevel)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? remoteParticipant = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_remoteParticipant, JniHandleOwnership.DoNotTransfer);
				// The level arrives as an object handle and is wrapped by GetObject. A zero handle
				// yields null, which the nullable parameter allows.
				global::TwilioVideo.NetworkQualityLevel? networkQualityLevel = global::Java.Lang.Object.GetObject<global::TwilioVideo.NetworkQualityLevel> (native_networkQualityLevel, JniHandleOwnership.DoNotTransfer);
				__this.OnNetworkQualityLevelChanged (remoteParticipant, networkQualityLevel);
			}
#pragma warning restore 0169

			IntPtr id_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_;
			public unsafe void OnNetworkQualityLevelChanged (global::TwilioVideo.RemoteParticipant remoteParticipant, global::TwilioVideo.NetworkQualityLevel? networkQualityLevel)
			{
				// Looked up with the NetworkQualityLevel object type in the descriptor, not a
				// primitive.
				if (id_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_ == IntPtr.Zero)
					id_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_ = JNIEnv.GetMethodID (class_ref, "onNetworkQualityLevelChanged", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/NetworkQualityLevel;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (remoteParticipant == null ? IntPtr.Zero : ((global::Java.Lang.Object) remoteParticipant).Handle);
				// A null level is sent to Java as null.
				__args [1] = new JValue (networkQualityLevel == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkQualityLevel).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_, __args);
			}

			/// <summary>
			/// The video callbacks repeat the seven audio ones, with RemoteVideoTrackPublication
			/// and RemoteVideoTrack in place of the audio types.
			/// </summary>
			static Delegate cb_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler ()
			{
				if (cb_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == null)
					cb_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_);
				return cb_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			}

			static void n_OnVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackDisabled (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for onVideoTrackDisabled; zero until the first call from C#.
			/// </summary>
			IntPtr id_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			public unsafe void OnVideoTrackDisabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				if (id_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == IntPtr.Zero)
					id_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackDisabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_, __args);
			}

			static Delegate cb_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler ()
			{
				if (cb_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == null)
					cb_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_);
				return cb_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			}

			/// <summary>
			/// Converts the two borrowed handles and forwards them to OnVideoTrackEnabled.
			/// </summary>
			static void n_OnVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackEnabled (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			public unsafe void OnVideoTrackEnabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				// Resolves onVideoTrackEnabled on the wrapped object's class on first use and
				// keeps the ID for later calls.
				if (id_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == IntPtr.Zero)
					id_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackEnabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_, __args);
			}

			static Delegate cb_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler ()
			{
				if (cb_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == null)
					cb_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_);
				return cb_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			}

			static void n_OnVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackPublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			public unsafe void OnVideoTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				if (id_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == IntPtr.Zero)
					id_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackPublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_, __args);
			}

			/// <summary>
			/// Connector cache for onVideoTrackSubscribed, which takes three arguments.
			/// </summary>
			static Delegate cb_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_Handler ()
			{
				if (cb_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ == null)
					cb_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_);
				return cb_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_;
			}

			static void n_OnVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The third handle becomes a RemoteVideoTrack, or null when Java passed null.
				global::TwilioVideo.RemoteVideoTrack? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrack> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackSubscribed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_;
			public unsafe void OnVideoTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2)
			{
				if (id_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ == IntPtr.Zero)
					id_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackSubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;Lcom/twilio/video/RemoteVideoTrack;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_, __args);
			}

			/// <summary>
			/// Connector cache for onVideoTrackSubscriptionFailed, whose third argument is the
			/// exception.
			/// </summary>
			static Delegate cb_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_Handler ()
			{
				if (cb_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_ == null)
					cb_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_);
				return cb_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_;
			}

			static void n_OnVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TwilioException? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.TwilioException> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackSubscriptionFailed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_;
			public unsafe void OnVideoTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				if (id_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_ == IntPtr.Zero)
					id_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackSubscriptionFailed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;Lcom/twilio/video/TwilioException;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The exception handle is read through Throwable, as in the audio and data failure
				// callbacks.
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_, __args);
			}

			static Delegate cb_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler ()
			{
				if (cb_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == null)
					cb_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_);
				return cb_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			}

			/// <summary>
			/// Two-argument conversion for onVideoTrackUnpublished.
			/// </summary>
			static void n_OnVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackUnpublished (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_;
			public unsafe void OnVideoTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				if (id_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ == IntPtr.Zero)
					id_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackUnpublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_, __args);
			}

			static Delegate cb_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_;
#pragma warning disable 0169
			static Delegate GetOnVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_Handler ()
			{
				if (cb_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ == null)
					cb_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_);
				return cb_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_;
			}

			/// <summary>
			/// Three-argument conversion for onVideoTrackUnsubscribed, the last of the callback
			/// marshal methods.
			/// </summary>
			static void n_OnVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::TwilioVideo.RemoteParticipant.IListener __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteParticipant? p0 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrackPublication? p1 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrackPublication> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.RemoteVideoTrack? p2 = global::Java.Lang.Object.GetObject<global::TwilioVideo.RemoteVideoTrack> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoTrackUnsubscribed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_;
			public unsafe void OnVideoTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2)
			{
				// Last lazily cached method ID in the invoker. It follows the same
				// zero-means-unresolved rule as the others.
				if (id_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ == IntPtr.Zero)
					id_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_ = JNIEnv.GetMethodID (class_ref, "onVideoTrackUnsubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;Lcom/twilio/video/RemoteVideoTrack;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_, __args);
			}

			/// <summary>
			/// Lookup for the Listener interface class. java_class_ref, JniPeerMembers and
			/// ThresholdType above all read it, so it must name the same Java type as the class's
			/// Register attribute.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/twilio/video/RemoteParticipant$Listener", typeof (IListenerInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.video']/interface[@name='RemoteParticipant.Listener']"
		[Register ("com/twilio/video/RemoteParticipant$Listener", "", "TwilioVideo.RemoteParticipant/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// Each attribute maps the method to its Java name and descriptor. The third string
			/// names the connector as method:nested type, assembly, here the handler on
			/// IListenerInvoker. Renaming either side breaks registration for managed
			/// implementations.
			/// </summary>
			[global::Android.Runtime.Register ("onAudioTrackDisabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V", "GetOnAudioTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackDisabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1);

			[global::Android.Runtime.Register ("onAudioTrackEnabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V", "GetOnAudioTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackEnabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1);

			[global::Android.Runtime.Register ("onAudioTrackPublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V", "GetOnAudioTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1);

			/// <summary>
			/// The subscribed callbacks add the subscribed track as a third argument.
			/// </summary>
			[global::Android.Runtime.Register ("onAudioTrackSubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;Lcom/twilio/video/RemoteAudioTrack;)V", "GetOnAudioTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2);

			/// <summary>
			/// The failure callbacks add a TwilioException as the third argument instead of a
			/// track.
			/// </summary>
			[global::Android.Runtime.Register ("onAudioTrackSubscriptionFailed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;Lcom/twilio/video/TwilioException;)V", "GetOnAudioTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.TwilioException p2);

			[global::Android.Runtime.Register ("onAudioTrackUnpublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;)V", "GetOnAudioTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1);

			[global::Android.Runtime.Register ("onAudioTrackUnsubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteAudioTrackPublication;Lcom/twilio/video/RemoteAudioTrack;)V", "GetOnAudioTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteAudioTrackPublication_Lcom_twilio_video_RemoteAudioTrack_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnAudioTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2);

			/// <summary>
			/// Data tracks offer five callbacks: published, subscribed, subscription failed,
			/// unpublished and unsubscribed.
			/// </summary>
			[global::Android.Runtime.Register ("onDataTrackPublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;)V", "GetOnDataTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1);

			[global::Android.Runtime.Register ("onDataTrackSubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;Lcom/twilio/video/RemoteDataTrack;)V", "GetOnDataTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2);

			[global::Android.Runtime.Register ("onDataTrackSubscriptionFailed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;Lcom/twilio/video/TwilioException;)V", "GetOnDataTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.TwilioException p2);

			[global::Android.Runtime.Register ("onDataTrackUnpublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;)V", "GetOnDataTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1);

			[global::Android.Runtime.Register ("onDataTrackUnsubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteDataTrackPublication;Lcom/twilio/video/RemoteDataTrack;)V", "GetOnDataTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteDataTrackPublication_Lcom_twilio_video_RemoteDataTrack_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnDataTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2);

			/// <summary>
			/// The only callback whose second argument is declared nullable.
			/// </summary>
			[global::Android.Runtime.Register ("onNetworkQualityLevelChanged", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/NetworkQualityLevel;)V", "GetOnNetworkQualityLevelChanged_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_NetworkQualityLevel_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnNetworkQualityLevelChanged (global::TwilioVideo.RemoteParticipant remoteParticipant, global::TwilioVideo.NetworkQualityLevel? networkQualityLevel);

			/// <summary>
			/// The video callbacks follow, matching the seven audio ones one for one.
			/// </summary>
			[global::Android.Runtime.Register ("onVideoTrackDisabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V", "GetOnVideoTrackDisabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackDisabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1);

			[global::Android.Runtime.Register ("onVideoTrackEnabled", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V", "GetOnVideoTrackEnabled_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackEnabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1);

			[global::Android.Runtime.Register ("onVideoTrackPublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V", "GetOnVideoTrackPublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1);

			/// <summary>
			/// The connector string points at the video-subscribed handler on IListenerInvoker and
			/// must match that method name character for character.
			/// </summary>
			[global::Android.Runtime.Register ("onVideoTrackSubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;Lcom/twilio/video/RemoteVideoTrack;)V", "GetOnVideoTrackSubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2);

			[global::Android.Runtime.Register ("onVideoTrackSubscriptionFailed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;Lcom/twilio/video/TwilioException;)V", "GetOnVideoTrackSubscriptionFailed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_TwilioException_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.TwilioException p2);

			[global::Android.Runtime.Register ("onVideoTrackUnpublished", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;)V", "GetOnVideoTrackUnpublished_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1);

			/// <summary>
			/// Last of the twenty interface methods. IListenerImplementor has one handler field for
			/// each of them, and __IsEmpty checks all of them.
			/// </summary>
			[global::Android.Runtime.Register ("onVideoTrackUnsubscribed", "(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/RemoteVideoTrackPublication;Lcom/twilio/video/RemoteVideoTrack;)V", "GetOnVideoTrackUnsubscribed_Lcom_twilio_video_RemoteParticipant_Lcom_twilio_video_RemoteVideoTrackPublication_Lcom_twilio_video_RemoteVideoTrack_Handler:TwilioVideo.RemoteParticipant/IListenerInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnVideoTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2);

		}

		/// <summary>
		/// Managed listener with a Java counterpart of the class named here. When passed to
		/// SetListener, Java receives that object's handle, and calls on it come back to these
		/// methods through the connectors on IListenerInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/twilio/video/RemoteParticipant_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Value passed as the sender of every event. It is set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java object is created first. StartCreateInstance makes the instance for the
			/// no-argument constructor ()V and returns a local reference, which the base adopts
			/// (TransferLocalRef).
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/video/RemoteParticipant_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Second half of the two-step construction started in the base call, using the
				// same ()V descriptor, now on the handle the base holds.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			/// <summary>
			/// A public field rather than an event, so subscribers are added to and removed from
			/// the field itself. Null means no subscriber, and the matching callback then does
			/// nothing.
			/// </summary>
			public EventHandler<AudioTrackDisabledEventArgs> OnAudioTrackDisabledHandler;
			#pragma warning restore 0649

			/// <summary>
			/// The field is copied to a local first, so a handler removed between the null check
			/// and the call cannot cause a NullReferenceException. Event args are built only when
			/// someone is listening.
			/// </summary>
			public void OnAudioTrackDisabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				var __h = OnAudioTrackDisabledHandler;
				if (__h != null)
					__h (sender, new AudioTrackDisabledEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			/// <summary>
			/// The handler fields for the remaining callbacks follow the same rule: a null field
			/// means that callback is ignored.
			/// </summary>
			public EventHandler<AudioTrackEnabledEventArgs> OnAudioTrackEnabledHandler;
			#pragma warning restore 0649

			public void OnAudioTrackEnabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				var __h = OnAudioTrackEnabledHandler;
				if (__h != null)
					__h (sender, new AudioTrackEnabledEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<AudioTrackPublishedEventArgs> OnAudioTrackPublishedHandler;
			#pragma warning restore 0649

			public void OnAudioTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				var __h = OnAudioTrackPublishedHandler;
				if (__h != null)
					__h (sender, new AudioTrackPublishedEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<AudioTrackSubscribedEventArgs> OnAudioTrackSubscribedHandler;
			#pragma warning restore 0649

			/// <summary>
			/// Three-argument callbacks pass the track to the event args, where it appears as P2.
			/// </summary>
			public void OnAudioTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2)
			{
				var __h = OnAudioTrackSubscribedHandler;
				if (__h != null)
					__h (sender, new AudioTrackSubscribedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			public EventHandler<AudioTrackSubscriptionFailedEventArgs> OnAudioTrackSubscriptionFailedHandler;
			#pragma warning restore 0649

			/// <summary>
			/// A subscription failure reaches subscribers as the exception in P2.
			/// </summary>
			public void OnAudioTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				var __h = OnAudioTrackSubscriptionFailedHandler;
				if (__h != null)
					__h (sender, new AudioTrackSubscriptionFailedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			public EventHandler<AudioTrackUnpublishedEventArgs> OnAudioTrackUnpublishedHandler;
			#pragma warning restore 0649

			public void OnAudioTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				var __h = OnAudioTrackUnpublishedHandler;
				if (__h != null)
					__h (sender, new AudioTrackUnpublishedEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<AudioTrackUnsubscribedEventArgs> OnAudioTrackUnsubscribedHandler;
			#pragma warning restore 0649

			public void OnAudioTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2)
			{
				var __h = OnAudioTrackUnsubscribedHandler;
				if (__h != null)
					__h (sender, new AudioTrackUnsubscribedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			/// <summary>
			/// The data-track handlers begin here, five in all, matching the data callbacks of
			/// IListener.
			/// </summary>
			public EventHandler<DataTrackPublishedEventArgs> OnDataTrackPublishedHandler;
			#pragma warning restore 0649

			public void OnDataTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1)
			{
				var __h = OnDataTrackPublishedHandler;
				if (__h != null)
					__h (sender, new DataTrackPublishedEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<DataTrackSubscribedEventArgs> OnDataTrackSubscribedHandler;
			#pragma warning restore 0649

			public void OnDataTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2)
			{
				var __h = OnDataTrackSubscribedHandler;
				if (__h != null)
					__h (sender, new DataTrackSubscribedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			public EventHandler<DataTrackSubscriptionFailedEventArgs> OnDataTrackSubscriptionFailedHandler;
			#pragma warning restore 0649

			public void OnDataTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				var __h = OnDataTrackSubscriptionFailedHandler;
				if (__h != null)
					__h (sender, new DataTrackSubscriptionFailedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			public EventHandler<DataTrackUnpublishedEventArgs> OnDataTrackUnpublishedHandler;
			#pragma warning restore 0649

			public void OnDataTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1)
			{
				var __h = OnDataTrackUnpublishedHandler;
				if (__h != null)
					__h (sender, new DataTrackUnpublishedEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<DataTrackUnsubscribedEventArgs> OnDataTrackUnsubscribedHandler;
			#pragma warning restore 0649

			public void OnDataTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2)
			{
				var __h = OnDataTrackUnsubscribedHandler;
				if (__h != null)
					__h (sender, new DataTrackUnsubscribedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			/// <summary>
			/// Handler for network quality changes. Its args expose named properties instead of P0
			/// and P1.
			/// </summary>
			public EventHandler<NetworkQualityLevelChangedEventArgs> OnNetworkQualityLevelChangedHandler;
			#pragma warning restore 0649

			/// <summary>
			/// The named parameters carry through to the RemoteParticipant and NetworkQualityLevel
			/// properties of the event args. A null level stays null.
			/// </summary>
			public void OnNetworkQualityLevelChanged (global::TwilioVideo.RemoteParticipant remoteParticipant, global::TwilioVideo.NetworkQualityLevel? networkQualityLevel)
			{
				var __h = OnNetworkQualityLevelChangedHandler;
				if (__h != null)
					__h (sender, new NetworkQualityLevelChangedEventArgs (remoteParticipant, networkQualityLevel));
			}

			#pragma warning disable 0649
			/// <summary>
			/// The video-track handlers begin here, seven in all.
			/// </summary>
			public EventHandler<VideoTrackDisabledEventArgs> OnVideoTrackDisabledHandler;
			#pragma warning restore 0649

			public void OnVideoTrackDisabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				var __h = OnVideoTrackDisabledHandler;
				if (__h != null)
					__h (sender, new VideoTrackDisabledEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<VideoTrackEnabledEventArgs> OnVideoTrackEnabledHandler;
			#pragma warning restore 0649

			public void OnVideoTrackEnabled (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				var __h = OnVideoTrackEnabledHandler;
				if (__h != null)
					__h (sender, new VideoTrackEnabledEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<VideoTrackPublishedEventArgs> OnVideoTrackPublishedHandler;
			#pragma warning restore 0649

			public void OnVideoTrackPublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				var __h = OnVideoTrackPublishedHandler;
				if (__h != null)
					__h (sender, new VideoTrackPublishedEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<VideoTrackSubscribedEventArgs> OnVideoTrackSubscribedHandler;
			#pragma warning restore 0649

			public void OnVideoTrackSubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2)
			{
				var __h = OnVideoTrackSubscribedHandler;
				if (__h != null)
					__h (sender, new VideoTrackSubscribedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			public EventHandler<VideoTrackSubscriptionFailedEventArgs> OnVideoTrackSubscriptionFailedHandler;
			#pragma warning restore 0649

			public void OnVideoTrackSubscriptionFailed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				var __h = OnVideoTrackSubscriptionFailedHandler;
				if (__h != null)
					__h (sender, new VideoTrackSubscriptionFailedEventArgs (p0, p1, p2));
			}

			#pragma warning disable 0649
			public EventHandler<VideoTrackUnpublishedEventArgs> OnVideoTrackUnpublishedHandler;
			#pragma warning restore 0649

			public void OnVideoTrackUnpublished (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				var __h = OnVideoTrackUnpublishedHandler;
				if (__h != null)
					__h (sender, new VideoTrackUnpublishedEventArgs (p0, p1));
			}

			#pragma warning disable 0649
			public EventHandler<VideoTrackUnsubscribedEventArgs> OnVideoTrackUnsubscribedHandler;
			#pragma warning restore 0649

			/// <summary>
			/// Last callback. Its args carry participant, publication and track as P0, P1 and P2.
			/// </summary>
			public void OnVideoTrackUnsubscribed (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2)
			{
				var __h = OnVideoTrackUnsubscribedHandler;
				if (__h != null)
					__h (sender, new VideoTrackUnsubscribedEventArgs (p0, p1, p2));
			}

			/// <summary>
			/// True only when all twenty handler fields are null. value must not be null, because
			/// its fields are read directly.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				// The && chain stops at the first set field. For example, with only
				// OnVideoTrackEnabledHandler set, every earlier term is true, that term is false,
				// and the result is false.
				return value.OnAudioTrackDisabledHandler == null && value.OnAudioTrackEnabledHandler == null && value.OnAudioTrackPublishedHandler == null && value.OnAudioTrackSubscribedHandler == null && value.OnAudioTrackSubscriptionFailedHandler == null && value.OnAudioTrackUnpublishedHandler == null && value.OnAudioTrackUnsubscribedHandler == null && value.OnDataTrackPublishedHandler == null && value.OnDataTrackSubscribedHandler == null && value.OnDataTrackSubscriptionFailedHandler == null && value.OnDataTrackUnpublishedHandler == null && value.OnDataTrackUnsubscribedHandler == null && value.OnNetworkQualityLevelChangedHandler == null && value.OnVideoTrackDisabledHandler == null && value.OnVideoTrackEnabledHandler == null && value.OnVideoTrackPublishedHandler == null && value.OnVideoTrackSubscribedHandler == null && value.OnVideoTrackSubscriptionFailedHandler == null && value.OnVideoTrackUnpublishedHandler == null && value.OnVideoTrackUnsubscribedHandler == null;
			}

		}

		/// <summary>
		/// Carries the two callback arguments unchanged. Properties are read-only, and the fields
		/// are assigned only by the constructor.
		/// </summary>
		public class AudioTrackDisabledEventArgs : global::System.EventArgs
		{
			/// <summary>
			/// Stores the references as given. A null that came from a Java null argument passes
			/// through.
			/// </summary>
			public AudioTrackDisabledEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			/// <summary>
			/// P0 and P1 keep the callback's positional names p0 and p1.
			/// </summary>
			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Same layout as the disabled args, built by OnAudioTrackEnabled.
		/// </summary>
		public class AudioTrackEnabledEventArgs : global::System.EventArgs
		{
			public AudioTrackEnabledEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Two-value args built by OnAudioTrackPublished.
		/// </summary>
		public class AudioTrackPublishedEventArgs : global::System.EventArgs
		{
			public AudioTrackPublishedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Three-value form: P2 holds the RemoteAudioTrack from the subscribed callback.
		/// </summary>
		public class AudioTrackSubscribedEventArgs : global::System.EventArgs
		{
			public AudioTrackSubscribedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}

			/// <summary>
			/// Track reference as passed to the callback; it may be null.
			/// </summary>
			RemoteAudioTrack p2;
			public global::TwilioVideo.RemoteAudioTrack P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// P2 holds the exception passed to the audio subscription failure callback.
		/// </summary>
		public class AudioTrackSubscriptionFailedEventArgs : global::System.EventArgs
		{
			public AudioTrackSubscriptionFailedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}

			/// <summary>
			/// Exception kept as given, without being thrown or inspected.
			/// </summary>
			TwilioException p2;
			public global::TwilioVideo.TwilioException P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Two-value args built by OnAudioTrackUnpublished.
		/// </summary>
		public class AudioTrackUnpublishedEventArgs : global::System.EventArgs
		{
			public AudioTrackUnpublishedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Three-value args built by OnAudioTrackUnsubscribed.
		/// </summary>
		public class AudioTrackUnsubscribedEventArgs : global::System.EventArgs
		{
			public AudioTrackUnsubscribedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteAudioTrackPublication p1, global::TwilioVideo.RemoteAudioTrack p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteAudioTrackPublication p1;
			public global::TwilioVideo.RemoteAudioTrackPublication P1 {
				get { return p1; }
			}

			RemoteAudioTrack p2;
			public global::TwilioVideo.RemoteAudioTrack P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// First of the data-track argument classes. It has the same layout as the audio ones, with
		/// data types.
		/// </summary>
		public class DataTrackPublishedEventArgs : global::System.EventArgs
		{
			public DataTrackPublishedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteDataTrackPublication p1;
			public global::TwilioVideo.RemoteDataTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// P2 holds the RemoteDataTrack passed to the subscribed callback.
		/// </summary>
		public class DataTrackSubscribedEventArgs : global::System.EventArgs
		{
			public DataTrackSubscribedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteDataTrackPublication p1;
			public global::TwilioVideo.RemoteDataTrackPublication P1 {
				get { return p1; }
			}

			RemoteDataTrack p2;
			public global::TwilioVideo.RemoteDataTrack P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// P2 holds the exception from the data subscription failure callback.
		/// </summary>
		public class DataTrackSubscriptionFailedEventArgs : global::System.EventArgs
		{
			public DataTrackSubscriptionFailedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteDataTrackPublication p1;
			public global::TwilioVideo.RemoteDataTrackPublication P1 {
				get { return p1; }
			}

			TwilioException p2;
			public global::TwilioVideo.TwilioException P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Two-value args built by OnDataTrackUnpublished.
		/// </summary>
		public class DataTrackUnpublishedEventArgs : global::System.EventArgs
		{
			public DataTrackUnpublishedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteDataTrackPublication p1;
			public global::TwilioVideo.RemoteDataTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Three-value args built by OnDataTrackUnsubscribed.
		/// </summary>
		public class DataTrackUnsubscribedEventArgs : global::System.EventArgs
		{
			public DataTrackUnsubscribedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteDataTrackPublication p1, global::TwilioVideo.RemoteDataTrack p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteDataTrackPublication p1;
			public global::TwilioVideo.RemoteDataTrackPublication P1 {
				get { return p1; }
			}

			RemoteDataTrack p2;
			public global::TwilioVideo.RemoteDataTrack P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// The only argument class with named properties. NetworkQualityLevel may be null.
		/// </summary>
		public class NetworkQualityLevelChangedEventArgs : global::System.EventArgs
		{
			public NetworkQualityLevelChangedEventArgs (global::TwilioVideo.RemoteParticipant remoteParticipant, global::TwilioVideo.NetworkQualityLevel? networkQualityLevel)
			{
				this.remoteParticipant = remoteParticipant;
				this.networkQualityLevel = networkQualityLevel;
			}

			RemoteParticipant remoteParticipant;
			public global::TwilioVideo.RemoteParticipant RemoteParticipant {
				get { return remoteParticipant; }
			}

			/// <summary>
			/// Nullable because the callback parameter is nullable; a Java null level ends up here
			/// as null.
			/// </summary>
			NetworkQualityLevel? networkQualityLevel;
			public global::TwilioVideo.NetworkQualityLevel? NetworkQualityLevel {
				get { return networkQualityLevel; }
			}
		}

		/// <summary>
		/// The video-track argument classes follow, with the same layout as the audio and data
		/// ones.
		/// </summary>
		public class VideoTrackDisabledEventArgs : global::System.EventArgs
		{
			public VideoTrackDisabledEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}
		}

		public class VideoTrackEnabledEventArgs : global::System.EventArgs
		{
			public VideoTrackEnabledEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}
		}

		public class VideoTrackPublishedEventArgs : global::System.EventArgs
		{
			public VideoTrackPublishedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// P2 holds the RemoteVideoTrack passed to the subscribed callback.
		/// </summary>
		public class VideoTrackSubscribedEventArgs : global::System.EventArgs
		{
			public VideoTrackSubscribedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}

			RemoteVideoTrack p2;
			public global::TwilioVideo.RemoteVideoTrack P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// P2 holds the exception from the video subscription failure callback.
		/// </summary>
		public class VideoTrackSubscriptionFailedEventArgs : global::System.EventArgs
		{
			public VideoTrackSubscriptionFailedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.TwilioException p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}

			TwilioException p2;
			public global::TwilioVideo.TwilioException P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Two-value args built by OnVideoTrackUnpublished.
		/// </summary>
		public class VideoTrackUnpublishedEventArgs : global::System.EventArgs
		{
			public VideoTrackUnpublishedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Last argument class, filled by the OnVideoTrackUnsubscribed callback.
		/// </summary>
		public class VideoTrackUnsubscribedEventArgs : global::System.EventArgs
		{
			public VideoTrackUnsubscribedEventArgs (global::TwilioVideo.RemoteParticipant p0, global::TwilioVideo.RemoteVideoTrackPublication p1, global::TwilioVideo.RemoteVideoTrack p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			RemoteParticipant p0;
			public global::TwilioVideo.RemoteParticipant P0 {
				get { return p0; }
			}

			RemoteVideoTrackPublication p1;
			public global::TwilioVideo.RemoteVideoTrackPublication P1 {
				get { return p1; }
			}

			/// <summary>
			/// Track reference kept exactly as the callback received it.
			/// </summary>
			RemoteVideoTrack p2;
			public global::TwilioVideo.RemoteVideoTrack P2 {
				get { return p2; }
			}
		}
	}
}
