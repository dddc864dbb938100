/*
 * Exposes the Java class tvi/webrtc/MediaCodecVideoEncoder and its nested types to C# through JNI.
 * Each call is a lookup in a per-class JniPeerMembers table, keyed by a "name.signature" string.
 * The outer class offers only static members: hardware-support queries, disable switches, an
 * error-callback setter and a properties factory. The nested types wrap three Java enums, a
 * properties object whose fields are read and written on the Java instance itself, and an
 * error-callback interface. That interface's invoker lets C# call a Java implementation and lets
 * Java call into a C# implementation. Local references created for arguments are deleted in
 * finally blocks, and returned references are handed to GetObject with TransferLocalRef so the
 * returned wrapper owns them.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Tvi.Webrtc
{
	[Register("tvi/webrtc/MediaCodecVideoEncoder", DoNotGenerateAcw = true)]
	public class MediaCodecVideoEncoder : Java.Lang.Object
	{
		/// <summary>
		/// Resolves the static methods of the Java class by the "name.signature" strings used
		/// below; every static member of the outer class goes through this one table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/MediaCodecVideoEncoder", typeof(MediaCodecVideoEncoder));

		/// <summary>
		/// JNI handle of the Java class itself, taken from the same member table rather than from
		/// any instance.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds, so the base can tell a direct instance from a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference and creates no Java object; transfer decides whether
		/// this wrapper takes over ownership of that reference.
		/// </summary>
		protected MediaCodecVideoEncoder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public static unsafe bool IsH264HighProfileHwSupported
		{
			[Register("isH264HighProfileHwSupported", "()Z", "")]
			get
			{
				// The text before the dot is the Java method name and the text after it is the JNI
				// signature, where "()Z" means no arguments and a boolean result; null is passed
				// because there are no arguments. Each read crosses JNI again, since nothing is
				// cached on the C# side.
				return _members.StaticMethods.InvokeBooleanMethod("isH264HighProfileHwSupported.()Z", null);
			}
		}

		public static unsafe bool IsH264HwSupported
		{
			[Register("isH264HwSupported", "()Z", "")]
			get
			{
				// Same pattern as the other support queries: a static boolean call with no
				// arguments, whose answer comes entirely from the Java side.
				return _members.StaticMethods.InvokeBooleanMethod("isH264HwSupported.()Z", null);
			}
		}

		public static unsafe bool IsH264HwSupportedUsingTextures
		{
			[Register("isH264HwSupportedUsingTextures", "()Z", "")]
			get
			{
				// Queried separately from IsH264HwSupported, because the Java class exposes the
				// texture variant as its own static method.
				return _members.StaticMethods.InvokeBooleanMethod("isH264HwSupportedUsingTextures.()Z", null);
			}
		}

		public static unsafe bool IsVp8HwSupported
		{
			[Register("isVp8HwSupported", "()Z", "")]
			get
			{
				return _members.StaticMethods.InvokeBooleanMethod("isVp8HwSupported.()Z", null);
			}
		}

		public static unsafe bool IsVp8HwSupportedUsingTextures
		{
			[Register("isVp8HwSupportedUsingTextures", "()Z", "")]
			get
			{
				// Same static boolean call as the other texture queries, here for the VP8 variant.
				return _members.StaticMethods.InvokeBooleanMethod("isVp8HwSupportedUsingTextures.()Z", null);
			}
		}

		public static unsafe bool IsVp9HwSupported
		{
			[Register("isVp9HwSupported", "()Z", "")]
			get
			{
				return _members.StaticMethods.InvokeBooleanMethod("isVp9HwSupported.()Z", null);
			}
		}

		public static unsafe bool IsVp9HwSupportedUsingTextures
		{
			[Register("isVp9HwSupportedUsingTextures", "()Z", "")]
			get
			{
				// Same static boolean call, for the VP9 texture variant.
				return _members.StaticMethods.InvokeBooleanMethod("isVp9HwSupportedUsingTextures.()Z", null);
			}
		}

		[Register("disableH264HwCodec", "()V", "")]
		public static unsafe void DisableH264HwCodec()
		{
			// "()V" is a void method with no arguments; whatever disabling means is decided and
			// remembered on the Java side, not in this wrapper.
			_members.StaticMethods.InvokeVoidMethod("disableH264HwCodec.()V", null);
		}

		[Register("disableVp8HwCodec", "()V", "")]
		public static unsafe void DisableVp8HwCodec()
		{
			_members.StaticMethods.InvokeVoidMethod("disableVp8HwCodec.()V", null);
		}

		[Register("disableVp9HwCodec", "()V", "")]
		public static unsafe void DisableVp9HwCodec()
		{
			_members.StaticMethods.InvokeVoidMethod("disableVp9HwCodec.()V", null);
		}

		[Register("printStackTrace", "()V", "")]
		public static unsafe void PrintStackTrace()
		{
			// Static despite its name; the wrapper only forwards the call and adds no behaviour of
			// its own.
			_members.StaticMethods.InvokeVoidMethod("printStackTrace.()V", null);
		}

		[Register("setErrorCallback", "(Ltvi/webrtc/MediaCodecVideoEncoder$MediaCodecVideoEncoderErrorCallback;)V", "")]
		public static unsafe void SetErrorCallback(MediaCodecVideoEncoder.IMediaCodecVideoEncoderErrorCallback errorCallback)
		{
			// The signature names the nested Java interface, using "$" for the nested-class
			// separator as JNI requires.
			const string __id = "setErrorCallback.(Ltvi/webrtc/MediaCodecVideoEncoder$MediaCodecVideoEncoderErrorCallback;)V";
			// The argument buffer lives on the stack and is only valid for the duration of this
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// A null callback is sent as a null JNI reference. Otherwise the callback is cast to
			// Java.Lang.Object to reach its handle, so an implementation that does not derive from
			// Java.Lang.Object makes this cast throw InvalidCastException.
			__args[0] = new JniArgumentValue((errorCallback == null) ? IntPtr.Zero : ((Java.Lang.Object)errorCallback).Handle);
			_members.StaticMethods.InvokeVoidMethod(__id, __args);
		}

		[Register("vp8HwEncoderProperties", "()Ltvi/webrtc/MediaCodecVideoEncoder$EncoderProperties;", "")]
		public static unsafe MediaCodecVideoEncoder.EncoderProperties Vp8HwEncoderProperties()
		{
			const string __id = "vp8HwEncoderProperties.()Ltvi/webrtc/MediaCodecVideoEncoder$EncoderProperties;";
			var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
			// TransferLocalRef hands the local reference returned by the call to the new wrapper,
			// so it is not deleted here.
			return Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.EncoderProperties>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps a Java enum. Each constant below is fetched from its static field on every access,
		/// and the result is wrapped by GetObject.
		/// </summary>
		[Register("tvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType", DoNotGenerateAcw = true)]
		public sealed class BitrateAdjustmentType : Java.Lang.Enum
		{

			private static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType", typeof(Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType));

			/// <summary>
			/// The field string pairs the Java field name with its JNI type descriptor; the
			/// returned local reference is owned by the wrapper that GetObject produces.
			/// </summary>
			[Register("DYNAMIC_ADJUSTMENT")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType DynamicAdjustment => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType>(_members.StaticFields.GetObjectValue("DYNAMIC_ADJUSTMENT.Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("FRAMERATE_ADJUSTMENT")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType FramerateAdjustment => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType>(_members.StaticFields.GetObjectValue("FRAMERATE_ADJUSTMENT.Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("NO_ADJUSTMENT")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType NoAdjustment => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType>(_members.StaticFields.GetObjectValue("NO_ADJUSTMENT.Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;").Handle, JniHandleOwnership.TransferLocalRef);

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal because enum instances only come from the Java side, through the constants,
			/// ValueOf or Values.
			/// </summary>
			internal BitrateAdjustmentType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;", "")]
			public static unsafe Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType ValueOf(string name)
			{
				// The name is copied into a new Java string whose local reference must be freed;
				// the finally block does this even when valueOf throws, as Java's Enum.valueOf
				// does for an unknown name.
				IntPtr native_name = JNIEnv.NewString(name);
				try
				{
					const string __id = "valueOf.(Ljava/lang/String;)Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;";
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
					return Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			[Register("values", "()[Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;", "")]
			public static unsafe Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType[] Values()
			{
				const string __id = "values.()[Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;";
				// GetArray takes over the returned Java array reference and converts it into a
				// managed array of enum wrappers.
				return (Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType));
			}
		}

		/// <summary>
		/// The fields of the Java object are accessed in place through JNI on every get and set, so
		/// the wrapper holds no managed copy of them.
		/// </summary>
		[Register("tvi/webrtc/MediaCodecVideoEncoder$EncoderProperties", DoNotGenerateAcw = true)]
		public class EncoderProperties : Java.Lang.Object
		{

			static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/MediaCodecVideoEncoder$EncoderProperties", typeof(Tvi.Webrtc.MediaCodecVideoEncoder.EncoderProperties));

			[Register("bitrateAdjustmentType")]
			public Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType BitrateAdjustmentType
			{
				get
				{
					// Reads the object field of this Java instance and wraps the returned local
					// reference.
					var __v = _members.InstanceFields.GetObjectValue("bitrateAdjustmentType.Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;", this);
					return Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set
				{
					// Makes a temporary local reference for the assigned enum; deleting it
					// afterwards is fine because the Java field keeps its own reference once set.
					var native_value = JNIEnv.ToLocalJniHandle(value);
					try
					{
						_members.InstanceFields.SetValue("bitrateAdjustmentType.Ltvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;", this, new JniObjectReference(native_value));
					}
					finally
					{
						JNIEnv.DeleteLocalRef(native_value);
					}
				}
			}

			[Register("codecName")]
			public string CodecName
			{
				get
				{
					// GetString turns the Java string into a managed string and takes over the
					// field's local reference.
					var __v = _members.InstanceFields.GetObjectValue("codecName.Ljava/lang/String;", this);
					return JNIEnv.GetString(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set
				{
					// A new Java string is created for the assignment and freed after SetValue;
					// the field then refers to the Java string, not to the local reference.
					IntPtr native_value = JNIEnv.NewString(value);
					try
					{
						_members.InstanceFields.SetValue("codecName.Ljava/lang/String;", this, new JniObjectReference(native_value));
					}
					finally
					{
						JNIEnv.DeleteLocalRef(native_value);
					}
				}
			}

			[Register("colorFormat")]
			public int ColorFormat
			{
				get
				{
					// "I" is the JNI descriptor for a Java int, so this is a direct 32-bit field
					// read.
					return _members.InstanceFields.GetInt32Value("colorFormat.I", this);
				}
				set
				{
					_members.InstanceFields.SetValue("colorFormat.I", this, value);
				}
			}

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Wraps a Java EncoderProperties that already exists, without running the Java
			/// constructor.
			/// </summary>
			protected EncoderProperties(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Calls the base with no handle, so the Java object is created in the body below.
			/// </summary>
			[Register(".ctor", "(Ljava/lang/String;ILtvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;)V", "")]
			public unsafe EncoderProperties(string codecName, int colorFormat, Tvi.Webrtc.MediaCodecVideoEncoder.BitrateAdjustmentType bitrateAdjustmentType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a handle is already attached, so one wrapper never creates a
				// second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				IntPtr native_codecName = JNIEnv.NewString(codecName);
				const string __id = "(Ljava/lang/String;ILtvi/webrtc/MediaCodecVideoEncoder$BitrateAdjustmentType;)V";
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[3];
					__args[0] = new JniArgumentValue(native_codecName);
					__args[1] = new JniArgumentValue(colorFormat);
					// A null adjustment type is passed to the Java constructor as a null
					// reference.
					__args[2] = new JniArgumentValue((bitrateAdjustmentType == null) ? IntPtr.Zero : ((Java.Lang.Object)bitrateAdjustmentType).Handle);
					// The order matters. StartCreateInstance creates the Java object for the
					// runtime type of this, which may be a subclass. SetHandle then binds it to
					// this wrapper, and FinishCreateInstance completes construction, which needs
					// the handle already bound.
					var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
					SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
				}
				finally
				{
					// Only the codec-name string needs freeing; the Java constructor receives it
					// as an argument and holds its own reference if it keeps it.
					JNIEnv.DeleteLocalRef(native_codecName);
				}
			}
		}

		/// <summary>
		/// Wraps a Java enum of H.264 profiles. Constants are read from static fields on each
		/// access, as in BitrateAdjustmentType.
		/// </summary>
		[Register("tvi/webrtc/MediaCodecVideoEncoder$H264Profile", DoNotGenerateAcw = true)]
		public sealed class H264Profile : Java.Lang.Enum
		{

			private static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/MediaCodecVideoEncoder$H264Profile", typeof(Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile));

			[Register("BASELINE")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile Baseline => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile>(_members.StaticFields.GetObjectValue("BASELINE.Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("CONSTRAINED_BASELINE")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile ConstrainedBaseline => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile>(_members.StaticFields.GetObjectValue("CONSTRAINED_BASELINE.Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("CONSTRAINED_HIGH")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile ConstrainedHigh => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile>(_members.StaticFields.GetObjectValue("CONSTRAINED_HIGH.Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("HIGH")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile High => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile>(_members.StaticFields.GetObjectValue("HIGH.Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("MAIN")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile Main => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile>(_members.StaticFields.GetObjectValue("MAIN.Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;").Handle, JniHandleOwnership.TransferLocalRef);

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			internal H264Profile(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// The integer comes from the Java getValue method of this constant. The call uses
			/// InvokeAbstractInt32Method, so Java dispatches it on the object's actual class.
			/// </summary>
			public unsafe int Value
			{
				[Register("getValue", "()I", "")]
				get
				{
					const string __id = "getValue.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
				}
			}

			[Register("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;", "")]
			public static unsafe Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile ValueOf(string name)
			{
				IntPtr native_name = JNIEnv.NewString(name);
				try
				{
					const string __id = "valueOf.(Ljava/lang/String;)Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;";
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
					// GetObject takes over the local reference returned by valueOf.
					return Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Frees the temporary Java string for the name whether or not valueOf
					// succeeded.
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			[Register("values", "()[Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;", "")]
			public static unsafe Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile[] Values()
			{
				const string __id = "values.()[Ltvi/webrtc/MediaCodecVideoEncoder$H264Profile;";
				// Each element of the returned Java array becomes an H264Profile wrapper.
				return (Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Tvi.Webrtc.MediaCodecVideoEncoder.H264Profile));
			}
		}

		/// <summary>
		/// Wraps a Java enum of codec kinds, with the same static-field and valueOf/values pattern
		/// as the other nested enums.
		/// </summary>
		[Register("tvi/webrtc/MediaCodecVideoEncoder$VideoCodecType", DoNotGenerateAcw = true)]
		public sealed class VideoCodecType : Java.Lang.Enum
		{

			private static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/MediaCodecVideoEncoder$VideoCodecType", typeof(Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType));

			[Register("VIDEO_CODEC_H264")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType VideoCodecH264 => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType>(_members.StaticFields.GetObjectValue("VIDEO_CODEC_H264.Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("VIDEO_CODEC_VP8")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType VideoCodecVp8 => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType>(_members.StaticFields.GetObjectValue("VIDEO_CODEC_VP8.Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;").Handle, JniHandleOwnership.TransferLocalRef);

			[Register("VIDEO_CODEC_VP9")]
			public static Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType VideoCodecVp9 => Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType>(_members.StaticFields.GetObjectValue("VIDEO_CODEC_VP9.Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;").Handle, JniHandleOwnership.TransferLocalRef);

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			internal VideoCodecType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register("valueOf", "(Ljava/lang/String;)Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;", "")]
			public static unsafe Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType ValueOf(string name)
			{
				IntPtr native_name = JNIEnv.NewString(name);
				try
				{
					const string __id = "valueOf.(Ljava/lang/String;)Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;";
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
					// An unknown name causes valueOf to throw on the Java side, and the finally
					// block still frees the name string.
					return Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			[Register("values", "()[Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;", "")]
			public static unsafe Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType[] Values()
			{
				const string __id = "values.()[Ltvi/webrtc/MediaCodecVideoEncoder$VideoCodecType;";
				return (Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Tvi.Webrtc.MediaCodecVideoEncoder.VideoCodecType));
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type. The runtime uses it to wrap a Java
		/// object, which implements this interface, whenever Java hands one to C#.
		/// </summary>
		[Register("tvi/webrtc/MediaCodecVideoEncoder$MediaCodecVideoEncoderErrorCallback", "", "Tvi.Webrtc.MediaCodecVideoEncoder/IMediaCodecVideoEncoderErrorCallbackInvoker")]
		public interface IMediaCodecVideoEncoderErrorCallback : IJavaObject, System.IDisposable, IJavaPeerable
		{

			/// <summary>
			/// The connector string names the static handler on the invoker that supplies the
			/// native delegate Java calls for this method.
			/// </summary>
			[Register("onMediaCodecVideoEncoderCriticalError", "(I)V", "GetOnMediaCodecVideoEncoderCriticalError_IHandler:Tvi.Webrtc.MediaCodecVideoEncoder/IMediaCodecVideoEncoderErrorCallbackInvoker, Solnovio.TwilioVideoBindings.Android")]
			void OnMediaCodecVideoEncoderCriticalError(int p0);
		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface so that C# code can call it.
		/// </summary>
		[global::Android.Runtime.Register("tvi/webrtc/MediaCodecVideoEncoder$MediaCodecVideoEncoderErrorCallback", DoNotGenerateAcw = true)]
		internal class IMediaCodecVideoEncoderErrorCallbackInvoker : global::Java.Lang.Object, IMediaCodecVideoEncoderErrorCallback
		{
			static readonly JniPeerMembers _members = new XAPeerMembers("tvi/webrtc/MediaCodecVideoEncoder$MediaCodecVideoEncoderErrorCallback", typeof(IMediaCodecVideoEncoderErrorCallbackInvoker));

			/// <summary>
			/// A global reference to the concrete Java class of the wrapped object, not the
			/// interface. It is used for the method ID lookup and as ThresholdClass, and it is
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's own Java class, used only by Validate to check instances.
			/// </summary>
			static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => class_ref;

			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			public static IMediaCodecVideoEncoderErrorCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IMediaCodecVideoEncoderErrorCallback>(handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor because it is evaluated as the base call's
			/// argument. It throws InvalidCastException with the actual Java class name when the
			/// handle is not an instance of the interface.
			/// </summary>
			static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.MediaCodecVideoEncoder.MediaCodecVideoEncoderErrorCallback"));
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				// Deletes the global class reference once and then zeroes it, so a repeated
				// Dispose does not delete it a second time.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			public IMediaCodecVideoEncoderErrorCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate(handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame, so it is promoted to a global reference and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the marshalling delegate once it is built, keeping it reachable and letting
			/// later lookups reuse it.
			/// </summary>
			static Delegate cb_onMediaCodecVideoEncoderCriticalError_I;
#pragma warning disable 0169
			/// <summary>
			/// Built on first request from the static forwarding method, then returned from the
			/// field on every later call.
			/// </summary>
			static Delegate GetOnMediaCodecVideoEncoderCriticalError_IHandler ()
			{
				if (cb_onMediaCodecVideoEncoderCriticalError_I == null)
					cb_onMediaCodecVideoEncoderCriticalError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMediaCodecVideoEncoderCriticalError_I);
				return cb_onMediaCodecVideoEncoderCriticalError_I;
			}

			static void n_OnMediaCodecVideoEncoderCriticalError_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// native__this belongs to the current JNI call, so DoNotTransfer looks up the
				// managed peer without taking ownership; the error code is then forwarded
				// unchanged.
				global::Java.Lang.Object.GetObject<Tvi.Webrtc.MediaCodecVideoEncoder.IMediaCodecVideoEncoderErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnMediaCodecVideoEncoderCriticalError (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is looked up on the concrete class the first time it is needed and
			/// then reused for this invoker instance.
			/// </summary>
			IntPtr id_onMediaCodecVideoEncoderCriticalError_I;
			public unsafe void OnMediaCodecVideoEncoderCriticalError (int p0)
			{
				if (id_onMediaCodecVideoEncoderCriticalError_I == IntPtr.Zero)
					id_onMediaCodecVideoEncoderCriticalError_I = JNIEnv.GetMethodID (class_ref, "onMediaCodecVideoEncoderCriticalError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod makes a virtual Java call on the wrapped object, passing the
				// error code as the single int argument.
				JNIEnv.CallVoidMethod  (Handle, id_onMediaCodecVideoEncoderCriticalError_I, __args);
			}
		}
	}
}
