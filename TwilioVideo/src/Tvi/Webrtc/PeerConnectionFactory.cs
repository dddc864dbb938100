/*
 * Exposes a Java peer-connection factory class, its nested builders and its options object to C#
 * through JNI. Most members look up a Java constructor, method or field by a "name.descriptor" id
 * in a per-class JniPeerMembers table, pass wrapper handles as JNI arguments, and wrap the
 * returned reference back into a managed peer. Each virtual member also has a lazily built
 * delegate and a static n_ entry point, so Java calls reach managed overrides. The types chain by
 * signature: InitializationOptions.InvokeBuilder(context) gives a builder whose
 * CreateInitializationOptions result feeds Initialize, while InvokeBuilder() gives a Builder whose
 * setters return builders and whose CreatePeerConnectionFactory yields the instance that makes
 * sources, tracks, streams and connections.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Tvi.Webrtc {


	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']"
	[global::Android.Runtime.Register ("tvi/webrtc/PeerConnectionFactory", DoNotGenerateAcw=true)]
	public class PeerConnectionFactory : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/field[@name='TRIAL_ENABLED']"
		[global::Android.Runtime.Register ("TRIAL_ENABLED")]
		public const string TrialEnabled = (string) "Enabled";
		/// <summary>
		/// Java static final strings are exposed as C# consts, so their values are copied into
		/// calling assemblies at build time and a change here only reaches callers once they are
		/// rebuilt. The Obsolete attribute makes every use of the constant below produce a compiler
		/// warning.
		/// </summary>
		[Obsolete ("deprecated")]
		// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/field[@name='VIDEO_FRAME_EMIT_TRIAL']"
		[global::Android.Runtime.Register ("VIDEO_FRAME_EMIT_TRIAL")]
		public const string VideoFrameEmitTrial = (string) "VideoFrameEmit";
		/// <summary>
		/// Per-class lookup table for tvi/webrtc/PeerConnectionFactory. Every id string in the
		/// outer class is resolved against it, and its JniPeerType holds the Java class reference.
		/// It is static and readonly, so all instances and static members share the one table,
		/// created when the type is first initialized.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnectionFactory", typeof (PeerConnectionFactory));

		/// <summary>
		/// Raw JNI class handle taken from the lookup table; internal, so it is visible to the rest
		/// of this assembly but not to callers outside it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table, so lookups made through the
		/// base resolve against tvi/webrtc/PeerConnectionFactory and not a parent class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// stands for; the runtime compares an instance's actual type with them to tell a plain
		/// wrapper apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type recorded in the lookup table; for this table it is PeerConnectionFactory.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an already existing Java object, for example a reference returned by a Java call;
		/// transfer says whether the wrapper takes over the given reference or leaves it with the
		/// caller. GetObject creates peers through this constructor, not through the public ones
		/// below.
		/// </summary>
		protected PeerConnectionFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/constructor[@name='PeerConnectionFactory' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register (".ctor", "()V", "")]
		public unsafe PeerConnectionFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI descriptor of the no-argument constructor: empty parentheses, then V for a void
			// result.
			const string __id = "()V";
			// A non-zero handle here means the Java object already exists and this peer is being
			// attached to it, so the method returns before a second Java object could be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance begins creating the Java object for the runtime type of this,
			// which may be a managed subclass rather than PeerConnectionFactory itself; null
			// stands for an empty argument list.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is stored between the start and finish steps, so when the finish step
			// runs a Java constructor, any call it makes back into managed code can already find
			// this peer. TransferLocalRef lets the wrapper take over the returned local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same descriptor; with no arguments the argument
			// pointer stays null.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/constructor[@name='PeerConnectionFactory' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnectionFactory.Options']]"
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Ltvi/webrtc/PeerConnectionFactory$Options;)V", "")]
		public unsafe PeerConnectionFactory (global::Tvi.Webrtc.PeerConnectionFactory.Options? options) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Descriptor with one object parameter: L, the slash-separated class name with $
			// marking the nested Options class, a semicolon, then V for void.
			const string __id = "(Ltvi/webrtc/PeerConnectionFactory$Options;)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One slot per Java parameter. stackalloc puts the block on the stack, so it is valid
			// only until this constructor returns, which covers both create steps.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null options is sent as a zero handle, which Java sees as null; otherwise the
			// wrapper's existing JNI handle is passed as it is.
			__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The finish step gets the same argument block as the start step, so a constructor run
			// during the finish step receives the same options.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Three-argument form taking options plus encoder and decoder factories. The factory
		/// parameters are interfaces, so each is cast to Java.Lang.Object to read its handle; an
		/// implementation that is not a Java.Lang.Object makes that cast throw
		/// InvalidCastException.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Ltvi/webrtc/PeerConnectionFactory$Options;Ltvi/webrtc/VideoEncoderFactory;Ltvi/webrtc/VideoDecoderFactory;)V", "")]
		public unsafe PeerConnectionFactory (global::Tvi.Webrtc.PeerConnectionFactory.Options? options, global::Tvi.Webrtc.IVideoEncoderFactory? encoderFactory, global::Tvi.Webrtc.IVideoDecoderFactory? decoderFactory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Three L...; entries in parameter order, Options, VideoEncoderFactory,
			// VideoDecoderFactory, and a void result.
			const string __id = "(Ltvi/webrtc/PeerConnectionFactory$Options;Ltvi/webrtc/VideoEncoderFactory;Ltvi/webrtc/VideoDecoderFactory;)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Slots 0, 1 and 2 hold options, encoder factory and decoder factory, the same order
			// as the descriptor; putting them in another order would pass Java objects of the
			// wrong class.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			__args [1] = new JniArgumentValue (encoderFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) encoderFactory).Handle);
			__args [2] = new JniArgumentValue (decoderFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) decoderFactory).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Four-argument form: same steps as the three-argument constructor, with an audio
		/// processing factory added as the last parameter.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Ltvi/webrtc/PeerConnectionFactory$Options;Ltvi/webrtc/VideoEncoderFactory;Ltvi/webrtc/VideoDecoderFactory;Ltvi/webrtc/AudioProcessingFactory;)V", "")]
		public unsafe PeerConnectionFactory (global::Tvi.Webrtc.PeerConnectionFactory.Options? options, global::Tvi.Webrtc.IVideoEncoderFactory? encoderFactory, global::Tvi.Webrtc.IVideoDecoderFactory? decoderFactory, global::Tvi.Webrtc.IAudioProcessingFactory? audioProcessingFactory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Descriptor lists four object types; AudioProcessingFactory is the fourth and last.
			const string __id = "(Ltvi/webrtc/PeerConnectionFactory$Options;Ltvi/webrtc/VideoEncoderFactory;Ltvi/webrtc/VideoDecoderFactory;Ltvi/webrtc/AudioProcessingFactory;)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Four slots, indices 0 to 3, one for each descriptor entry.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			__args [1] = new JniArgumentValue (encoderFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) encoderFactory).Handle);
			__args [2] = new JniArgumentValue (decoderFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) decoderFactory).Handle);
			// Slot 3 carries the audio processing factory. Each argument is checked for null on
			// its own, so any mix of null and non-null arguments is turned into handles the same
			// way.
			__args [3] = new JniArgumentValue (audioProcessingFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioProcessingFactory).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cache for the delegate Java calls when getNativeOwnedFactoryAndThreads is overridden in
		/// managed code; it stays null until the handler below is first requested.
		/// </summary>
		static Delegate? cb_getNativeOwnedFactoryAndThreads;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the getter's Register attribute, so the runtime finds it
		/// by name; no C# code calls it. JNINativeWrapper.CreateDelegate wraps
		/// n_GetNativeOwnedFactoryAndThreads so an exception thrown in managed code is handled by
		/// the runtime instead of passing straight through the JNI boundary.
		/// </summary>
		static Delegate GetGetNativeOwnedFactoryAndThreadsHandler ()
		{
			// Built only on the first request; every later request returns the stored delegate.
			if (cb_getNativeOwnedFactoryAndThreads == null)
				cb_getNativeOwnedFactoryAndThreads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetNativeOwnedFactoryAndThreads));
			return cb_getNativeOwnedFactoryAndThreads;
		}

		/// <summary>
		/// Java-side entry: finds the managed peer for the Java this without taking over the
		/// reference, since that reference belongs to the calling Java frame, then returns the
		/// property value as a 64-bit long.
		/// </summary>
		static long n_GetNativeOwnedFactoryAndThreads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativeOwnedFactoryAndThreads;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so a managed subclass may override it; Java then reaches the override through
		/// n_GetNativeOwnedFactoryAndThreads. The wrapper gives the long no meaning of its own and
		/// passes it through unchanged.
		/// </summary>
		public virtual unsafe long NativeOwnedFactoryAndThreads {
			[global::Android.Runtime.Register ("getNativeOwnedFactoryAndThreads", "()J", "GetGetNativeOwnedFactoryAndThreadsHandler")]
			get {
				// Id is the Java method name, a dot, and the descriptor: no arguments, J for a
				// long result.
				const string __id = "getNativeOwnedFactoryAndThreads.()J";
				// No arguments, so the argument pointer is null; the Java long arrives as a C#
				// long with the same 64-bit range.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getNativePeerConnectionFactory, filled on first request like the one
		/// above.
		/// </summary>
		static Delegate? cb_getNativePeerConnectionFactory;
#pragma warning disable 0169
		static Delegate GetGetNativePeerConnectionFactoryHandler ()
		{
			// Creates the wrapped delegate once; later calls reuse the stored one.
			if (cb_getNativePeerConnectionFactory == null)
				cb_getNativePeerConnectionFactory = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetNativePeerConnectionFactory));
			return cb_getNativePeerConnectionFactory;
		}

		/// <summary>
		/// Entry Java uses to reach a managed override of NativePeerConnectionFactory; it returns
		/// whatever that override reports.
		/// </summary>
		static long n_GetNativePeerConnectionFactory (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativePeerConnectionFactory;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards Java's getNativePeerConnectionFactory result unchanged as a 64-bit value.
		/// </summary>
		public virtual unsafe long NativePeerConnectionFactory {
			[global::Android.Runtime.Register ("getNativePeerConnectionFactory", "()J", "GetGetNativePeerConnectionFactoryHandler")]
			get {
				const string __id = "getNativePeerConnectionFactory.()J";
				// Same no-argument long call as NativeOwnedFactoryAndThreads, only with a
				// different method id.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Ltvi/webrtc/PeerConnectionFactory$Builder;", "")]
		public static unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? InvokeBuilder ()
		{
			// A static Java method has no callback handler, so the third Register argument is
			// empty: static methods cannot be overridden in a subclass, and the call goes through
			// StaticMethods with no instance.
			const string __id = "builder.()Ltvi/webrtc/PeerConnectionFactory$Builder;";
			// No arguments; the result is a local reference to a Java Builder.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef hands the returned local reference to the Builder wrapper, so it is
			// released through that wrapper and not here.
			return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the createAudioSource callback.
		/// </summary>
		static Delegate? cb_createAudioSource_Ltvi_webrtc_MediaConstraints_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, building it on first use, for the Register attribute that
		/// names this method.
		/// </summary>
		static Delegate GetCreateAudioSource_Ltvi_webrtc_MediaConstraints_Handler ()
		{
			if (cb_createAudioSource_Ltvi_webrtc_MediaConstraints_ == null)
				cb_createAudioSource_Ltvi_webrtc_MediaConstraints_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateAudioSource_Ltvi_webrtc_MediaConstraints_));
			return cb_createAudioSource_Ltvi_webrtc_MediaConstraints_;
		}

		/// <summary>
		/// Java calls this when createAudioSource is overridden in managed code. It wraps the
		/// constraints reference without taking it over, runs the managed CreateAudioSource, and
		/// returns a new local reference to the result for Java to consume.
		/// </summary>
		static IntPtr n_CreateAudioSource_Ltvi_webrtc_MediaConstraints_ (IntPtr jnienv, IntPtr native__this, IntPtr native_constraints)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var constraints = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.MediaConstraints> (native_constraints, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the result; the managed
			// AudioSource wrapper keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateAudioSource (constraints));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createAudioSource' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.MediaConstraints']]"
		[Register ("createAudioSource", "(Ltvi/webrtc/MediaConstraints;)Ltvi/webrtc/AudioSource;", "GetCreateAudioSource_Ltvi_webrtc_MediaConstraints_Handler")]
		public virtual unsafe global::Tvi.Webrtc.AudioSource? CreateAudioSource (global::Tvi.Webrtc.MediaConstraints? constraints)
		{
			// Descriptor: one MediaConstraints parameter inside the parentheses, and the
			// AudioSource return type after them.
			const string __id = "createAudioSource.(Ltvi/webrtc/MediaConstraints;)Ltvi/webrtc/AudioSource;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null constraints becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue (constraints == null ? IntPtr.Zero : ((global::Java.Lang.Object) constraints).Handle);
			// InvokeVirtualObjectMethod returns a JniObjectReference for the Java AudioSource; its
			// handle is wrapped on the next line.
			var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over the local reference, so no separate release follows.
			var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.AudioSource> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			return __v;
		}

		/// <summary>
		/// Delegate cache for the createAudioTrack callback.
		/// </summary>
		static Delegate? cb_createAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_;
#pragma warning disable 0169
		static Delegate GetCreateAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_Handler ()
		{
			// Created once, then reused for every registration request.
			if (cb_createAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_ == null)
				cb_createAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_CreateAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_));
			return cb_createAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_;
		}

		/// <summary>
		/// Entry for a managed override of createAudioTrack: the Java string id is copied into a
		/// managed string and the source is wrapped, with neither taking over the caller's
		/// references.
		/// </summary>
		static IntPtr n_CreateAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_source)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			var source = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.AudioSource> (native_source, JniHandleOwnership.DoNotTransfer);
			// The track returned by the managed method goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateAudioTrack (id, source));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createAudioTrack' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='tvi.webrtc.AudioSource']]"
		[Register ("createAudioTrack", "(Ljava/lang/String;Ltvi/webrtc/AudioSource;)Ltvi/webrtc/AudioTrack;", "GetCreateAudioTrack_Ljava_lang_String_Ltvi_webrtc_AudioSource_Handler")]
		public virtual unsafe global::Tvi.Webrtc.AudioTrack? CreateAudioTrack (string? id, global::Tvi.Webrtc.AudioSource? source)
		{
			// Descriptor: a java.lang.String and an AudioSource in, an AudioTrack out.
			const string __id = "createAudioTrack.(Ljava/lang/String;Ltvi/webrtc/AudioSource;)Ltvi/webrtc/AudioTrack;";

			// Creates a temporary Java string for the id. The try/finally below deletes it whether
			// the Java call returns normally or throws.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				// Two slots, the string handle first and the source second, as in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				// The source is passed by its handle, with a null source sent as a zero handle.
				__args [1] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);

				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wrapping the result takes over the local reference returned by the call.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.AudioTrack> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			} finally {
				// Frees the temporary id string; the returned track wrapper holds its own
				// reference and does not use this one.
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Delegate cache for the createLocalMediaStream callback.
		/// </summary>
		static Delegate? cb_createLocalMediaStream_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateLocalMediaStream_Ljava_lang_String_Handler ()
		{
			// Creates the delegate on the first request only.
			if (cb_createLocalMediaStream_Ljava_lang_String_ == null)
				cb_createLocalMediaStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateLocalMediaStream_Ljava_lang_String_));
			return cb_createLocalMediaStream_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry Java uses to call a managed override of createLocalMediaStream; the label is
		/// copied into a managed string first.
		/// </summary>
		static IntPtr n_CreateLocalMediaStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// Returns the stream as a new local reference for the calling Java frame.
			return JNIEnv.ToLocalJniHandle (__this.CreateLocalMediaStream (label));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createLocalMediaStream' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createLocalMediaStream", "(Ljava/lang/String;)Ltvi/webrtc/MediaStream;", "GetCreateLocalMediaStream_Ljava_lang_String_Handler")]
		public virtual unsafe global::Tvi.Webrtc.MediaStream? CreateLocalMediaStream (string? label)
		{
			// Descriptor: a single String parameter and a MediaStream result.
			const string __id = "createLocalMediaStream.(Ljava/lang/String;)Ltvi/webrtc/MediaStream;";

			// Temporary Java string for the label, freed in the finally block below.
			IntPtr native_label = JNIEnv.NewString (label);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The label handle is the only argument.
				__args [0] = new JniArgumentValue (native_label);

				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The MediaStream wrapper takes over the returned local reference.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.MediaStream> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			} finally {
				// Freeing the label here keeps repeated calls from piling up local references in
				// the current JNI frame.
				JNIEnv.DeleteLocalRef (native_label);
			}
		}

		/// <summary>
		/// Delegate cache for the obsolete list, constraints and observer overload of
		/// createPeerConnection.
		/// </summary>
		static Delegate? cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_;
#pragma warning disable 0169
		/// <summary>
		/// The handler and its n_ entry carry Obsolete as well, so the compiler warns at each use
		/// of them.
		/// </summary>
		[Obsolete]
		static Delegate GetCreatePeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_Handler ()
		{
			// Built once on first request, then reused.
			if (cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_ == null)
				cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_CreatePeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_));
			return cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_;
		}

		/// <summary>
		/// Java-side entry for a managed override of the three-argument list overload.
		/// </summary>
		[Obsolete]
		static IntPtr n_CreatePeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceServers, IntPtr native_constraints, IntPtr native_observer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.FromJniHandle presents the incoming java.util.List as an IList of IceServer
			// without taking over the caller's reference.
			var iceServers = global::Android.Runtime.JavaList<global::Tvi.Webrtc.PeerConnection.IceServer>.FromJniHandle (native_iceServers, JniHandleOwnership.DoNotTransfer);
			var constraints = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.MediaConstraints> (native_constraints, JniHandleOwnership.DoNotTransfer);
			// The observer is wrapped through its interface type, so a managed implementation or a
			// Java one can come back here.
			var observer = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer);
			// Calls the managed overload with the same three arguments and returns a new local
			// reference to the resulting connection.
			return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnection (iceServers, constraints, observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createPeerConnection' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;tvi.webrtc.PeerConnection.IceServer&gt;'] and parameter[2][@type='tvi.webrtc.MediaConstraints'] and parameter[3][@type='tvi.webrtc.PeerConnection.Observer']]"
		[Obsolete ("deprecated")]
		[Register ("createPeerConnection", "(Ljava/util/List;Ltvi/webrtc/MediaConstraints;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;", "GetCreatePeerConnection_Ljava_util_List_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_Handler")]
		public virtual unsafe global::Tvi.Webrtc.PeerConnection? CreatePeerConnection (global::System.Collections.Generic.IList<global::Tvi.Webrtc.PeerConnection.IceServer>? iceServers, global::Tvi.Webrtc.MediaConstraints? constraints, global::Tvi.Webrtc.PeerConnection.IObserver? observer)
		{
			// Descriptor: java.util.List, MediaConstraints and PeerConnection$Observer in,
			// PeerConnection out. The generic element type is not part of the JNI descriptor.
			const string __id = "createPeerConnection.(Ljava/util/List;Ltvi/webrtc/MediaConstraints;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;";

			// Turns the managed list into a local java.util.List reference that only lives for
			// this call; the finally block deletes it.
			IntPtr native_iceServers = global::Android.Runtime.JavaList<global::Tvi.Webrtc.PeerConnection.IceServer>.ToLocalJniHandle (iceServers);
			try {
				// Three slots in descriptor order: list, constraints, observer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_iceServers);
				__args [1] = new JniArgumentValue (constraints == null ? IntPtr.Zero : ((global::Java.Lang.Object) constraints).Handle);
				// A null observer is sent as a zero handle, like the other object arguments.
				__args [2] = new JniArgumentValue (observer == null ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);

				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The PeerConnection wrapper takes over the returned local reference.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			} finally {
				// Deletes the local list reference even if the Java call threw.
				JNIEnv.DeleteLocalRef (native_iceServers);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument list and observer overload.
		/// </summary>
		static Delegate? cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_;
#pragma warning disable 0169
		static Delegate GetCreatePeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_Handler ()
		{
			// Lazily created, same as every other handler in this class.
			if (cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_ == null)
				cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_CreatePeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_));
			return cb_createPeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_;
		}

		/// <summary>
		/// Entry for a managed override of the list and observer overload; constraints are not part
		/// of this form.
		/// </summary>
		static IntPtr n_CreatePeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceServers, IntPtr native_observer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is presented as an IList without a copy being requested and without
			// the caller's reference being taken over.
			var iceServers = global::Android.Runtime.JavaList<global::Tvi.Webrtc.PeerConnection.IceServer>.FromJniHandle (native_iceServers, JniHandleOwnership.DoNotTransfer);
			var observer = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer);
			// Sends the managed result back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnection (iceServers, observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createPeerConnection' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;tvi.webrtc.PeerConnection.IceServer&gt;'] and parameter[2][@type='tvi.webrtc.PeerConnection.Observer']]"
		[Register ("createPeerConnection", "(Ljava/util/List;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;", "GetCreatePeerConnection_Ljava_util_List_Ltvi_webrtc_PeerConnection_Observer_Handler")]
		public virtual unsafe global::Tvi.Webrtc.PeerConnection? CreatePeerConnection (global::System.Collections.Generic.IList<global::Tvi.Webrtc.PeerConnection.IceServer>? iceServers, global::Tvi.Webrtc.PeerConnection.IObserver? observer)
		{
			// Descriptor: List and Observer in, PeerConnection out.
			const string __id = "createPeerConnection.(Ljava/util/List;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;";

			// Local list reference for the call, released in the finally block.
			IntPtr native_iceServers = global::Android.Runtime.JavaList<global::Tvi.Webrtc.PeerConnection.IceServer>.ToLocalJniHandle (iceServers);
			try {
				// Two slots: index 0 the list, index 1 the observer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_iceServers);
				__args [1] = new JniArgumentValue (observer == null ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);

				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned connection and takes over its local reference.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			} finally {
				// Releases the temporary list reference on every path out of the try block.
				JNIEnv.DeleteLocalRef (native_iceServers);
			}
		}

		/// <summary>
		/// Delegate cache for the obsolete configuration, constraints and observer overload.
		/// </summary>
		static Delegate? cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetCreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_Handler ()
		{
			// Created once and then reused; its Obsolete attribute matches that of the public
			// overload.
			if (cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_ == null)
				cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_CreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_));
			return cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_;
		}

		/// <summary>
		/// Java-side entry for a managed override of the configuration-plus-constraints overload.
		/// </summary>
		[Obsolete]
		static IntPtr n_CreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rtcConfig, IntPtr native_constraints, IntPtr native_observer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The RTCConfiguration argument is a Java object passed as it is, so unlike the list
			// overloads there is no temporary reference to release.
			var rtcConfig = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.RTCConfiguration> (native_rtcConfig, JniHandleOwnership.DoNotTransfer);
			var constraints = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.MediaConstraints> (native_constraints, JniHandleOwnership.DoNotTransfer);
			var observer = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to whatever the managed override built.
			return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnection (rtcConfig, constraints, observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createPeerConnection' and count(parameter)=3 and parameter[1][@type='tvi.webrtc.PeerConnection.RTCConfiguration'] and parameter[2][@type='tvi.webrtc.MediaConstraints'] and parameter[3][@type='tvi.webrtc.PeerConnection.Observer']]"
		[Obsolete ("deprecated")]
		[Register ("createPeerConnection", "(Ltvi/webrtc/PeerConnection$RTCConfiguration;Ltvi/webrtc/MediaConstraints;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;", "GetCreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_MediaConstraints_Ltvi_webrtc_PeerConnection_Observer_Handler")]
		public virtual unsafe global::Tvi.Webrtc.PeerConnection? CreatePeerConnection (global::Tvi.Webrtc.PeerConnection.RTCConfiguration? rtcConfig, global::Tvi.Webrtc.MediaConstraints? constraints, global::Tvi.Webrtc.PeerConnection.IObserver? observer)
		{
			// Descriptor: PeerConnection$RTCConfiguration, MediaConstraints and
			// PeerConnection$Observer, then the PeerConnection result.
			const string __id = "createPeerConnection.(Ltvi/webrtc/PeerConnection$RTCConfiguration;Ltvi/webrtc/MediaConstraints;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;";

			// Three slots: configuration, constraints, observer.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// The configuration goes across by its existing handle; a null one becomes a zero
			// handle.
			__args [0] = new JniArgumentValue (rtcConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) rtcConfig).Handle);
			__args [1] = new JniArgumentValue (constraints == null ? IntPtr.Zero : ((global::Java.Lang.Object) constraints).Handle);
			__args [2] = new JniArgumentValue (observer == null ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);

			// No temporary references are created here, so the method needs no try/finally.
			var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result wrapper takes over the returned local reference.
			var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			return __v;
		}

		/// <summary>
		/// Delegate cache for the configuration and observer overload.
		/// </summary>
		static Delegate? cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_;
#pragma warning disable 0169
		static Delegate GetCreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_Handler ()
		{
			// Built on first request only.
			if (cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_ == null)
				cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_CreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_));
			return cb_createPeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_;
		}

		/// <summary>
		/// Entry Java uses to reach a managed override of the two-argument configuration overload.
		/// </summary>
		static IntPtr n_CreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rtcConfig, IntPtr native_observer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the configuration without taking over the caller's reference.
			var rtcConfig = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.RTCConfiguration> (native_rtcConfig, JniHandleOwnership.DoNotTransfer);
			var observer = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection.IObserver> (native_observer, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnection (rtcConfig, observer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createPeerConnection' and count(parameter)=2 and parameter[1][@type='tvi.webrtc.PeerConnection.RTCConfiguration'] and parameter[2][@type='tvi.webrtc.PeerConnection.Observer']]"
		[Register ("createPeerConnection", "(Ltvi/webrtc/PeerConnection$RTCConfiguration;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;", "GetCreatePeerConnection_Ltvi_webrtc_PeerConnection_RTCConfiguration_Ltvi_webrtc_PeerConnection_Observer_Handler")]
		public virtual unsafe global::Tvi.Webrtc.PeerConnection? CreatePeerConnection (global::Tvi.Webrtc.PeerConnection.RTCConfiguration? rtcConfig, global::Tvi.Webrtc.PeerConnection.IObserver? observer)
		{
			// Descriptor: RTCConfiguration and Observer in, PeerConnection out.
			const string __id = "createPeerConnection.(Ltvi/webrtc/PeerConnection$RTCConfiguration;Ltvi/webrtc/PeerConnection$Observer;)Ltvi/webrtc/PeerConnection;";

			// A bare null as the first argument fits both this and the IList overload, so a C#
			// caller must cast it to choose one; once chosen, it fills these two slots.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (rtcConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) rtcConfig).Handle);
			// The observer handle goes in slot 1, with null sent as zero.
			__args [1] = new JniArgumentValue (observer == null ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);

			var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The PeerConnection wrapper takes over the local reference.
			var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnection> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			return __v;
		}

		/// <summary>
		/// Delegate cache for the createVideoSource callback.
		/// </summary>
		static Delegate? cb_createVideoSource_Ltvi_webrtc_VideoCapturer_;
#pragma warning disable 0169
		static Delegate GetCreateVideoSource_Ltvi_webrtc_VideoCapturer_Handler ()
		{
			// Created on first use, then reused.
			if (cb_createVideoSource_Ltvi_webrtc_VideoCapturer_ == null)
				cb_createVideoSource_Ltvi_webrtc_VideoCapturer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateVideoSource_Ltvi_webrtc_VideoCapturer_));
			return cb_createVideoSource_Ltvi_webrtc_VideoCapturer_;
		}

		/// <summary>
		/// Entry for a managed override of createVideoSource; the capturer is wrapped through its
		/// interface type.
		/// </summary>
		static IntPtr n_CreateVideoSource_Ltvi_webrtc_VideoCapturer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_capturer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var capturer = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoCapturer> (native_capturer, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the video source.
			return JNIEnv.ToLocalJniHandle (__this.CreateVideoSource (capturer));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createVideoSource' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoCapturer']]"
		[Register ("createVideoSource", "(Ltvi/webrtc/VideoCapturer;)Ltvi/webrtc/VideoSource;", "GetCreateVideoSource_Ltvi_webrtc_VideoCapturer_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoSource? CreateVideoSource (global::Tvi.Webrtc.IVideoCapturer? capturer)
		{
			// Descriptor: one VideoCapturer parameter and a VideoSource result.
			const string __id = "createVideoSource.(Ltvi/webrtc/VideoCapturer;)Ltvi/webrtc/VideoSource;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The capturer interface is cast to Java.Lang.Object for its handle; an implementation
			// that is not a Java.Lang.Object makes the cast throw.
			__args [0] = new JniArgumentValue (capturer == null ? IntPtr.Zero : ((global::Java.Lang.Object) capturer).Handle);
			var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The VideoSource wrapper takes over the local reference returned by Java.
			var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoSource> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			return __v;
		}

		/// <summary>
		/// Delegate cache for the createVideoTrack callback.
		/// </summary>
		static Delegate? cb_createVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_;
#pragma warning disable 0169
		static Delegate GetCreateVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_Handler ()
		{
			// Created only when first requested.
			if (cb_createVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_ == null)
				cb_createVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_CreateVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_));
			return cb_createVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_;
		}

		/// <summary>
		/// Entry for a managed override of createVideoTrack: copies the id string and wraps the
		/// source before making the call.
		/// </summary>
		static IntPtr n_CreateVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_source)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			var source = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoSource> (native_source, JniHandleOwnership.DoNotTransfer);
			// The track goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateVideoTrack (id, source));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='createVideoTrack' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='tvi.webrtc.VideoSource']]"
		[Register ("createVideoTrack", "(Ljava/lang/String;Ltvi/webrtc/VideoSource;)Ltvi/webrtc/VideoTrack;", "GetCreateVideoTrack_Ljava_lang_String_Ltvi_webrtc_VideoSource_Handler")]
		public virtual unsafe global::Tvi.Webrtc.VideoTrack? CreateVideoTrack (string? id, global::Tvi.Webrtc.VideoSource? source)
		{
			// Descriptor: String and VideoSource in, VideoTrack out; the same shape as
			// createAudioTrack with video types.
			const string __id = "createVideoTrack.(Ljava/lang/String;Ltvi/webrtc/VideoSource;)Ltvi/webrtc/VideoTrack;";

			// Temporary Java string for the id, deleted in the finally block.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is the id string and slot 1 the source, as the descriptor orders them.
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);

				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the track and takes over its local reference.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoTrack> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			} finally {
				// Deletes the temporary id reference whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Delegate cache for the dispose callback.
		/// </summary>
		static Delegate? cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			// Built on the first request for the handler.
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Dispose));
			return cb_dispose;
		}

		/// <summary>
		/// Entry Java uses when dispose is overridden in managed code; it runs the managed Dispose
		/// on the peer it finds.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java object's dispose() through the table lookup, with descriptor ()V; all it
		/// does here is invoke that Java method.
		/// </summary>
		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			const string __id = "dispose.()V";
			// No arguments and no result, so the argument pointer is null and nothing is wrapped.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='fieldTrialsFindFullName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fieldTrialsFindFullName", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? FieldTrialsFindFullName (string? name)
		{
			// Static method from String to String, with no callback handler because Java static
			// methods cannot be overridden.
			const string __id = "fieldTrialsFindFullName.(Ljava/lang/String;)Ljava/lang/String;";

			// Temporary Java string for the name, deleted in finally.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// StaticMethods calls the method on the class itself; the result is a local
				// reference to a Java string.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString copies the Java string into a managed one and, with TransferLocalRef,
				// takes over the local reference returned by the call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument string is released separately from the result string handled above.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnectionFactory.InitializationOptions']]"
		[Register ("initialize", "(Ltvi/webrtc/PeerConnectionFactory$InitializationOptions;)V", "")]
		public static unsafe void Initialize (global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions? options)
		{
			// Static entry point that takes the options built by
			// InitializationOptions.Builder.CreateInitializationOptions; the descriptor names the
			// nested InitializationOptions class with $.
			const string __id = "initialize.(Ltvi/webrtc/PeerConnectionFactory$InitializationOptions;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null options is sent as a zero handle.
			__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			// Void static call, so there is no result to wrap or release.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='initializeFieldTrials' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("initializeFieldTrials", "(Ljava/lang/String;)V", "")]
		public static unsafe void InitializeFieldTrials (string? fieldTrialsInitString)
		{
			// Obsolete static setter that takes the field-trials text as a String.
			const string __id = "initializeFieldTrials.(Ljava/lang/String;)V";

			// Temporary Java string for the init text; the finally block deletes it.
			IntPtr native_fieldTrialsInitString = JNIEnv.NewString (fieldTrialsInitString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fieldTrialsInitString);
				// Void static call with the single string argument.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Frees the temporary string reference on every path.
				JNIEnv.DeleteLocalRef (native_fieldTrialsInitString);
			}
		}

		/// <summary>
		/// Delegate cache for the obsolete nativeSetOptions callback.
		/// </summary>
		static Delegate? cb_nativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetNativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_Handler ()
		{
			// Created on first request, as with the other handlers.
			if (cb_nativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_ == null)
				cb_nativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_NativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_));
			return cb_nativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_;
		}

		/// <summary>
		/// Entry Java uses to reach a managed override; p0 arrives as a plain long and only p1
		/// needs wrapping.
		/// </summary>
		[Obsolete]
		static void n_NativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Options> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the managed method with the raw long and the wrapped options, returning
			// nothing.
			__this.NativeSetOptions (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='nativeSetOptions' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='tvi.webrtc.PeerConnectionFactory.Options']]"
		[Obsolete ("deprecated")]
		[Register ("nativeSetOptions", "(JLtvi/webrtc/PeerConnectionFactory$Options;)V", "GetNativeSetOptions_JLtvi_webrtc_PeerConnectionFactory_Options_Handler")]
		public virtual unsafe void NativeSetOptions (long p0, global::Tvi.Webrtc.PeerConnectionFactory.Options? p1)
		{
			// Descriptor (JL...;)V: J is a long, then the Options object, with a void result.
			const string __id = "nativeSetOptions.(JLtvi/webrtc/PeerConnectionFactory$Options;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A primitive long goes into the slot by value, so there is no reference to create or
			// release.
			__args [0] = new JniArgumentValue (p0);
			// Slot 1 is the options handle, or zero for null.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);

			// Void virtual call on this instance.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='printStackTraces' and count(parameter)=0]"
		[Register ("printStackTraces", "()V", "")]
		public static unsafe void PrintStackTraces ()
		{
			// Static with descriptor ()V: no arguments, no result, so no callback handler and no
			// marshalling.
			const string __id = "printStackTraces.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Delegate cache for the obsolete instance setOptions callback.
		/// </summary>
		static Delegate? cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_Handler ()
		{
			// Lazily created on first request.
			if (cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_ == null)
				cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_));
			return cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_;
		}

		/// <summary>
		/// Entry for a managed override of setOptions; it wraps the options and calls the managed
		/// method.
		/// </summary>
		[Obsolete]
		static void n_SetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Options> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.SetOptions (options);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='setOptions' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnectionFactory.Options']]"
		[Obsolete ("deprecated")]
		[Register ("setOptions", "(Ltvi/webrtc/PeerConnectionFactory$Options;)V", "GetSetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_Handler")]
		public virtual unsafe void SetOptions (global::Tvi.Webrtc.PeerConnectionFactory.Options? options)
		{
			// Descriptor takes the nested Options class and returns void, unlike
			// Builder.SetOptions, which returns the Builder.
			const string __id = "setOptions.(Ltvi/webrtc/PeerConnectionFactory$Options;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null options is sent as a zero handle.
			__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);

			// Void virtual call, so no result wrapper is made.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the setVideoHwAccelerationOptions callback.
		/// </summary>
		static Delegate? cb_setVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_;
#pragma warning disable 0169
		static Delegate GetSetVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_Handler ()
		{
			// Built on first request.
			if (cb_setVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_ == null)
				cb_setVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_));
			return cb_setVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_;
		}

		/// <summary>
		/// Entry for a managed override: both EglBase$Context references are wrapped through the
		/// IEglBaseContext interface without taking them over.
		/// </summary>
		static void n_SetVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localEglContext, IntPtr native_remoteEglContext)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var localEglContext = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBaseContext> (native_localEglContext, JniHandleOwnership.DoNotTransfer);
			var remoteEglContext = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IEglBaseContext> (native_remoteEglContext, JniHandleOwnership.DoNotTransfer);
			// Hands both contexts to the managed method, which returns nothing.
			__this.SetVideoHwAccelerationOptions (localEglContext, remoteEglContext);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='setVideoHwAccelerationOptions' and count(parameter)=2 and parameter[1][@type='tvi.webrtc.EglBase.Context'] and parameter[2][@type='tvi.webrtc.EglBase.Context']]"
		[Register ("setVideoHwAccelerationOptions", "(Ltvi/webrtc/EglBase$Context;Ltvi/webrtc/EglBase$Context;)V", "GetSetVideoHwAccelerationOptions_Ltvi_webrtc_EglBase_Context_Ltvi_webrtc_EglBase_Context_Handler")]
		public virtual unsafe void SetVideoHwAccelerationOptions (global::Tvi.Webrtc.IEglBaseContext? localEglContext, global::Tvi.Webrtc.IEglBaseContext? remoteEglContext)
		{
			// Descriptor: two EglBase$Context parameters and a void result; $ marks Context as a
			// nested class of EglBase.
			const string __id = "setVideoHwAccelerationOptions.(Ltvi/webrtc/EglBase$Context;Ltvi/webrtc/EglBase$Context;)V";

			// Two slots: local context first, remote context second, matching the parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (localEglContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) localEglContext).Handle);
			// Each context is checked for null on its own; a null one becomes a zero handle.
			__args [1] = new JniArgumentValue (remoteEglContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) remoteEglContext).Handle);

			// Void virtual call with both handles.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='shutdownInternalTracer' and count(parameter)=0]"
		[Register ("shutdownInternalTracer", "()V", "")]
		public static unsafe void ShutdownInternalTracer ()
		{
			// Static no-argument void call on the class, with no callback handler.
			const string __id = "shutdownInternalTracer.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Delegate cache for the startAecDump callback.
		/// </summary>
		static Delegate? cb_startAecDump_II;
#pragma warning disable 0169
		static Delegate GetStartAecDump_IIHandler ()
		{
			// Created once on first request.
			if (cb_startAecDump_II == null)
				cb_startAecDump_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_Z (n_StartAecDump_II));
			return cb_startAecDump_II;
		}

		/// <summary>
		/// Entry for a managed override; both ints arrive by value and the bool result goes
		/// straight back to Java.
		/// </summary>
		static bool n_StartAecDump_II (IntPtr jnienv, IntPtr native__this, int file_descriptor, int filesize_limit_bytes)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartAecDump (file_descriptor, filesize_limit_bytes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='startAecDump' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("startAecDump", "(II)Z", "GetStartAecDump_IIHandler")]
		public virtual unsafe bool StartAecDump (int file_descriptor, int filesize_limit_bytes)
		{
			// Descriptor (II)Z: two ints and a boolean result.
			const string __id = "startAecDump.(II)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Ints are copied into the slots by value, so, unlike the string overloads, there are
			// no references to release and no try/finally.
			__args [0] = new JniArgumentValue (file_descriptor);
			__args [1] = new JniArgumentValue (filesize_limit_bytes);
			// Returns the Java boolean as a C# bool, with true or false passed through unchanged.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='startInternalTracingCapture' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("startInternalTracingCapture", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool StartInternalTracingCapture (string? tracingFilename)
		{
			// Static String-to-boolean call; like every static member here, it has no handler.
			const string __id = "startInternalTracingCapture.(Ljava/lang/String;)Z";

			// Temporary Java string for the file name, deleted in finally.
			IntPtr native_tracingFilename = JNIEnv.NewString (tracingFilename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tracingFilename);
				// The boolean is returned from inside try, and the finally block still runs before
				// control goes back to the caller.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Releases the file-name string on every path.
				JNIEnv.DeleteLocalRef (native_tracingFilename);
			}
		}

		/// <summary>
		/// Delegate cache for the stopAecDump callback.
		/// </summary>
		static Delegate? cb_stopAecDump;
#pragma warning disable 0169
		static Delegate GetStopAecDumpHandler ()
		{
			// Lazily built on the first request.
			if (cb_stopAecDump == null)
				cb_stopAecDump = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StopAecDump));
			return cb_stopAecDump;
		}

		/// <summary>
		/// Entry for a managed override of stopAecDump; it finds the peer and calls the method.
		/// </summary>
		static void n_StopAecDump (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopAecDump ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void, no-argument virtual call; a managed subclass may override it and Java reaches the
		/// override through n_StopAecDump.
		/// </summary>
		[global::Android.Runtime.Register ("stopAecDump", "()V", "GetStopAecDumpHandler")]
		public virtual unsafe void StopAecDump ()
		{
			const string __id = "stopAecDump.()V";
			// No arguments, so null is passed for the argument pointer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory']/method[@name='stopInternalTracingCapture' and count(parameter)=0]"
		[Register ("stopInternalTracingCapture", "()V", "")]
		public static unsafe void StopInternalTracingCapture ()
		{
			// Static no-argument void call, the counterpart of StartInternalTracingCapture.
			const string __id = "stopInternalTracingCapture.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Delegate cache for the threadsCallbacks callback.
		/// </summary>
		static Delegate? cb_threadsCallbacks;
#pragma warning disable 0169
		static Delegate GetThreadsCallbacksHandler ()
		{
			// Created on first request.
			if (cb_threadsCallbacks == null)
				cb_threadsCallbacks = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ThreadsCallbacks));
			return cb_threadsCallbacks;
		}

		/// <summary>
		/// Entry for a managed override of threadsCallbacks.
		/// </summary>
		static void n_ThreadsCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ThreadsCallbacks ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void, no-argument virtual method forwarded to Java's threadsCallbacks.
		/// </summary>
		[global::Android.Runtime.Register ("threadsCallbacks", "()V", "GetThreadsCallbacksHandler")]
		public virtual unsafe void ThreadsCallbacks ()
		{
			const string __id = "threadsCallbacks.()V";
			// Virtual call with no arguments and no result.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnectionFactory$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Lookup table for the nested Java class tvi/webrtc/PeerConnectionFactory$Builder. The
			/// Builder's ids resolve here and not in the outer class's table, even though the names
			/// look alike. Its only constructor is protected, so managed callers get a Builder from
			/// PeerConnectionFactory.InvokeBuilder or from the setters below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnectionFactory$Builder", typeof (Builder));

			/// <summary>
			/// Class handle of the nested Builder class, read from the Builder's own table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Object the Builder's table, so base-level lookups resolve against the
			/// nested class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Threshold class and type for the Builder, used the same way as in the outer class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// The only constructor: it wraps an existing Java Builder reference, which is how
			/// InvokeBuilder and each setter produce their result.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Delegate cache for the createPeerConnectionFactory callback.
			/// </summary>
			static Delegate? cb_createPeerConnectionFactory;
#pragma warning disable 0169
			static Delegate GetCreatePeerConnectionFactoryHandler ()
			{
				// Created on first request and reused afterwards.
				if (cb_createPeerConnectionFactory == null)
					cb_createPeerConnectionFactory = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_CreatePeerConnectionFactory));
				return cb_createPeerConnectionFactory;
			}

			/// <summary>
			/// Entry for a managed override of createPeerConnectionFactory; it returns the new
			/// factory as a local reference.
			/// </summary>
			static IntPtr n_CreatePeerConnectionFactory (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CreatePeerConnectionFactory ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='createPeerConnectionFactory' and count(parameter)=0]"
			[global::Android.Runtime.Register ("createPeerConnectionFactory", "()Ltvi/webrtc/PeerConnectionFactory;", "GetCreatePeerConnectionFactoryHandler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory? CreatePeerConnectionFactory ()
			{
				// Descriptor: no arguments, PeerConnectionFactory result. This is where the
				// builder chain ends.
				const string __id = "createPeerConnectionFactory.()Ltvi/webrtc/PeerConnectionFactory;";

				// Instance call on the builder with no arguments.
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The factory wrapper takes over the local reference; it is built through the
				// protected wrapping constructor, not the obsolete public ones.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

			/// <summary>
			/// Delegate cache for setAudioDeviceModule.
			/// </summary>
			static Delegate? cb_setAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_;
#pragma warning disable 0169
			static Delegate GetSetAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_Handler ()
			{
				// Built once on first request.
				if (cb_setAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_ == null)
					cb_setAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_));
				return cb_setAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_;
			}

			/// <summary>
			/// Entry for a managed override: it wraps the module through its interface and returns
			/// the builder as a local reference.
			/// </summary>
			static IntPtr n_SetAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_ (IntPtr jnienv, IntPtr native__this, IntPtr native_audioDeviceModule)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var audioDeviceModule = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.Audio.IAudioDeviceModule> (native_audioDeviceModule, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAudioDeviceModule (audioDeviceModule));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='setAudioDeviceModule' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.audio.AudioDeviceModule']]"
			[global::Android.Runtime.Register ("setAudioDeviceModule", "(Ltvi/webrtc/audio/AudioDeviceModule;)Ltvi/webrtc/PeerConnectionFactory$Builder;", "GetSetAudioDeviceModule_Ltvi_webrtc_audio_AudioDeviceModule_Handler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? SetAudioDeviceModule (global::Tvi.Webrtc.Audio.IAudioDeviceModule? audioDeviceModule)
			{
				// Descriptor: AudioDeviceModule from the tvi/webrtc/audio package in, Builder out,
				// which lets calls chain.
				const string __id = "setAudioDeviceModule.(Ltvi/webrtc/audio/AudioDeviceModule;)Ltvi/webrtc/PeerConnectionFactory$Builder;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null module becomes a zero handle; a non-Java.Lang.Object implementation makes
				// the cast throw.
				__args [0] = new JniArgumentValue (audioDeviceModule == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioDeviceModule).Handle);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Each setter wraps whatever builder reference Java returns, so chained calls keep
				// working on the result that Java gives back.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

			/// <summary>
			/// Delegate cache for setAudioProcessingFactory.
			/// </summary>
			static Delegate? cb_setAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_;
#pragma warning disable 0169
			static Delegate GetSetAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_Handler ()
			{
				// Lazily created.
				if (cb_setAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_ == null)
					cb_setAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_));
				return cb_setAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_;
			}

			/// <summary>
			/// Entry for a managed override; the factory is wrapped through its interface type.
			/// </summary>
			static IntPtr n_SetAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_audioProcessingFactory)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var audioProcessingFactory = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IAudioProcessingFactory> (native_audioProcessingFactory, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAudioProcessingFactory (audioProcessingFactory));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='setAudioProcessingFactory' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.AudioProcessingFactory']]"
			[global::Android.Runtime.Register ("setAudioProcessingFactory", "(Ltvi/webrtc/AudioProcessingFactory;)Ltvi/webrtc/PeerConnectionFactory$Builder;", "GetSetAudioProcessingFactory_Ltvi_webrtc_AudioProcessingFactory_Handler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? SetAudioProcessingFactory (global::Tvi.Webrtc.IAudioProcessingFactory? audioProcessingFactory)
			{
				// Descriptor: AudioProcessingFactory in, Builder out.
				const string __id = "setAudioProcessingFactory.(Ltvi/webrtc/AudioProcessingFactory;)Ltvi/webrtc/PeerConnectionFactory$Builder;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sent as a zero handle when null.
				__args [0] = new JniArgumentValue (audioProcessingFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioProcessingFactory).Handle);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned builder wrapper takes over the local reference so the chain can go
				// on.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

			/// <summary>
			/// Delegate cache for setFecControllerFactoryFactoryInterface.
			/// </summary>
			static Delegate? cb_setFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_;
#pragma warning disable 0169
			static Delegate GetSetFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_Handler ()
			{
				// Built on first request.
				if (cb_setFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_ == null)
					cb_setFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_));
				return cb_setFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_;
			}

			/// <summary>
			/// Entry for a managed override; it wraps the argument through
			/// IFecControllerFactoryFactoryInterface.
			/// </summary>
			static IntPtr n_SetFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fecControllerFactoryFactory)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var fecControllerFactoryFactory = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface> (native_fecControllerFactoryFactory, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFecControllerFactoryFactoryInterface (fecControllerFactoryFactory));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='setFecControllerFactoryFactoryInterface' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.FecControllerFactoryFactoryInterface']]"
			[global::Android.Runtime.Register ("setFecControllerFactoryFactoryInterface", "(Ltvi/webrtc/FecControllerFactoryFactoryInterface;)Ltvi/webrtc/PeerConnectionFactory$Builder;", "GetSetFecControllerFactoryFactoryInterface_Ltvi_webrtc_FecControllerFactoryFactoryInterface_Handler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? SetFecControllerFactoryFactoryInterface (global::Tvi.Webrtc.IFecControllerFactoryFactoryInterface? fecControllerFactoryFactory)
			{
				// Descriptor: FecControllerFactoryFactoryInterface in, Builder out.
				const string __id = "setFecControllerFactoryFactoryInterface.(Ltvi/webrtc/FecControllerFactoryFactoryInterface;)Ltvi/webrtc/PeerConnectionFactory$Builder;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Handle of the argument, or zero for null.
				__args [0] = new JniArgumentValue (fecControllerFactoryFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) fecControllerFactoryFactory).Handle);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder for chaining.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

			/// <summary>
			/// Delegate cache for Builder.setOptions, separate from the outer class's setOptions
			/// cache of the same name.
			/// </summary>
			static Delegate? cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_;
#pragma warning disable 0169
			static Delegate GetSetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_Handler ()
			{
				// Built once.
				if (cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_ == null)
					cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_));
				return cb_setOptions_Ltvi_webrtc_PeerConnectionFactory_Options_;
			}

			/// <summary>
			/// Entry for a managed override; returns the builder as a local reference.
			/// </summary>
			static IntPtr n_SetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var options = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Options> (native_options, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetOptions (options));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='setOptions' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.PeerConnectionFactory.Options']]"
			[global::Android.Runtime.Register ("setOptions", "(Ltvi/webrtc/PeerConnectionFactory$Options;)Ltvi/webrtc/PeerConnectionFactory$Builder;", "GetSetOptions_Ltvi_webrtc_PeerConnectionFactory_Options_Handler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? SetOptions (global::Tvi.Webrtc.PeerConnectionFactory.Options? options)
			{
				// Descriptor returns the Builder rather than void, which is what separates this
				// setOptions from the outer class's setter.
				const string __id = "setOptions.(Ltvi/webrtc/PeerConnectionFactory$Options;)Ltvi/webrtc/PeerConnectionFactory$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null options is sent as a zero handle.
				__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);

				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The builder wrapper takes over the local reference.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

			/// <summary>
			/// Delegate cache for setVideoDecoderFactory.
			/// </summary>
			static Delegate? cb_setVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_;
#pragma warning disable 0169
			static Delegate GetSetVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_Handler ()
			{
				// Lazily created on first request.
				if (cb_setVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_ == null)
					cb_setVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_));
				return cb_setVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_;
			}

			/// <summary>
			/// Entry for a managed override; the decoder factory is wrapped through its interface.
			/// </summary>
			static IntPtr n_SetVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_decoderFactory)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var decoderFactory = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoDecoderFactory> (native_decoderFactory, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetVideoDecoderFactory (decoderFactory));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='setVideoDecoderFactory' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoDecoderFactory']]"
			[global::Android.Runtime.Register ("setVideoDecoderFactory", "(Ltvi/webrtc/VideoDecoderFactory;)Ltvi/webrtc/PeerConnectionFactory$Builder;", "GetSetVideoDecoderFactory_Ltvi_webrtc_VideoDecoderFactory_Handler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? SetVideoDecoderFactory (global::Tvi.Webrtc.IVideoDecoderFactory? decoderFactory)
			{
				// Descriptor: VideoDecoderFactory in, Builder out.
				const string __id = "setVideoDecoderFactory.(Ltvi/webrtc/VideoDecoderFactory;)Ltvi/webrtc/PeerConnectionFactory$Builder;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Decoder factory handle, or zero for null.
				__args [0] = new JniArgumentValue (decoderFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) decoderFactory).Handle);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder so the next setter can be chained onto it.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

			/// <summary>
			/// Delegate cache for setVideoEncoderFactory.
			/// </summary>
			static Delegate? cb_setVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_;
#pragma warning disable 0169
			static Delegate GetSetVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_Handler ()
			{
				// Built on first request.
				if (cb_setVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_ == null)
					cb_setVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_));
				return cb_setVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_;
			}

			/// <summary>
			/// Entry for a managed override of the encoder-factory setter.
			/// </summary>
			static IntPtr n_SetVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encoderFactory)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var encoderFactory = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.IVideoEncoderFactory> (native_encoderFactory, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetVideoEncoderFactory (encoderFactory));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Builder']/method[@name='setVideoEncoderFactory' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoEncoderFactory']]"
			[global::Android.Runtime.Register ("setVideoEncoderFactory", "(Ltvi/webrtc/VideoEncoderFactory;)Ltvi/webrtc/PeerConnectionFactory$Builder;", "GetSetVideoEncoderFactory_Ltvi_webrtc_VideoEncoderFactory_Handler")]
			public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.Builder? SetVideoEncoderFactory (global::Tvi.Webrtc.IVideoEncoderFactory? encoderFactory)
			{
				// Descriptor: VideoEncoderFactory in, Builder out.
				const string __id = "setVideoEncoderFactory.(Ltvi/webrtc/VideoEncoderFactory;)Ltvi/webrtc/PeerConnectionFactory$Builder;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Encoder factory handle, or zero for null.
				__args [0] = new JniArgumentValue (encoderFactory == null ? IntPtr.Zero : ((global::Java.Lang.Object) encoderFactory).Handle);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the builder wrapper, which has taken over the local reference.
				var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				return __v;
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnectionFactory$InitializationOptions", DoNotGenerateAcw=true)]
		public class InitializationOptions : global::Java.Lang.Object {
			/// <summary>
			/// Lookup table for tvi/webrtc/PeerConnectionFactory$InitializationOptions. The class
			/// only has a protected constructor here, so instances come from its builder's
			/// CreateInitializationOptions.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnectionFactory$InitializationOptions", typeof (InitializationOptions));

			/// <summary>
			/// Class handle of InitializationOptions, read from its own table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Object the InitializationOptions table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Threshold class and type for InitializationOptions.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java InitializationOptions object; used when the builder's result
			/// is wrapped.
			/// </summary>
			protected InitializationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions']/method[@name='builder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("builder", "(Landroid/content/Context;)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;", "")]
			public static unsafe global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder? InvokeBuilder (global::Android.Content.Context? applicationContext)
			{
				// Static factory that needs a Context; the descriptor returns the doubly nested
				// InitializationOptions$Builder class.
				const string __id = "builder.(Landroid/content/Context;)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The context is passed by handle, with null sent as zero.
				__args [0] = new JniArgumentValue (applicationContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The builder wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions.Builder']"
			[global::Android.Runtime.Register ("tvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder", DoNotGenerateAcw=true)]
			public class Builder : global::Java.Lang.Object {
				/// <summary>
				/// Lookup table for the doubly nested Java class
				/// PeerConnectionFactory$InitializationOptions$Builder, separate from the outer
				/// Builder's table.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder", typeof (Builder));

				/// <summary>
				/// Class handle of the nested builder class.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base Object this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}

				/// <summary>
				/// Threshold class and type for the nested builder.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				protected override global::System.Type ThresholdType {
					get {
						return _members.ManagedPeerType;
					}
				}

				/// <summary>
				/// Only constructor, protected; wraps a Java builder reference returned by
				/// InvokeBuilder or a setter.
				/// </summary>
				protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Delegate cache for createInitializationOptions.
				/// </summary>
				static Delegate? cb_createInitializationOptions;
#pragma warning disable 0169
				static Delegate GetCreateInitializationOptionsHandler ()
				{
					// Built on first request.
					if (cb_createInitializationOptions == null)
						cb_createInitializationOptions = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_CreateInitializationOptions));
					return cb_createInitializationOptions;
				}

				/// <summary>
				/// Entry for a managed override; it returns the options as a new local reference.
				/// </summary>
				static IntPtr n_CreateInitializationOptions (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.CreateInitializationOptions ());
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions.Builder']/method[@name='createInitializationOptions' and count(parameter)=0]"
				[global::Android.Runtime.Register ("createInitializationOptions", "()Ltvi/webrtc/PeerConnectionFactory$InitializationOptions;", "GetCreateInitializationOptionsHandler")]
				public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions? CreateInitializationOptions ()
				{
					// Descriptor: no arguments, InitializationOptions result; this ends the chain,
					// and the result goes to PeerConnectionFactory.Initialize.
					const string __id = "createInitializationOptions.()Ltvi/webrtc/PeerConnectionFactory$InitializationOptions;";

					// No arguments, so the argument pointer is null.
					var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The InitializationOptions wrapper takes over the local reference.
					var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions> (__r.Handle, JniHandleOwnership.TransferLocalRef);
					return __v;
				}

				/// <summary>
				/// Delegate cache for setEnableInternalTracer.
				/// </summary>
				static Delegate? cb_setEnableInternalTracer_Z;
#pragma warning disable 0169
				static Delegate GetSetEnableInternalTracer_ZHandler ()
				{
					// Created once.
					if (cb_setEnableInternalTracer_Z == null)
						cb_setEnableInternalTracer_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetEnableInternalTracer_Z));
					return cb_setEnableInternalTracer_Z;
				}

				/// <summary>
				/// Entry for a managed override; the boolean arrives as a C# bool and needs no
				/// wrapping.
				/// </summary>
				static IntPtr n_SetEnableInternalTracer_Z (IntPtr jnienv, IntPtr native__this, bool enableInternalTracer)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetEnableInternalTracer (enableInternalTracer));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions.Builder']/method[@name='setEnableInternalTracer' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[global::Android.Runtime.Register ("setEnableInternalTracer", "(Z)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;", "GetSetEnableInternalTracer_ZHandler")]
				public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder? SetEnableInternalTracer (bool enableInternalTracer)
				{
					// Descriptor (Z)...: a single boolean parameter, with the builder returned.
					const string __id = "setEnableInternalTracer.(Z)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is stored by value in the slot.
					__args [0] = new JniArgumentValue (enableInternalTracer);
					var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned builder for chaining.
					var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
					return __v;
				}

				/// <summary>
				/// Delegate cache for setEnableVideoHwAcceleration.
				/// </summary>
				static Delegate? cb_setEnableVideoHwAcceleration_Z;
#pragma warning disable 0169
				static Delegate GetSetEnableVideoHwAcceleration_ZHandler ()
				{
					// Lazily built.
					if (cb_setEnableVideoHwAcceleration_Z == null)
						cb_setEnableVideoHwAcceleration_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetEnableVideoHwAcceleration_Z));
					return cb_setEnableVideoHwAcceleration_Z;
				}

				/// <summary>
				/// Entry for a managed override; it passes the bool through and returns the builder
				/// reference.
				/// </summary>
				static IntPtr n_SetEnableVideoHwAcceleration_Z (IntPtr jnienv, IntPtr native__this, bool enableVideoHwAcceleration)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetEnableVideoHwAcceleration (enableVideoHwAcceleration));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions.Builder']/method[@name='setEnableVideoHwAcceleration' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[global::Android.Runtime.Register ("setEnableVideoHwAcceleration", "(Z)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;", "GetSetEnableVideoHwAcceleration_ZHandler")]
				public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder? SetEnableVideoHwAcceleration (bool enableVideoHwAcceleration)
				{
					// Descriptor: one boolean in, the builder out.
					const string __id = "setEnableVideoHwAcceleration.(Z)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The boolean is passed by value, with no reference to release.
					__args [0] = new JniArgumentValue (enableVideoHwAcceleration);
					var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The builder wrapper takes over the local reference.
					var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
					return __v;
				}

				/// <summary>
				/// Delegate cache for setFieldTrials.
				/// </summary>
				static Delegate? cb_setFieldTrials_Ljava_lang_String_;
#pragma warning disable 0169
				static Delegate GetSetFieldTrials_Ljava_lang_String_Handler ()
				{
					// Built on first request.
					if (cb_setFieldTrials_Ljava_lang_String_ == null)
						cb_setFieldTrials_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetFieldTrials_Ljava_lang_String_));
					return cb_setFieldTrials_Ljava_lang_String_;
				}

				/// <summary>
				/// Entry for a managed override; the field-trials string is copied into managed
				/// memory first.
				/// </summary>
				static IntPtr n_SetFieldTrials_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fieldTrials)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					var fieldTrials = JNIEnv.GetString (native_fieldTrials, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetFieldTrials (fieldTrials));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions.Builder']/method[@name='setFieldTrials' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setFieldTrials", "(Ljava/lang/String;)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;", "GetSetFieldTrials_Ljava_lang_String_Handler")]
				public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder? SetFieldTrials (string? fieldTrials)
				{
					// Descriptor: a String in, the builder out.
					const string __id = "setFieldTrials.(Ljava/lang/String;)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;";

					// Temporary Java string, deleted in the finally block.
					IntPtr native_fieldTrials = JNIEnv.NewString (fieldTrials);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_fieldTrials);

						// The call happens inside try so the string is released even if it throws.
						var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						// Wraps the returned builder and takes over its local reference.
						var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
						return __v;
					} finally {
						// Deletes the temporary field-trials string.
						JNIEnv.DeleteLocalRef (native_fieldTrials);
					}
				}

				/// <summary>
				/// Delegate cache for setNativeLibraryLoader.
				/// </summary>
				static Delegate? cb_setNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_;
#pragma warning disable 0169
				static Delegate GetSetNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_Handler ()
				{
					// Created on first request.
					if (cb_setNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_ == null)
						cb_setNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_));
					return cb_setNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_;
				}

				/// <summary>
				/// Entry for a managed override; the loader is wrapped through
				/// INativeLibraryLoader.
				/// </summary>
				static IntPtr n_SetNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nativeLibraryLoader)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					var nativeLibraryLoader = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.INativeLibraryLoader> (native_nativeLibraryLoader, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetNativeLibraryLoader (nativeLibraryLoader));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.InitializationOptions.Builder']/method[@name='setNativeLibraryLoader' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.NativeLibraryLoader']]"
				[global::Android.Runtime.Register ("setNativeLibraryLoader", "(Ltvi/webrtc/NativeLibraryLoader;)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;", "GetSetNativeLibraryLoader_Ltvi_webrtc_NativeLibraryLoader_Handler")]
				public virtual unsafe global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder? SetNativeLibraryLoader (global::Tvi.Webrtc.INativeLibraryLoader? nativeLibraryLoader)
				{
					// Descriptor: NativeLibraryLoader in, the builder out.
					const string __id = "setNativeLibraryLoader.(Ltvi/webrtc/NativeLibraryLoader;)Ltvi/webrtc/PeerConnectionFactory$InitializationOptions$Builder;";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Loader handle, or zero for null; a non-Java.Lang.Object implementation makes
					// the cast throw.
					__args [0] = new JniArgumentValue (nativeLibraryLoader == null ? IntPtr.Zero : ((global::Java.Lang.Object) nativeLibraryLoader).Handle);
					var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Returns the builder wrapper for further chained calls.
					var __v = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.PeerConnectionFactory.InitializationOptions.Builder> (__r.Handle, JniHandleOwnership.TransferLocalRef);
					return __v;
				}

			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Options']"
		[global::Android.Runtime.Register ("tvi/webrtc/PeerConnectionFactory$Options", DoNotGenerateAcw=true)]
		public class Options : global::Java.Lang.Object {


			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Options']/field[@name='disableEncryption']"
			[Register ("disableEncryption")]
			public bool DisableEncryption {
				// Each read goes to the Java object's field through JNI; nothing is cached on the
				// managed side, so changes made on the Java side show up on the next read.
				get {
					// Field id is the Java field name, a dot, then Z for boolean.
					const string __id = "disableEncryption.Z";

					// Reads the boolean field of this instance, which is resolved through the
					// Options table.
					return _members.InstanceFields.GetBooleanValue (__id, this);
				}
				// Writes go straight into the Java field, so the value a factory later reads is
				// whatever is set here.
				set {
					const string __id = "disableEncryption.Z";

					// Stores the bool into the Java field of this instance.
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Options']/field[@name='disableNetworkMonitor']"
			[Register ("disableNetworkMonitor")]
			public bool DisableNetworkMonitor {
				// Read of the disableNetworkMonitor boolean field on the Java object.
				get {
					const string __id = "disableNetworkMonitor.Z";

					// Reads the current Java value on every access.
					return _members.InstanceFields.GetBooleanValue (__id, this);
				}
				// Writes the Java field directly.
				set {
					const string __id = "disableNetworkMonitor.Z";

					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Options']/field[@name='enableAes128Sha1_32CryptoCipher']"
			[Register ("enableAes128Sha1_32CryptoCipher")]
			public bool EnableAes128Sha132CryptoCipher {
				// The C# name drops the underscore, but the id keeps the Java spelling
				// enableAes128Sha1_32CryptoCipher, which is the one the lookup needs.
				get {
					const string __id = "enableAes128Sha1_32CryptoCipher.Z";

					return _members.InstanceFields.GetBooleanValue (__id, this);
				}
				// Setter for the same field, using the same underscore-bearing id.
				set {
					const string __id = "enableAes128Sha1_32CryptoCipher.Z";

					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Options']/field[@name='networkIgnoreMask']"
			[Register ("networkIgnoreMask")]
			public int NetworkIgnoreMask {
				get {
					const string __id = "networkIgnoreMask.I";

					// Reads the current int value from the Java object.
					return _members.InstanceFields.GetInt32Value (__id, this);
				}
				// Writes the int directly into the Java field.
				set {
					const string __id = "networkIgnoreMask.I";

					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Lookup table for PeerConnectionFactory$Options. It is declared after the properties
			/// but, as a static field, is initialized before any instance exists to use them.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/PeerConnectionFactory$Options", typeof (Options));

			/// <summary>
			/// Class handle of the nested Options class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Object the Options table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Threshold class and type for Options.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java Options object, such as one passed in from a Java callback.
			/// </summary>
			protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='PeerConnectionFactory.Options']/constructor[@name='PeerConnectionFactory.Options' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Options () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Public no-argument constructor: ()V, the only way shown here to create a Java
				// Options object from C#.
				const string __id = "()V";
				// Skips creation when the peer is already attached to a Java object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts creating a Java Options object for the runtime type of this; null stands
				// for no arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Stores the handle before the finish step, so the peer exists if that step runs a
				// constructor which calls back.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction; after this the field properties read and write the new
				// Java object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);

			}

		}

	}
}
