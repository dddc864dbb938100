/*
 * Wraps a Java VideoDimensions object, a width and height pair, and exposes the named size presets
 * of the Java class. Each preset appears twice: as const width and height values compiled into
 * calling code, and as a static property that reads the Java static field of the same name over
 * JNI on every access. Width and Height read and write the Java instance fields directly rather
 * than calling Java methods, so a set is seen by all code holding that Java object. New instances
 * come from the two-int constructor, which creates the Java object and then binds this peer to it.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace TwilioVideo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']"
	[global::Android.Runtime.RegisterAttribute ("com/twilio/video/VideoDimensions", DoNotGenerateAcw=true)]
	public class VideoDimensions : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='CIF_VIDEO_DIMENSIONS']"
		[Register ("CIF_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions CifVideoDimensions {
			// Each access reads the Java static field anew and wraps the result; nothing is cached
			// on the managed side.
			get {
				const string __id = "CIF_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				// The id is the field name and its JNI type joined by a dot; GetObjectValue
				// returns a local reference to the field's current value.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets GetObject take over that reference; a null field yields
				// null.
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='CIF_VIDEO_HEIGHT']"
		[Register ("CIF_VIDEO_HEIGHT")]
		public const int CifVideoHeight = (int) 288;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='CIF_VIDEO_WIDTH']"
		[Register ("CIF_VIDEO_WIDTH")]
		public const int CifVideoWidth = (int) 352;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_1080P_VIDEO_DIMENSIONS']"
		[Register ("HD_1080P_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions Hd1080pVideoDimensions {
			// Same read-and-wrap pattern as CifVideoDimensions, for the HD_1080P_VIDEO_DIMENSIONS
			// field.
			get {
				const string __id = "HD_1080P_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_1080P_VIDEO_HEIGHT']"
		[Register ("HD_1080P_VIDEO_HEIGHT")]
		public const int Hd1080pVideoHeight = (int) 1080;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_1080P_VIDEO_WIDTH']"
		[Register ("HD_1080P_VIDEO_WIDTH")]
		public const int Hd1080pVideoWidth = (int) 1920;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_540P_VIDEO_DIMENSIONS']"
		[Register ("HD_540P_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions Hd540pVideoDimensions {
			get {
				const string __id = "HD_540P_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_540P_VIDEO_HEIGHT']"
		[Register ("HD_540P_VIDEO_HEIGHT")]
		public const int Hd540pVideoHeight = (int) 540;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_540P_VIDEO_WIDTH']"
		[Register ("HD_540P_VIDEO_WIDTH")]
		public const int Hd540pVideoWidth = (int) 960;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_720P_VIDEO_DIMENSIONS']"
		[Register ("HD_720P_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions Hd720pVideoDimensions {
			// The const pairs are fixed in each assembly that uses them at its build, whereas
			// these properties reflect the Java field at run time.
			get {
				const string __id = "HD_720P_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_720P_VIDEO_HEIGHT']"
		[Register ("HD_720P_VIDEO_HEIGHT")]
		public const int Hd720pVideoHeight = (int) 720;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_720P_VIDEO_WIDTH']"
		[Register ("HD_720P_VIDEO_WIDTH")]
		public const int Hd720pVideoWidth = (int) 1280;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_960P_VIDEO_DIMENSIONS']"
		[Register ("HD_960P_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions Hd960pVideoDimensions {
			// The matching constants are 1280 wide and 960 high, the same width as the 720p
			// constants with a taller height.
			get {
				const string __id = "HD_960P_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_960P_VIDEO_HEIGHT']"
		[Register ("HD_960P_VIDEO_HEIGHT")]
		public const int Hd960pVideoHeight = (int) 960;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_960P_VIDEO_WIDTH']"
		[Register ("HD_960P_VIDEO_WIDTH")]
		public const int Hd960pVideoWidth = (int) 1280;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_S1080P_VIDEO_DIMENSIONS']"
		[Register ("HD_S1080P_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions HdS1080pVideoDimensions {
			// The S1080p constants share the height 1080 with the 1080p ones but have width 1440
			// against 1920.
			get {
				const string __id = "HD_S1080P_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_S1080P_VIDEO_HEIGHT']"
		[Register ("HD_S1080P_VIDEO_HEIGHT")]
		public const int HdS1080pVideoHeight = (int) 1080;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='HD_S1080P_VIDEO_WIDTH']"
		[Register ("HD_S1080P_VIDEO_WIDTH")]
		public const int HdS1080pVideoWidth = (int) 1440;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='VGA_VIDEO_DIMENSIONS']"
		[Register ("VGA_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions VgaVideoDimensions {
			get {
				const string __id = "VGA_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='VGA_VIDEO_HEIGHT']"
		[Register ("VGA_VIDEO_HEIGHT")]
		public const int VgaVideoHeight = (int) 480;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='VGA_VIDEO_WIDTH']"
		[Register ("VGA_VIDEO_WIDTH")]
		public const int VgaVideoWidth = (int) 640;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='WVGA_VIDEO_DIMENSIONS']"
		[Register ("WVGA_VIDEO_DIMENSIONS")]
		public static global::TwilioVideo.VideoDimensions WvgaVideoDimensions {
			// The WVGA constants share the height 480 with the VGA ones; their widths are 800 and
			// 640.
			get {
				const string __id = "WVGA_VIDEO_DIMENSIONS.Lcom/twilio/video/VideoDimensions;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::TwilioVideo.VideoDimensions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='WVGA_VIDEO_HEIGHT']"
		[Register ("WVGA_VIDEO_HEIGHT")]
		public const int WvgaVideoHeight = (int) 480;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='WVGA_VIDEO_WIDTH']"
		[Register ("WVGA_VIDEO_WIDTH")]
		public const int WvgaVideoWidth = (int) 800;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='height']"
		[Register ("height")]
		public int Height {
			// Reads the Java int field height through JNI field access; no Java method runs.
			get {
				const string __id = "height.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			// Writes straight into the Java field of this object, with the value stored as given,
			// zero or negative included.
			set {
				const string __id = "height.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/field[@name='width']"
		[Register ("width")]
		public int Width {
			get {
				const string __id = "width.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			// Changes the Java object itself, so every peer of that object sees the new width.
			set {
				const string __id = "width.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
	
		/// <summary>
		/// Declared after the static properties that use it; static field initializers run before
		/// any static member is used, so those properties never see it unset.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/video/VideoDimensions", typeof (VideoDimensions));

		/// <summary>
		/// Raw handle of the Java class; new hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		/// <summary>
		/// Makes the base Java.Lang.Object use this class's member table for its JNI lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		/// <summary>
		/// With ThresholdType, decides whether calls on an instance dispatch virtually or go
		/// directly to this class's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Used by the runtime to wrap an existing Java VideoDimensions, such as the objects
		/// returned by the static properties.
		/// </summary>
		protected VideoDimensions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.video']/class[@name='VideoDimensions']/constructor[@name='VideoDimensions' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe VideoDimensions (int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this peer is being
			// attached to it, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
		
			// Arguments go in Java parameter order, width then height, matching (II)V; for 640 by
			// 480, slot 0 holds 640 and slot 1 holds 480.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			// Allocates the Java object for GetType(), so a managed subclass gets its own Java
			// counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
			// The handle is set before the Java constructor runs, so callbacks made during
			// construction find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java (int, int) constructor with the same argument array.
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}
	
	}
}
