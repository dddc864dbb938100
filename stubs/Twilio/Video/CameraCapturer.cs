// Stand-in of com.twilio.video.CameraCapturer (Java side of Twilio's video SDK) and of the phone's
// camera behind it: a plain device that, once capture starts, makes a 640x480 frame twice a second
// and hands it to the capturer's listener, until capture stops.
using System;
using System.Collections.Generic;
using System.Threading;
using Jvm;

namespace Stubs.Twilio.Video
{
    [JavaClass("com/twilio/video/CameraCapturer")]
    public sealed class CameraCapturer : JavaObject, VideoCapturer
    {
        const int Framerate = 2;

        readonly CameraSource source;
        Timer camera;

        [Jni("(Landroid/content/Context;Lcom/twilio/video/CameraCapturer$CameraSource;)V")]
        public CameraCapturer(JavaObject context, CameraSource source)
        {
            this.source = source;
        }

        [Jni("()Z")]
        public bool isScreencast() => false;

        [Jni("()Ljava/util/List;")]
        public List<object> getSupportedFormats() =>
            new List<object> { new VideoFormat(new VideoDimensions(640, 480), Framerate, VideoPixelFormat.NV21) };

        [Jni("(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V")]
        public void startCapture(VideoFormat format, object listener)
        {
            stopCapture();
            var name = source == CameraSource.BACK_CAMERA ? "the back camera" : "the front camera";
            JavaVM.Call(listener, "onCapturerStarted.(Z)V", true);
            camera = new Timer(_ =>
            {
                // Each frame carries an empty image buffer here, whereas the SDK's capturer
                // delivers camera pixels.
                var frame = new VideoFrame(Array.Empty<byte>(), format.dimensions, VideoFrame.RotationAngle.ROTATION_0, DateTime.UtcNow.Ticks * 100) { Source = name };
                try
                {
                    JavaVM.Call(listener, "onFrameCaptured.(Lcom/twilio/video/VideoFrame;)V", frame);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Camera: " + e);
                }
            }, null, TimeSpan.Zero, TimeSpan.FromSeconds(1.0 / format.framerate));
        }

        [Jni("()V")]
        public void stopCapture()
        {
            camera?.Dispose();
            camera = null;
        }

        [JavaClass("com/twilio/video/CameraCapturer$CameraSource")]
        public sealed class CameraSource : JavaEnum
        {
            [Jni("Lcom/twilio/video/CameraCapturer$CameraSource;")]
            public static readonly CameraSource FRONT_CAMERA = new CameraSource("FRONT_CAMERA", 0);
            [Jni("Lcom/twilio/video/CameraCapturer$CameraSource;")]
            public static readonly CameraSource BACK_CAMERA = new CameraSource("BACK_CAMERA", 1);

            CameraSource(string name, int ordinal) : base(name, ordinal) { }
        }
    }
}
