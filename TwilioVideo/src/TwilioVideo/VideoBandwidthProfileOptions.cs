/*
 * Wraps a Java bandwidth-profile options object and its nested Builder. The options class only
 * reads settings back from Java: dominant-speaker priority, maximum subscription bitrate, maximum
 * tracks, mode, render dimensions per track priority and track switch-off mode. The Builder sets
 * the same values through chained calls, each forwarding to the Java builder and returning the
 * builder Java hands back, and Build produces the options object. Each virtual member also has a
 * static n_ callback and a lazily created cb_ delegate, fetched through the handler named in its
 * Register attribute, so Java can reach an override written in a managed subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	/// <summary>
	/// Java class: com.twilio.video.VideoBandwidthProfileOptions
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/video/VideoBandwidthProfileOptions", DoNotGenerateAcw=true)]
	public class VideoBandwidthProfileOptions : Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle for the options class; "new" hides the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// When an instance's runtime type equals ThresholdType, InvokeVirtualObjectMethod
		/// dispatches virtually in Java; for a managed subclass it calls this class's Java method
		/// non-virtually, so an override that calls base does not come back to itself through Java.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only for wrapping an existing Java reference; there is no public constructor, so
		/// instances come from Builder.Build or from Java.
		/// </summary>
		protected VideoBandwidthProfileOptions (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java calls into an overriding DominantSpeakerPriority; null until first
		/// requested, then reused.
		/// </summary>
		static Delegate cb_getDominantSpeakerPriority;

		/// <summary>
		/// The getter's Register attribute names this method, so the runtime calls it when it
		/// registers a managed subclass; CreateDelegate wraps n_GetDominantSpeakerPriority with the
		/// runtime's handling for exceptions thrown in managed code during a native call.
		/// </summary>
		private static Delegate GetGetDominantSpeakerPriorityHandler ()
		{
			if (cb_getDominantSpeakerPriority == null)
				cb_getDominantSpeakerPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDominantSpeakerPriority);
			return cb_getDominantSpeakerPriority;
		}

		/// <summary>
		/// Entry point from Java: native__this belongs to the Java caller, so it is wrapped with
		/// DoNotTransfer, and the property's value is handed back as a new local reference, or zero
		/// when it is null.
		/// </summary>
		static IntPtr n_GetDominantSpeakerPriority (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DominantSpeakerPriority);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions']/method[@name='getDominantSpeakerPriority' and count(parameter)=0]"
		public virtual unsafe TrackPriority DominantSpeakerPriority {
			[global::Android.Runtime.Register ("getDominantSpeakerPriority", "()Lcom/twilio/video/TrackPriority;", "GetGetDominantSpeakerPriorityHandler")]
			get {
				// The key joins the Java method name and its JNI signature and must match the Java
				// declaration exactly; GetObject wraps and releases the returned local reference.
				const string __id = "getDominantSpeakerPriority.()Lcom/twilio/video/TrackPriority;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<TrackPriority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java calls into an overriding MaxSubscriptionBitrate, created on first
		/// request.
		/// </summary>
		static Delegate cb_getMaxSubscriptionBitrate;

		private static Delegate GetGetMaxSubscriptionBitrateHandler ()
		{
			if (cb_getMaxSubscriptionBitrate == null)
				cb_getMaxSubscriptionBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxSubscriptionBitrate);
			return cb_getMaxSubscriptionBitrate;
		}

		static IntPtr n_GetMaxSubscriptionBitrate (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the override's boxed Long to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxSubscriptionBitrate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions']/method[@name='getMaxSubscriptionBitrate' and count(parameter)=0]"
		public virtual unsafe Java.Lang.Long MaxSubscriptionBitrate {
			[global::Android.Runtime.Register ("getMaxSubscriptionBitrate", "()Ljava/lang/Long;", "GetGetMaxSubscriptionBitrateHandler")]
			get {
				// The Java getter returns a boxed java.lang.Long, which may be null; a null comes
				// back as a null Long rather than a number, so check before calling LongValue().
				const string __id = "getMaxSubscriptionBitrate.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overriding MaxTracks.
		/// </summary>
		static Delegate cb_getMaxTracks;

		private static Delegate GetGetMaxTracksHandler ()
		{
			if (cb_getMaxTracks == null)
				cb_getMaxTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxTracks);
			return cb_getMaxTracks;
		}

		static IntPtr n_GetMaxTracks (IntPtr jnienv, IntPtr native__this)
		{
			// Same path as n_GetMaxSubscriptionBitrate, reading MaxTracks from the wrapped
			// instance instead.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxTracks);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions']/method[@name='getMaxTracks' and count(parameter)=0]"
		public virtual unsafe Java.Lang.Long MaxTracks {
			[global::Android.Runtime.Register ("getMaxTracks", "()Ljava/lang/Long;", "GetGetMaxTracksHandler")]
			get {
				// Boxed Long for the same reason as MaxSubscriptionBitrate: a Java null stays null
				// here instead of turning into zero.
				const string __id = "getMaxTracks.()Ljava/lang/Long;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overriding Mode.
		/// </summary>
		static Delegate cb_getMode;

		private static Delegate GetGetModeHandler ()
		{
			if (cb_getMode == null)
				cb_getMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMode);
			return cb_getMode;
		}

		static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapped instance's Mode goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Mode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions']/method[@name='getMode' and count(parameter)=0]"
		public virtual unsafe BandwidthProfileMode Mode {
			[global::Android.Runtime.Register ("getMode", "()Lcom/twilio/video/BandwidthProfileMode;", "GetGetModeHandler")]
			get {
				const string __id = "getMode.()Lcom/twilio/video/BandwidthProfileMode;";
				// A Java null comes back as a null BandwidthProfileMode.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<BandwidthProfileMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overriding RenderDimensions.
		/// </summary>
		static Delegate cb_getRenderDimensions;

		private static Delegate GetGetRenderDimensionsHandler ()
		{
			if (cb_getRenderDimensions == null)
				cb_getRenderDimensions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRenderDimensions);
			return cb_getRenderDimensions;
		}

		static IntPtr n_GetRenderDimensions (IntPtr jnienv, IntPtr native__this)
		{
			// JavaDictionary.ToLocalJniHandle turns the override's IDictionary into a
			// java.util.Map local reference for the Java caller.
			return JavaDictionary<TrackPriority, VideoDimensions>.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RenderDimensions);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions']/method[@name='getRenderDimensions' and count(parameter)=0]"
		public virtual unsafe IDictionary<TrackPriority, VideoDimensions> RenderDimensions {
			[global::Android.Runtime.Register ("getRenderDimensions", "()Ljava/util/Map;", "GetGetRenderDimensionsHandler")]
			get {
				// The JNI signature says only java.util.Map; FromJniHandle presents it as an
				// IDictionary keyed by TrackPriority with VideoDimensions values and takes over
				// the local reference.
				const string __id = "getRenderDimensions.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<global::TwilioVideo.TrackPriority, global::TwilioVideo.VideoDimensions>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overriding TrackSwitchOffMode.
		/// </summary>
		static Delegate cb_getTrackSwitchOffMode;

		private static Delegate GetGetTrackSwitchOffModeHandler ()
		{
			if (cb_getTrackSwitchOffMode == null)
				cb_getTrackSwitchOffMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackSwitchOffMode);
			return cb_getTrackSwitchOffMode;
		}

		static IntPtr n_GetTrackSwitchOffMode (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapped instance's TrackSwitchOffMode goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrackSwitchOffMode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions']/method[@name='getTrackSwitchOffMode' and count(parameter)=0]"
		public virtual unsafe TrackSwitchOffMode TrackSwitchOffMode {
			[global::Android.Runtime.Register ("getTrackSwitchOffMode", "()Lcom/twilio/video/TrackSwitchOffMode;", "GetGetTrackSwitchOffModeHandler")]
			get {
				const string __id = "getTrackSwitchOffMode.()Lcom/twilio/video/TrackSwitchOffMode;";
				// A Java null comes back as a null TrackSwitchOffMode.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<TrackSwitchOffMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table for the options class, shared by every getter above; its class name must
		/// match the Java type exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoBandwidthProfileOptions", typeof (VideoBandwidthProfileOptions));

		/// <summary>
		/// Wraps the nested Java class; the "$" in the registered name is how JNI names a nested
		/// class.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/video/VideoBandwidthProfileOptions$Builder", DoNotGenerateAcw=true)]
		public class Builder : Java.Lang.Object
		{

			/// <summary>
			/// Builder's own class handle; "new" hides the inherited class_ref.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Wraps an existing Java builder reference instead of creating one.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Java method: com.twilio.video.VideoBandwidthProfileOptions.Builder.<init>
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Already set when Java constructed the object and activated this peer, so no
				// second Java builder is created.
				if (Handle != IntPtr.Zero)
					return;

				// GetType() gives a managed subclass its own Java class; the wrapper owns the new
				// reference before the Java constructor runs in FinishCreateInstance.
				Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding Build.
			/// </summary>
			static Delegate cb_build;

			private static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// Lets Java reach a managed override of Build; the builder reference stays with
				// the Java caller.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/twilio/video/VideoBandwidthProfileOptions;", "GetBuildHandler")]
			public virtual unsafe VideoBandwidthProfileOptions Build ()
			{
				const string __id = "build.()Lcom/twilio/video/VideoBandwidthProfileOptions;";
				// Returns whatever options object the Java build produces, wrapped around the
				// returned local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding DominantSpeakerPriority setter.
			/// </summary>
			static Delegate cb_dominantSpeakerPriority_Lcom_twilio_video_TrackPriority_;

			private static Delegate GetDominantSpeakerPriority_Lcom_twilio_video_TrackPriority_Handler ()
			{
				if (cb_dominantSpeakerPriority_Lcom_twilio_video_TrackPriority_ == null)
					cb_dominantSpeakerPriority_Lcom_twilio_video_TrackPriority_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DominantSpeakerPriority_Lcom_twilio_video_TrackPriority_);
				return cb_dominantSpeakerPriority_Lcom_twilio_video_TrackPriority_;
			}

			static IntPtr n_DominantSpeakerPriority_Lcom_twilio_video_TrackPriority_ (IntPtr jnienv, IntPtr native__this, IntPtr native_priority)
			{
				// Both the builder and the priority references belong to the Java caller, so each
				// is wrapped with DoNotTransfer; only the returned builder is a new local
				// reference.
				VideoBandwidthProfileOptions.Builder __this = Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.TrackPriority priority = Java.Lang.Object.GetObject<global::TwilioVideo.TrackPriority> (native_priority, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.DominantSpeakerPriority (priority));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='dominantSpeakerPriority' and count(parameter)=1 and parameter[1][@type='com.twilio.video.TrackPriority']]"
			[global::Android.Runtime.Register ("dominantSpeakerPriority", "(Lcom/twilio/video/TrackPriority;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;", "GetDominantSpeakerPriority_Lcom_twilio_video_TrackPriority_Handler")]
			public virtual unsafe VideoBandwidthProfileOptions.Builder DominantSpeakerPriority (TrackPriority priority)
			{
				const string __id = "dominantSpeakerPriority.(Lcom/twilio/video/TrackPriority;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null priority is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((priority == null) ? IntPtr.Zero : ((Java.Lang.Object) priority).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the builder Java hands back rather than this; GetObject maps that
				// reference to its registered managed peer when one exists, so chained calls
				// continue on the peer of whatever builder Java returned.
				return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding MaxSubscriptionBitrate setter.
			/// </summary>
			static Delegate cb_maxSubscriptionBitrate_Ljava_lang_Long_;

			private static Delegate GetMaxSubscriptionBitrate_Ljava_lang_Long_Handler ()
			{
				if (cb_maxSubscriptionBitrate_Ljava_lang_Long_ == null)
					cb_maxSubscriptionBitrate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MaxSubscriptionBitrate_Ljava_lang_Long_);
				return cb_maxSubscriptionBitrate_Ljava_lang_Long_;
			}

			static IntPtr n_MaxSubscriptionBitrate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxSubscriptionBitrate)
			{
				VideoBandwidthProfileOptions.Builder __this = Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Long argument arrives as a Java reference owned by the caller and may be
				// null.
				Java.Lang.Long maxSubscriptionBitrate = Java.Lang.Object.GetObject<Java.Lang.Long> (native_maxSubscriptionBitrate, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.MaxSubscriptionBitrate (maxSubscriptionBitrate));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='maxSubscriptionBitrate' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.Register ("maxSubscriptionBitrate", "(Ljava/lang/Long;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;", "GetMaxSubscriptionBitrate_Ljava_lang_Long_Handler")]
			public virtual unsafe VideoBandwidthProfileOptions.Builder MaxSubscriptionBitrate (Java.Lang.Long maxSubscriptionBitrate)
			{
				const string __id = "maxSubscriptionBitrate.(Ljava/lang/Long;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: MaxSubscriptionBitrate(new Java.Lang.Long(2000000)) passes a
				// java.lang.Long holding 2000000; passing null sends a Java null, not zero.
				__args [0] = new JniArgumentValue ((maxSubscriptionBitrate == null) ? IntPtr.Zero : ((Java.Lang.Object) maxSubscriptionBitrate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding MaxTracks setter.
			/// </summary>
			static Delegate cb_maxTracks_Ljava_lang_Long_;

			private static Delegate GetMaxTracks_Ljava_lang_Long_Handler ()
			{
				if (cb_maxTracks_Ljava_lang_Long_ == null)
					cb_maxTracks_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MaxTracks_Ljava_lang_Long_);
				return cb_maxTracks_Ljava_lang_Long_;
			}

			static IntPtr n_MaxTracks_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxTracks)
			{
				VideoBandwidthProfileOptions.Builder __this = Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wrapped without taking ownership; a Java null becomes a null Long.
				Java.Lang.Long maxTracks = Java.Lang.Object.GetObject<Java.Lang.Long> (native_maxTracks, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.MaxTracks (maxTracks));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='maxTracks' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.Register ("maxTracks", "(Ljava/lang/Long;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;", "GetMaxTracks_Ljava_lang_Long_Handler")]
			public virtual unsafe VideoBandwidthProfileOptions.Builder MaxTracks (Java.Lang.Long maxTracks)
			{
				const string __id = "maxTracks.(Ljava/lang/Long;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: MaxTracks(new Java.Lang.Long(3)) sends a java.lang.Long holding 3; a
				// null Long reaches Java as null.
				__args [0] = new JniArgumentValue ((maxTracks == null) ? IntPtr.Zero : ((Java.Lang.Object) maxTracks).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding Mode setter.
			/// </summary>
			static Delegate cb_mode_Lcom_twilio_video_BandwidthProfileMode_;

			private static Delegate GetMode_Lcom_twilio_video_BandwidthProfileMode_Handler ()
			{
				if (cb_mode_Lcom_twilio_video_BandwidthProfileMode_ == null)
					cb_mode_Lcom_twilio_video_BandwidthProfileMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Mode_Lcom_twilio_video_BandwidthProfileMode_);
				return cb_mode_Lcom_twilio_video_BandwidthProfileMode_;
			}

			static IntPtr n_Mode_Lcom_twilio_video_BandwidthProfileMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
			{
				VideoBandwidthProfileOptions.Builder __this = Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::TwilioVideo.BandwidthProfileMode mode = Java.Lang.Object.GetObject<global::TwilioVideo.BandwidthProfileMode> (native_mode, JniHandleOwnership.DoNotTransfer);
				// The override's returned builder goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.Mode (mode));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='mode' and count(parameter)=1 and parameter[1][@type='com.twilio.video.BandwidthProfileMode']]"
			[global::Android.Runtime.Register ("mode", "(Lcom/twilio/video/BandwidthProfileMode;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;", "GetMode_Lcom_twilio_video_BandwidthProfileMode_Handler")]
			public virtual unsafe VideoBandwidthProfileOptions.Builder Mode (BandwidthProfileMode mode)
			{
				const string __id = "mode.(Lcom/twilio/video/BandwidthProfileMode;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((Java.Lang.Object) mode).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding RenderDimensions setter.
			/// </summary>
			static Delegate cb_renderDimensions_Ljava_util_Map_;

			private static Delegate GetRenderDimensions_Ljava_util_Map_Handler ()
			{
				if (cb_renderDimensions_Ljava_util_Map_ == null)
					cb_renderDimensions_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RenderDimensions_Ljava_util_Map_);
				return cb_renderDimensions_Ljava_util_Map_;
			}

			static IntPtr n_RenderDimensions_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dimensions)
			{
				VideoBandwidthProfileOptions.Builder __this = Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// FromJniHandle with DoNotTransfer wraps Java's map for the override without
				// taking over the caller's reference.
				global::System.Collections.Generic.IDictionary<global::TwilioVideo.TrackPriority, global::TwilioVideo.VideoDimensions> dimensions = global::Android.Runtime.JavaDictionary<global::TwilioVideo.TrackPriority, global::TwilioVideo.VideoDimensions>.FromJniHandle (native_dimensions, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.RenderDimensions (dimensions));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='renderDimensions' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;com.twilio.video.TrackPriority, com.twilio.video.VideoDimensions&gt;']]"
			[global::Android.Runtime.Register ("renderDimensions", "(Ljava/util/Map;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;", "GetRenderDimensions_Ljava_util_Map_Handler")]
			public virtual unsafe VideoBandwidthProfileOptions.Builder RenderDimensions (IDictionary<TrackPriority, VideoDimensions> dimensions)
			{
				const string __id = "renderDimensions.(Ljava/util/Map;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;";
				// Converts the managed dictionary into a java.util.Map local reference that this
				// method owns and must release.
				var native_dimensions = global::Android.Runtime.JavaDictionary<global::TwilioVideo.TrackPriority, global::TwilioVideo.VideoDimensions>.ToLocalJniHandle (dimensions);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_dimensions);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs whether or not the Java call throws, so each call frees the map
					// reference it made; the returned builder wrapper does not use it.
					JNIEnv.DeleteLocalRef (native_dimensions);
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overriding TrackSwitchOffMode setter.
			/// </summary>
			static Delegate cb_trackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_;

			private static Delegate GetTrackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_Handler ()
			{
				if (cb_trackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_ == null)
					cb_trackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_);
				return cb_trackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_;
			}

			static IntPtr n_TrackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
			{
				VideoBandwidthProfileOptions.Builder __this = Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The mode reference belongs to the Java caller and is wrapped without transfer.
				global::TwilioVideo.TrackSwitchOffMode mode = Java.Lang.Object.GetObject<global::TwilioVideo.TrackSwitchOffMode> (native_mode, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TrackSwitchOffMode (mode));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoBandwidthProfileOptions.Builder']/method[@name='trackSwitchOffMode' and count(parameter)=1 and parameter[1][@type='com.twilio.video.TrackSwitchOffMode']]"
			[global::Android.Runtime.Register ("trackSwitchOffMode", "(Lcom/twilio/video/TrackSwitchOffMode;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;", "GetTrackSwitchOffMode_Lcom_twilio_video_TrackSwitchOffMode_Handler")]
			public virtual unsafe VideoBandwidthProfileOptions.Builder TrackSwitchOffMode (TrackSwitchOffMode mode)
			{
				const string __id = "trackSwitchOffMode.(Lcom/twilio/video/TrackSwitchOffMode;)Lcom/twilio/video/VideoBandwidthProfileOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((Java.Lang.Object) mode).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<VideoBandwidthProfileOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table for the nested Java builder class, separate from the outer class's
			/// table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoBandwidthProfileOptions$Builder", typeof (Builder));
		}
	}
}
