// Stand-in of android.hardware.Camera and android.hardware.camera2: the camera APIs' objects that
// bindings pass along by handle.
using System;
using Android.Runtime;

namespace Android.Hardware
{
    /// <summary>
    /// Only the handle constructor is here; Android's Camera also has methods such as Open.
    /// </summary>
    [Register("android/hardware/Camera", DoNotGenerateAcw = true)]
    public class Camera : Java.Lang.Object
    {
        protected Camera(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("android/hardware/Camera$Parameters", DoNotGenerateAcw = true)]
        public class Parameters : Java.Lang.Object
        {
            protected Parameters(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        [Register("android/hardware/Camera$CameraInfo", DoNotGenerateAcw = true)]
        public class CameraInfo : Java.Lang.Object
        {
            protected CameraInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}

namespace Android.Hardware.Camera2
{
    [Register("android/hardware/camera2/CaptureRequest", DoNotGenerateAcw = true)]
    public sealed class CaptureRequest : Java.Lang.Object
    {
        internal CaptureRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("android/hardware/camera2/CaptureRequest$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }

    /// <summary>
    /// Only the handle constructor is here; Android's CameraManager also has methods such as
    /// OpenCamera.
    /// </summary>
    [Register("android/hardware/camera2/CameraManager", DoNotGenerateAcw = true)]
    public sealed class CameraManager : Java.Lang.Object
    {
        internal CameraManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
