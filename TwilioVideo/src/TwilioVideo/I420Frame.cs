/*
 * Wraps a Java I420 frame object so managed code can read and write its public fields and call its
 * release and rotated-size methods. The fields are dimensions, rotation, texture id, sampling
 * matrix, the YUV plane buffers and their strides. Every member goes through the single static
 * _members table, which finds the Java class and each field or method by a "name.signature" key
 * such as "height.I". The static n_* callbacks and their Get*Handler factories work in the other
 * direction: they let a Java call on a managed subclass reach the C# Release, RotatedHeight or
 * RotatedWidth that overrides it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioVideo {
	/// <summary>
	///   <para>An I420 frame which contains the Y, U and V planes while maintaining the proper strides between each row.</para>
	/// </summary>
	/// <java-name>com/twilio/video/I420Frame</java-name>
	[global::Android.Runtime.Register (@"com/twilio/video/I420Frame", DoNotGenerateAcw=true)]
	public class I420Frame : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("release", "()V", "GetReleaseHandler")]
		public unsafe virtual void Release ()
		{
			// The key is the Java method name plus its JNI signature; "()V" means no arguments and
			// a void return, and _members uses the key to find and cache the method id.
			const string __id = "release.()V";
			try {
				// Calls release() on the Java peer of this object; the null argument list means
				// nothing is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='height']"
		[Register ("height")]
		public int Height {
			get {
				// "height.I" names the Java int field height; each get reads the live Java value,
				// so nothing is cached on the managed side.
				return _members.InstanceFields.GetInt32Value ("height.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("height.I", this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/method[@name='rotatedHeight' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("rotatedHeight", "()I", "GetRotatedHeightHandler")]
		public unsafe virtual int RotatedHeight ()
		{
			const string __id = "rotatedHeight.()I";
			try {
				// "()I" means the Java method takes no arguments and returns an int, which is
				// passed back unchanged.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/method[@name='rotatedWidth' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("rotatedWidth", "()I", "GetRotatedWidthHandler")]
		public unsafe virtual int RotatedWidth ()
		{
			const string __id = "rotatedWidth.()I";
			try {
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='rotationDegree']"
		[Register ("rotationDegree")]
		public int RotationDegree {
			get {
				return _members.InstanceFields.GetInt32Value ("rotationDegree.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("rotationDegree.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='samplingMatrix']"
		[Register ("samplingMatrix")]
		public global::System.Collections.Generic.IList<float> SamplingMatrix {
			get {
				// Reads the float[] field ("[F") as an object reference and wraps it as an
				// IList<float>; TransferLocalRef hands that local reference to the wrapper rather
				// than leaving it open.
				return Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("samplingMatrix.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java array from the managed list and holds only a local reference to
				// it.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("samplingMatrix.[F", this, new JniObjectReference (native_value));
				} finally {
					// Once SetValue stores the array, the Java object refers to it on its own, so
					// the local reference is deleted in finally whether or not SetValue throws;
					// without this each set would leave a local reference behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='textureId']"
		[Register ("textureId")]
		public int TextureId {
			get {
				return _members.InstanceFields.GetInt32Value ("textureId.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("textureId.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='width']"
		[Register ("width")]
		public int Width {
			get {
				return _members.InstanceFields.GetInt32Value ("width.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("width.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='yuvPlanes']"
		[Register ("yuvPlanes")]
		public global::System.Collections.Generic.IList<Java.Nio.ByteBuffer> YuvPlanes {
			get {
				// "[Ljava/nio/ByteBuffer;" is a Java ByteBuffer array, wrapped as an IList of
				// ByteBuffer in the same way as SamplingMatrix.
				return Android.Runtime.JavaArray<Java.Nio.ByteBuffer>.FromJniHandle (_members.InstanceFields.GetObjectValue ("yuvPlanes.[Ljava/nio/ByteBuffer;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<Java.Nio.ByteBuffer>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("yuvPlanes.[Ljava/nio/ByteBuffer;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='I420Frame']/field[@name='yuvStrides']"
		[Register ("yuvStrides")]
		public global::System.Collections.Generic.IList<int> YuvStrides {
			get {
				// "[I" is a Java int[]; it is read and written like the other array fields.
				return Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("yuvStrides.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("yuvStrides.[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI handle of the com/twilio/video/I420Frame class itself, taken from _members and not
		/// tied to any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object uses this class handle and ThresholdType to know which Java
		/// class and managed type this binding covers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether it takes that
		/// reference over or leaves it with the caller.
		/// </summary>
		protected I420Frame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_release;
#pragma warning disable 0169
		/// <summary>
		/// Named by the RegisterAttribute on Release; builds the delegate for n_Release on first
		/// request and caches it in cb_release for reuse.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			// Java still owns native__this, so DoNotTransfer maps it to its managed I420Frame
			// without taking it over, and Release then runs any C# override.
			global::TwilioVideo.I420Frame __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.I420Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		static Delegate cb_rotatedHeight;
#pragma warning disable 0169
		static Delegate GetRotatedHeightHandler ()
		{
			if (cb_rotatedHeight == null)
				cb_rotatedHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_RotatedHeight);
			return cb_rotatedHeight;
		}

		static int n_RotatedHeight (IntPtr jnienv, IntPtr native__this)
		{
			// Same path as n_Release, returning the managed RotatedHeight result to Java.
			global::TwilioVideo.I420Frame __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.I420Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RotatedHeight ();
		}
#pragma warning restore 0169

		static Delegate cb_rotatedWidth;
#pragma warning disable 0169
		static Delegate GetRotatedWidthHandler ()
		{
			if (cb_rotatedWidth == null)
				cb_rotatedWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_RotatedWidth);
			return cb_rotatedWidth;
		}

		static int n_RotatedWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioVideo.I420Frame __this = global::Java.Lang.Object.GetObject<global::TwilioVideo.I420Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RotatedWidth ();
		}
#pragma warning restore 0169

		/// <summary>
		/// One table for this class, keyed by the Java class name and bound to this managed type;
		/// every field and method call above goes through it, and it caches the ids they look up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/I420Frame", typeof (I420Frame));
	}
}
