/*
 * Exposes the Java classes tvi.webrtc.VideoRenderer, its nested Callbacks interface and its nested
 * I420Frame class to C# through Xamarin.Android JNI bindings. Each managed type keeps a static
 * JniPeerMembers table for its Java class, and each member reaches Java by passing a
 * "name.signature" id to that table. Constructors create a Java instance only when no Java peer is
 * attached yet. Java calls into managed overrides through static n_ methods, whose delegates the
 * Get...Handler methods build lazily. ICallbacksInvoker stands in as the ICallbacks implementation
 * for Java objects that have no managed implementation.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Tvi.Webrtc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer']"
	[Register ("tvi/webrtc/VideoRenderer", DoNotGenerateAcw=true)]
	public class VideoRenderer : global::Java.Lang.Object
	{
		/// <summary>
		/// Resolves and caches the Java class and its method and field IDs; Dispose and
		/// RenderFrameDone look up their members here by id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoRenderer", typeof (VideoRenderer));

		/// <summary>
		/// Declared with new so it hides the inherited member of the same name and returns this
		/// class's own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares these two members with the object's real type to tell an exact
		/// VideoRenderer apart from a managed subclass when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected VideoRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer']/constructor[@name='VideoRenderer' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoRenderer.Callbacks']]"
		[Register (".ctor", "(Ltvi/webrtc/VideoRenderer$Callbacks;)V", "")]
		public unsafe VideoRenderer (global::Tvi.Webrtc.VideoRenderer.ICallbacks callbacks) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		    // A non-zero handle means a Java peer is already attached to this object, so creating
		    // another Java instance would leave one managed object with two Java objects.
		    if (Handle != IntPtr.Zero)
		        return;

		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		    // A null callbacks becomes a Java null. Otherwise the object is cast to
		    // Java.Lang.Object, so an implementation that does not derive from it throws
		    // InvalidCastException here.
		    __args [0] = new JniArgumentValue ((callbacks == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbacks).Handle);
		    // GetType() lets a managed subclass create its own generated Java type instead of the
		    // base class.
		    var __r = _members.InstanceMethods.StartCreateInstance ("(Ltvi/webrtc/VideoRenderer$Callbacks;)V", GetType (), __args);
		    // The new local reference is handed to this object before FinishCreateInstance runs
		    // the Java constructor, so this instance already owns a handle at that point.
		    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		    _members.InstanceMethods.FinishCreateInstance ("(Ltvi/webrtc/VideoRenderer$Callbacks;)V", this, __args);
		}

		/// <summary>
		/// Holds the marshalling delegate after its first creation, so it is built once per
		/// process.
		/// </summary>
		static Delegate cb_dispose;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Dispose; the runtime uses it to let Java calls to
		/// dispose() reach a managed override.
		/// </summary>
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java receiver without taking ownership of the
			// reference, then dispatches virtually so an override runs.
			global::Tvi.Webrtc.VideoRenderer __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			// Passes no arguments; the Java dispose() method decides what is released.
			const string __id = "dispose.()V";

			// The virtual form lets a managed subclass override receive the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer']/method[@name='renderFrameDone' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoRenderer.I420Frame']]"
		[Register ("renderFrameDone", "(Ltvi/webrtc/VideoRenderer$I420Frame;)V", "")]
		public static unsafe void RenderFrameDone (global::Tvi.Webrtc.VideoRenderer.I420Frame frame)
		{
			// A static call, so no instance is involved and the id alone selects the Java method.
			const string __id = "renderFrameDone.(Ltvi/webrtc/VideoRenderer$I420Frame;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null frame is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// The runtime creates this invoker when a Java Callbacks reference must be viewed as
		/// ICallbacks and no managed implementation already wraps it.
		/// </summary>
		[Register ("tvi/webrtc/VideoRenderer$Callbacks", DoNotGenerateAcw=true)]
		internal class ICallbacksInvoker : global::Java.Lang.Object, global::Tvi.Webrtc.VideoRenderer.ICallbacks {
			
			/// <summary>
			/// Separate table keyed to the interface, used by Validate to test whether a handle
			/// implements it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoRenderer$Callbacks", typeof (ICallbacksInvoker));
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Unlike the outer class, this returns the wrapped object's concrete class and not
				// the interface class.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class. The constructor
			/// creates it, Dispose(bool) frees it, and RenderFrame looks up its method ID in it.
			/// </summary>
			IntPtr class_ref;

			public static global::Tvi.Webrtc.VideoRenderer.ICallbacks GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoRenderer.ICallbacks> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement
			/// Callbacks is rejected with an InvalidCastException naming its actual class before
			/// any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "tvi.webrtc.VideoRenderer.Callbacks"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference only if it is still set. Zeroing it afterwards
				// makes a repeated Dispose call skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICallbacksInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame. It is promoted to a global reference and the local one is then released.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate through which Java calls to renderFrame reach a managed ICallbacks
			/// implementation.
			/// </summary>
			static Delegate cb_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name, together with this invoker type, from the Register attribute on
			/// ICallbacks.RenderFrame.
			/// </summary>
			static Delegate GetRenderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_Handler ()
			{
				if (cb_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_ == null)
					cb_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RenderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_);
				return cb_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_;
			}

			static void n_RenderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Both the receiver and the frame are looked up without taking ownership, because
				// Java still owns the references it passed in.
				global::Tvi.Webrtc.VideoRenderer.ICallbacks __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoRenderer.ICallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Tvi.Webrtc.VideoRenderer.I420Frame p0 = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoRenderer.I420Frame> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.RenderFrame (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance; it is looked up once in the concrete class on
			/// the first RenderFrame call.
			/// </summary>
			IntPtr id_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_;
			public unsafe void RenderFrame (global::Tvi.Webrtc.VideoRenderer.I420Frame p0)
			{
				if (id_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_ == IntPtr.Zero)
					id_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_ = JNIEnv.GetMethodID (class_ref, "renderFrame", "(Ltvi/webrtc/VideoRenderer$I420Frame;)V");
				JValue* __args = stackalloc JValue [1];
				// A null frame becomes a Java null. Otherwise its handle is passed as it is.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_renderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_, __args);
			}

		}
		
		/// <summary>
		/// Links the Java interface name to ICallbacksInvoker, so the runtime knows which wrapper
		/// to build for Java implementations.
		/// </summary>
		[Register ("tvi/webrtc/VideoRenderer$Callbacks", "", "Tvi.Webrtc.VideoRenderer/ICallbacksInvoker")]
		public interface ICallbacks : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/interface[@name='VideoRenderer.Callbacks']/method[@name='renderFrame' and count(parameter)=1 and parameter[1][@type='tvi.webrtc.VideoRenderer.I420Frame']]"
			[Register ("renderFrame", "(Ltvi/webrtc/VideoRenderer$I420Frame;)V", "GetRenderFrame_Ltvi_webrtc_VideoRenderer_I420Frame_Handler:Tvi.Webrtc.VideoRenderer/ICallbacksInvoker, Solnovio.TwilioVideoBindings.Android")]
			void RenderFrame (global::Tvi.Webrtc.VideoRenderer.I420Frame p0);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']"
		[Register ("tvi/webrtc/VideoRenderer$I420Frame", DoNotGenerateAcw=true)]
		public class I420Frame : global::Java.Lang.Object
		{
			/// <summary>
			/// Member table for I420Frame; every field property and method below resolves its id
			/// here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("tvi/webrtc/VideoRenderer$I420Frame", typeof (I420Frame));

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
			/// Wraps an existing Java frame; the runtime uses it to turn Java references into
			/// I420Frame objects.
			/// </summary>
			protected I420Frame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='height']"
			[Register ("height")]
			public int Height {
				// Each get and set goes straight to the Java int field height, so nothing is
				// cached or checked on the managed side.
				get {
					const string __id = "height.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}

				set {
					const string __id = "height.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='rotationDegree']"
			[Register ("rotationDegree")]
			public int RotationDegree {
				// Reads the Java int field rotationDegree as it is. The same value feeds the Java
				// rotatedWidth and rotatedHeight methods, whose results are computed on the Java
				// side.
				get {
					const string __id = "rotationDegree.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}

				set {
					const string __id = "rotationDegree.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/constructor[@name='VideoRenderer.I420Frame' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='float[]'] and parameter[6][@type='long']]"
			[Register (".ctor", "(IIII[FJ)V", "")]
			public unsafe I420Frame (int width, int height, int rotationDegree, int textureId, float[] samplingMatrix, long nativeFramePointer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			    // Skips Java creation when a peer is already attached, as in the outer class
			    // constructor.
			    if (Handle != IntPtr.Zero)
			        return;

			    // Copies the managed float array into a new Java float[] local reference for the
			    // call.
			    IntPtr native_samplingMatrix = JNIEnv.NewArray (samplingMatrix);
			    try {
			        JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			        __args [0] = new JniArgumentValue (width);
			        __args [1] = new JniArgumentValue (height);
			        __args [2] = new JniArgumentValue (rotationDegree);
			        __args [3] = new JniArgumentValue (textureId);
			        __args [4] = new JniArgumentValue (native_samplingMatrix);
			        __args [5] = new JniArgumentValue (nativeFramePointer);
			        var __r = _members.InstanceMethods.StartCreateInstance ("(IIII[FJ)V", GetType (), __args);
			        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			        _members.InstanceMethods.FinishCreateInstance ("(IIII[FJ)V", this, __args);
			    } finally {
			        // The Java array is copied back and released only when a managed array was
			        // given. Being in finally, this also runs when construction throws.
			        if (samplingMatrix != null) {
			            // Copies the Java array back so that any change the Java constructor made
			            // to it shows in the caller's array.
			            JNIEnv.CopyArray (native_samplingMatrix, samplingMatrix);
			            JNIEnv.DeleteLocalRef (native_samplingMatrix);
			        }
			    }
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/constructor[@name='VideoRenderer.I420Frame' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int[]'] and parameter[5][@type='java.nio.ByteBuffer[]'] and parameter[6][@type='long']]"
			[Register (".ctor", "(III[I[Ljava/nio/ByteBuffer;J)V", "")]
			public unsafe I420Frame (int width, int height, int rotationDegree, int[] yuvStrides, global::Java.Nio.ByteBuffer[] yuvPlanes, long nativeFramePointer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			    if (Handle != IntPtr.Zero)
			        return;

			    // Both managed arrays are copied into new Java arrays before the call, and only
			    // those that were non-null are copied back and released in the finally block.
			    IntPtr native_yuvStrides = JNIEnv.NewArray (yuvStrides);
			    IntPtr native_yuvPlanes = JNIEnv.NewArray (yuvPlanes);
			    try {
			        JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			        __args [0] = new JniArgumentValue (width);
			        __args [1] = new JniArgumentValue (height);
			        __args [2] = new JniArgumentValue (rotationDegree);
			        __args [3] = new JniArgumentValue (native_yuvStrides);
			        __args [4] = new JniArgumentValue (native_yuvPlanes);
			        __args [5] = new JniArgumentValue (nativeFramePointer);
			        var __r = _members.InstanceMethods.StartCreateInstance ("(III[I[Ljava/nio/ByteBuffer;J)V", GetType (), __args);
			        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			        _members.InstanceMethods.FinishCreateInstance ("(III[I[Ljava/nio/ByteBuffer;J)V", this, __args);
			    } finally {
			        if (yuvStrides != null) {
			            JNIEnv.CopyArray (native_yuvStrides, yuvStrides);
			            JNIEnv.DeleteLocalRef (native_yuvStrides);
			        }
			        if (yuvPlanes != null) {
			            // For the ByteBuffer array, copying back writes element references, not
			            // buffer contents, into the caller's array.
			            JNIEnv.CopyArray (native_yuvPlanes, yuvPlanes);
			            JNIEnv.DeleteLocalRef (native_yuvPlanes);
			        }
			    }
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/constructor[@name='VideoRenderer.I420Frame' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='tvi.webrtc.VideoFrame.Buffer'] and parameter[3][@type='long']]"
			[Register (".ctor", "(ILtvi/webrtc/VideoFrame$Buffer;J)V", "")]
			public unsafe I420Frame (int rotationDegree, global::Tvi.Webrtc.VideoFrame.IBuffer buffer, long nativeFramePointer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			    if (Handle != IntPtr.Zero)
			        return;

			    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			    __args [0] = new JniArgumentValue (rotationDegree);
			    // A null buffer becomes a Java null. Any other IBuffer must derive from
			    // Java.Lang.Object, or the cast throws.
			    __args [1] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
			    __args [2] = new JniArgumentValue (nativeFramePointer);
			    var __r = _members.InstanceMethods.StartCreateInstance ("(ILtvi/webrtc/VideoFrame$Buffer;J)V", GetType (), __args);
			    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			    _members.InstanceMethods.FinishCreateInstance ("(ILtvi/webrtc/VideoFrame$Buffer;J)V", this, __args);
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='samplingMatrix']"
			[Register ("samplingMatrix")]
			public IList<float> SamplingMatrix {
				get {
					const string __id = "samplingMatrix.[F";
					// Each get reads the field afresh and wraps the returned local reference as a
					// list that takes ownership of it.
					return JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}

				set {
					const string __id = "samplingMatrix.[F";
					// Converts the list into a new local Java float array. The field then holds
					// that array, and the local reference is deleted in finally whether or not the
					// store succeeds.
					IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='textureId']"
			[Register ("textureId")]
			public int TextureId {
				// Direct access to the Java int field textureId, with no managed copy.
				get {
					const string __id = "textureId.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}

				set {
					const string __id = "textureId.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='width']"
			[Register ("width")]
			public int Width {
				// Direct access to the Java int field width. Rotation is not applied here;
				// RotatedWidth gives the value from the Java side.
				get {
					const string __id = "width.I";
					return _members.InstanceFields.GetInt32Value (__id, this);
				}

				set {
					const string __id = "width.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='yuvFrame']"
			[Register ("yuvFrame")]
			public bool YuvFrame {
				// Reads and writes the Java boolean field yuvFrame directly.
				get {
					const string __id = "yuvFrame.Z";
					return _members.InstanceFields.GetBooleanValue (__id, this);
				}

				set {
					const string __id = "yuvFrame.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='yuvPlanes']"
			[Register ("yuvPlanes")]
			public IList<Java.Nio.ByteBuffer> YuvPlanes {
				get {
					const string __id = "yuvPlanes.[Ljava/nio/ByteBuffer;";
					// Same pattern as SamplingMatrix: a fresh read of the field on every access,
					// wrapped with ownership of the local reference.
					return JavaArray<Java.Nio.ByteBuffer>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}

				set {
					const string __id = "yuvPlanes.[Ljava/nio/ByteBuffer;";
					// Builds a new Java ByteBuffer array from the list, stores it in the field,
					// then frees the local reference in finally.
					IntPtr native_value = JavaArray<Java.Nio.ByteBuffer>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/field[@name='yuvStrides']"
			[Register ("yuvStrides")]
			public IList<int> YuvStrides {
				get {
					const string __id = "yuvStrides.[I";
					// Each get wraps the current Java int[] of the field, so values written by
					// Java show up on the next read.
					return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}

				set {
					const string __id = "yuvStrides.[I";
					// Writes a new Java int array into the field. Earlier lists from the getter
					// wrap the old array, not the new one.
					IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate that lets Java calls to rotatedHeight reach a managed override.
			/// </summary>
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
				// Resolves the managed frame without taking ownership and returns its possibly
				// overridden result to Java.
				global::Tvi.Webrtc.VideoRenderer.I420Frame __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoRenderer.I420Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.RotatedHeight ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/method[@name='rotatedHeight' and count(parameter)=0]"
			[Register ("rotatedHeight", "()I", "GetRotatedHeightHandler")]
			public virtual unsafe int RotatedHeight ()
			{
				const string __id = "rotatedHeight.()I";

				// The Java method computes the value and returns it unchanged; the managed side
				// does no math.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			static Delegate cb_rotatedWidth;
#pragma warning disable 0169
			/// <summary>
			/// Built on first request and reused afterwards, like the other handler getters.
			/// </summary>
			static Delegate GetRotatedWidthHandler ()
			{
				if (cb_rotatedWidth == null)
					cb_rotatedWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_RotatedWidth);
				return cb_rotatedWidth;
			}

			static int n_RotatedWidth (IntPtr jnienv, IntPtr native__this)
			{
				global::Tvi.Webrtc.VideoRenderer.I420Frame __this = global::Java.Lang.Object.GetObject<global::Tvi.Webrtc.VideoRenderer.I420Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual managed method, so a subclass override answers Java's
				// call.
				return __this.RotatedWidth ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='tvi.webrtc']/class[@name='VideoRenderer.I420Frame']/method[@name='rotatedWidth' and count(parameter)=0]"
			[Register ("rotatedWidth", "()I", "GetRotatedWidthHandler")]
			public virtual unsafe int RotatedWidth ()
			{
				const string __id = "rotatedWidth.()I";

				// Calls the Java rotatedWidth method virtually and returns its int result
				// unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

		}
	}
}
