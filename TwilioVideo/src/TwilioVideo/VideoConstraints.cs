/*
 * Wraps a Java VideoConstraints object and its nested Builder so managed code can read frame-rate
 * and dimension limits and assemble new ones. Each getter and each Builder setter makes one JNI
 * call through its class's member table, keyed by a Java method name and signature, and wraps any
 * returned reference as a managed peer. Every Builder setter returns a Builder so calls can be
 * chained, and Build then yields the VideoConstraints. Each Java method also has a cached handler
 * and an n_ callback that route Java's calls to managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']"
	[global::Android.Runtime.RegisterAttribute ("com/twilio/video/VideoConstraints", DoNotGenerateAcw=true)]
	public class VideoConstraints : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/field[@name='FPS_10']"
		[Register ("FPS_10")]
		public const int Fps10 = (int) 10;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/field[@name='FPS_15']"
		[Register ("FPS_15")]
		public const int Fps15 = (int) 15;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/field[@name='FPS_20']"
		[Register ("FPS_20")]
		public const int Fps20 = (int) 20;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/field[@name='FPS_24']"
		[Register ("FPS_24")]
		public const int Fps24 = (int) 24;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/field[@name='FPS_30']"
		[Register ("FPS_30")]
		public const int Fps30 = (int) 30;
	
		/// <summary>
		/// One member table per class holds the Java class reference and caches the method IDs
		/// looked up by the id strings below, so repeated calls reuse the lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoConstraints", typeof (VideoConstraints));

		/// <summary>
		/// Raw handle of the Java class; new hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		/// <summary>
		/// Overriding this makes the base Java.Lang.Object use the VideoConstraints member table
		/// rather than its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type these
		/// bindings describe.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over javaReference.
		/// </summary>
		protected VideoConstraints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		/// <summary>
		/// The handler delegate is created on first request and reused afterwards; the Register
		/// attribute on AspectRatio names GetGetAspectRatioHandler as its source.
		/// </summary>
		static Delegate cb_getAspectRatio;
		static Delegate GetGetAspectRatioHandler ()
		{
			if (cb_getAspectRatio == null)
				cb_getAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAspectRatio);
			return cb_getAspectRatio;
		}
	
		/// <summary>
		/// Entry point when Java calls getAspectRatio on an object backed by a managed subclass:
		/// the peer is found without taking ownership of native__this, and the result returns as a
		/// new local reference, or zero when AspectRatio is null.
		/// </summary>
		static IntPtr n_GetAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AspectRatio);
		}
		
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/method[@name='getAspectRatio' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.AspectRatio AspectRatio {
			// Binds this getter to Java's getAspectRatio, with GetGetAspectRatioHandler supplying
			// the callback when a subclass overrides it.
			[Register ("getAspectRatio", "()Lcom/twilio/video/AspectRatio;", "GetGetAspectRatioHandler")]
			get {
				const string __id = "getAspectRatio.()Lcom/twilio/video/AspectRatio;";
				// When this instance's managed type is exactly VideoConstraints the call
				// dispatches virtually on the Java object; for a managed subclass it calls the
				// Java implementation of this class directly, so an override that calls base does
				// not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference, reuses a peer already
				// registered for that Java object if there is one, and yields null for a null
				// result.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.AspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		static Delegate cb_getMaxFps;
		static Delegate GetGetMaxFpsHandler ()
		{
			if (cb_getMaxFps == null)
				cb_getMaxFps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxFps);
			return cb_getMaxFps;
		}
	
		static int n_GetMaxFps (IntPtr jnienv, IntPtr native__this)
		{
			// An int crosses JNI as a plain value, so unlike the object getters no local reference
			// is created for the return.
			return Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxFps;
		}
		
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/method[@name='getMaxFps' and count(parameter)=0]"
		public virtual unsafe int MaxFps {
			[Register ("getMaxFps", "()I", "GetGetMaxFpsHandler")]
			get {
				const string __id = "getMaxFps.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	
		static Delegate cb_getMaxVideoDimensions;
		static Delegate GetGetMaxVideoDimensionsHandler ()
		{
			if (cb_getMaxVideoDimensions == null)
				cb_getMaxVideoDimensions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxVideoDimensions);
			return cb_getMaxVideoDimensions;
		}
	
		static IntPtr n_GetMaxVideoDimensions (IntPtr jnienv, IntPtr native__this)
		{
			// The override's VideoDimensions goes back to Java as a fresh local reference, the
			// same way n_GetAspectRatio returns its result.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxVideoDimensions);
		}
		
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/method[@name='getMaxVideoDimensions' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.VideoDimensions MaxVideoDimensions {
			[Register ("getMaxVideoDimensions", "()Lcom/twilio/video/VideoDimensions;", "GetGetMaxVideoDimensionsHandler")]
			get {
				const string __id = "getMaxVideoDimensions.()Lcom/twilio/video/VideoDimensions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each read wraps whatever object Java returns at that moment; nothing is cached
				// on the managed side.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		static Delegate cb_getMinFps;
		static Delegate GetGetMinFpsHandler ()
		{
			if (cb_getMinFps == null)
				cb_getMinFps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinFps);
			return cb_getMinFps;
		}
	
		static int n_GetMinFps (IntPtr jnienv, IntPtr native__this)
		{
			// Routes Java's getMinFps to a managed override, returning the int unchanged.
			return Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinFps;
		}
		
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/method[@name='getMinFps' and count(parameter)=0]"
		public virtual unsafe int MinFps {
			[Register ("getMinFps", "()I", "GetGetMinFpsHandler")]
			get {
				// Each read is a new JNI call, so the value always reflects the Java object rather
				// than a managed copy.
				const string __id = "getMinFps.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	
		static Delegate cb_getMinVideoDimensions;
		static Delegate GetGetMinVideoDimensionsHandler ()
		{
			if (cb_getMinVideoDimensions == null)
				cb_getMinVideoDimensions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMinVideoDimensions);
			return cb_getMinVideoDimensions;
		}
	
		static IntPtr n_GetMinVideoDimensions (IntPtr jnienv, IntPtr native__this)
		{
			// Mirrors n_GetMaxVideoDimensions for the lower dimension bound.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinVideoDimensions);
		}
		
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints']/method[@name='getMinVideoDimensions' and count(parameter)=0]"
		public virtual unsafe global::TwilioVideo.VideoDimensions MinVideoDimensions {
			[Register ("getMinVideoDimensions", "()Lcom/twilio/video/VideoDimensions;", "GetGetMinVideoDimensionsHandler")]
			get {
				const string __id = "getMinVideoDimensions.()Lcom/twilio/video/VideoDimensions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Nested builder bound to the Java nested class VideoConstraints$Builder; it needs its own
		/// member table because its methods belong to a separate Java class.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/VideoConstraints$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Hides the outer class's _members inside Builder, so every id in Builder resolves
			/// against VideoConstraints$Builder rather than VideoConstraints.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoConstraints$Builder", typeof (Builder));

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
		
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
			/// <summary>
			/// Binds the public no-argument constructor to the Java ()V constructor.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means the Java builder already exists and this peer is being
				// attached to it, so no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;
			
				// Allocates the Java object for GetType(), so a managed subclass of Builder gets
				// its own Java counterpart rather than a plain builder.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Ownership of the local reference is taken before the Java constructor runs, so
				// callbacks made during construction can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object just allocated.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		
			/// <summary>
			/// Handler names carry the Java parameter type, so each setter gets its own cached
			/// delegate.
			/// </summary>
			static Delegate cb_aspectRatio_Lcom_twilio_video_AspectRatio_;
			static Delegate GetAspectRatio_Lcom_twilio_video_AspectRatio_Handler ()
			{
				if (cb_aspectRatio_Lcom_twilio_video_AspectRatio_ == null)
					cb_aspectRatio_Lcom_twilio_video_AspectRatio_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AspectRatio_Lcom_twilio_video_AspectRatio_);
				return cb_aspectRatio_Lcom_twilio_video_AspectRatio_;
			}
		
			static IntPtr n_AspectRatio_Lcom_twilio_video_AspectRatio_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aspectRatio)
			{
				// Both the builder and the argument are looked up with DoNotTransfer because Java
				// still owns those references.
				TwilioVideo.VideoConstraints.Builder __this = global::Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				TwilioVideo.AspectRatio p0 = global::Java.Lang.Object.GetObject<TwilioVideo.AspectRatio> (native_aspectRatio, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed override goes back to Java as a new local
				// reference.
				return JNIEnv.ToLocalJniHandle (__this.AspectRatio (p0));
			}
		
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints.Builder']/method[@name='aspectRatio' and count(parameter)=1 and parameter[1][@type='com.twilio.video.AspectRatio']]"
			[Register ("aspectRatio", "(Lcom/twilio/video/AspectRatio;)Lcom/twilio/video/VideoConstraints$Builder;", "GetAspectRatio_Lcom_twilio_video_AspectRatio_Handler")]
			public virtual unsafe global::TwilioVideo.VideoConstraints.Builder AspectRatio (global::TwilioVideo.AspectRatio aspectRatio)
			{
				// The id pairs aspectRatio with its signature: one AspectRatio parameter and a
				// Builder result.
				const string __id = "aspectRatio.(Lcom/twilio/video/AspectRatio;)Lcom/twilio/video/VideoConstraints$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null aspectRatio is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((aspectRatio == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aspectRatio).Handle);
				// Dispatch follows the same rule as the getters: virtual for an exact Builder,
				// direct to the Java method for a managed subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java method's Builder result is wrapped so calls can be chained; if Java
				// returns the same object as this, GetObject can return this same peer.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
			static Delegate cb_build;
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}
		
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// Lets a managed override of Build produce the VideoConstraints that Java code
				// receives.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
			}
			
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/twilio/video/VideoConstraints;", "GetBuildHandler")]
			public virtual unsafe global::TwilioVideo.VideoConstraints Build ()
			{
				const string __id = "build.()Lcom/twilio/video/VideoConstraints;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The built object arrives as a local reference and is wrapped as a
				// VideoConstraints peer that takes it over.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
			static Delegate cb_maxFps_I;
			static Delegate GetMaxFps_IHandler ()
			{
				if (cb_maxFps_I == null)
					cb_maxFps_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_MaxFps_I);
				return cb_maxFps_I;
			}
		
			static IntPtr n_MaxFps_I (IntPtr jnienv, IntPtr native__this, int maxFps)
			{
				// The int argument arrives from Java as is; only the builder needs a peer lookup.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxFps (maxFps));
			}
			
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints.Builder']/method[@name='maxFps' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("maxFps", "(I)Lcom/twilio/video/VideoConstraints$Builder;", "GetMaxFps_IHandler")]
			public virtual unsafe global::TwilioVideo.VideoConstraints.Builder MaxFps (int maxFps)
			{
				const string __id = "maxFps.(I)Lcom/twilio/video/VideoConstraints$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, MaxFps(VideoConstraints.Fps30) puts 30 into the single int argument
				// of maxFps(I).
				__args [0] = new JniArgumentValue (maxFps);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
			static Delegate cb_maxVideoDimensions_Lcom_twilio_video_VideoDimensions_;
			static Delegate GetMaxVideoDimensions_Lcom_twilio_video_VideoDimensions_Handler ()
			{
				if (cb_maxVideoDimensions_Lcom_twilio_video_VideoDimensions_ == null)
					cb_maxVideoDimensions_Lcom_twilio_video_VideoDimensions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MaxVideoDimensions_Lcom_twilio_video_VideoDimensions_);
				return cb_maxVideoDimensions_Lcom_twilio_video_VideoDimensions_;
			}
		
			static IntPtr n_MaxVideoDimensions_Lcom_twilio_video_VideoDimensions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxVideoDimensions)
			{
				TwilioVideo.VideoConstraints.Builder __this = global::Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				TwilioVideo.VideoDimensions p0 = global::Java.Lang.Object.GetObject<TwilioVideo.VideoDimensions> (native_maxVideoDimensions, JniHandleOwnership.DoNotTransfer);
				// The override receives the dimensions as a peer and its Builder result returns to
				// Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.MaxVideoDimensions (p0));
			}
		
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints.Builder']/method[@name='maxVideoDimensions' and count(parameter)=1 and parameter[1][@type='com.twilio.video.VideoDimensions']]"
			[Register ("maxVideoDimensions", "(Lcom/twilio/video/VideoDimensions;)Lcom/twilio/video/VideoConstraints$Builder;", "GetMaxVideoDimensions_Lcom_twilio_video_VideoDimensions_Handler")]
			public virtual unsafe global::TwilioVideo.VideoConstraints.Builder MaxVideoDimensions (global::TwilioVideo.VideoDimensions maxVideoDimensions)
			{
				const string __id = "maxVideoDimensions.(Lcom/twilio/video/VideoDimensions;)Lcom/twilio/video/VideoConstraints$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null maxVideoDimensions is passed as a null Java reference, as in AspectRatio.
				__args [0] = new JniArgumentValue ((maxVideoDimensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) maxVideoDimensions).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
			static Delegate cb_minFps_I;
			static Delegate GetMinFps_IHandler ()
			{
				if (cb_minFps_I == null)
					cb_minFps_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_MinFps_I);
				return cb_minFps_I;
			}
		
			static IntPtr n_MinFps_I (IntPtr jnienv, IntPtr native__this, int minFps)
			{
				// Mirrors n_MaxFps_I for the lower frame-rate bound.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinFps (minFps));
			}
			
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints.Builder']/method[@name='minFps' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("minFps", "(I)Lcom/twilio/video/VideoConstraints$Builder;", "GetMinFps_IHandler")]
			public virtual unsafe global::TwilioVideo.VideoConstraints.Builder MinFps (int minFps)
			{
				const string __id = "minFps.(I)Lcom/twilio/video/VideoConstraints$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, MinFps(VideoConstraints.Fps10) sends 10 as the int argument of
				// minFps(I).
				__args [0] = new JniArgumentValue (minFps);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
			static Delegate cb_minVideoDimensions_Lcom_twilio_video_VideoDimensions_;
			static Delegate GetMinVideoDimensions_Lcom_twilio_video_VideoDimensions_Handler ()
			{
				if (cb_minVideoDimensions_Lcom_twilio_video_VideoDimensions_ == null)
					cb_minVideoDimensions_Lcom_twilio_video_VideoDimensions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MinVideoDimensions_Lcom_twilio_video_VideoDimensions_);
				return cb_minVideoDimensions_Lcom_twilio_video_VideoDimensions_;
			}
		
			static IntPtr n_MinVideoDimensions_Lcom_twilio_video_VideoDimensions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minVideoDimensions)
			{
				TwilioVideo.VideoConstraints.Builder __this = global::Java.Lang.Object.GetObject<TwilioVideo.VideoConstraints.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				TwilioVideo.VideoDimensions p0 = global::Java.Lang.Object.GetObject<TwilioVideo.VideoDimensions> (native_minVideoDimensions, JniHandleOwnership.DoNotTransfer);
				// Mirrors the max-dimensions callback for the lower bound.
				return JNIEnv.ToLocalJniHandle (__this.MinVideoDimensions (p0));
			}
		
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoConstraints.Builder']/method[@name='minVideoDimensions' and count(parameter)=1 and parameter[1][@type='com.twilio.video.VideoDimensions']]"
			[Register ("minVideoDimensions", "(Lcom/twilio/video/VideoDimensions;)Lcom/twilio/video/VideoConstraints$Builder;", "GetMinVideoDimensions_Lcom_twilio_video_VideoDimensions_Handler")]
			public virtual unsafe global::TwilioVideo.VideoConstraints.Builder MinVideoDimensions (global::TwilioVideo.VideoDimensions minVideoDimensions)
			{
				const string __id = "minVideoDimensions.(Lcom/twilio/video/VideoDimensions;)Lcom/twilio/video/VideoConstraints$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null minVideoDimensions becomes a null Java reference, as for the other
				// object-typed setters.
				__args [0] = new JniArgumentValue ((minVideoDimensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) minVideoDimensions).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Builder is wrapped like the other setters' results, so
				// MinVideoDimensions can end or continue a chain before Build.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoConstraints.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
		}
	}
}
