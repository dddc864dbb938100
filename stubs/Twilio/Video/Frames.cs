// Stand-in of com.twilio.video's frames and formats (Java side of Twilio's video SDK):
// VideoDimensions, VideoFormat, VideoPixelFormat, VideoFrame (what a capturer hands its track),
// I420Frame (what a renderer gets), and VideoTextureView, the SDK's view that renders a track. No
// pixels are drawn: a frame tells its size, its number on its track and its source (a participant's
// identity, or the local camera), and the view keeps the count and the last frame, which its
// toString() tells.
using System;
using Jvm;

namespace Stubs.Twilio.Video
{
    [JavaClass("com/twilio/video/VideoDimensions")]
    public sealed class VideoDimensions : JavaObject
    {
        [Jni("I")]
        public int width;
        [Jni("I")]
        public int height;

        [Jni("(II)V")]
        public VideoDimensions(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    [JavaClass("com/twilio/video/VideoPixelFormat")]
    public sealed class VideoPixelFormat : JavaEnum
    {
        [Jni("Lcom/twilio/video/VideoPixelFormat;")]
        public static readonly VideoPixelFormat NV21 = new VideoPixelFormat("NV21", 0);
        [Jni("Lcom/twilio/video/VideoPixelFormat;")]
        public static readonly VideoPixelFormat RGBA_8888 = new VideoPixelFormat("RGBA_8888", 1);

        VideoPixelFormat(string name, int ordinal) : base(name, ordinal) { }
    }

    [JavaClass("com/twilio/video/VideoFormat")]
    public sealed class VideoFormat : JavaObject
    {
        [Jni("Lcom/twilio/video/VideoDimensions;")]
        public VideoDimensions dimensions;
        [Jni("I")]
        public int framerate;
        [Jni("Lcom/twilio/video/VideoPixelFormat;")]
        public VideoPixelFormat pixelFormat;

        [Jni("(Lcom/twilio/video/VideoDimensions;ILcom/twilio/video/VideoPixelFormat;)V")]
        public VideoFormat(VideoDimensions dimensions, int framerate, VideoPixelFormat pixelFormat)
        {
            this.dimensions = dimensions;
            this.framerate = framerate;
            this.pixelFormat = pixelFormat;
        }
    }

    [JavaClass("com/twilio/video/VideoFrame")]
    public sealed class VideoFrame : JavaObject
    {
        [Jni("[B")]
        public byte[] imageBuffer;
        [Jni("Lcom/twilio/video/VideoDimensions;")]
        public VideoDimensions dimensions;
        [Jni("Lcom/twilio/video/VideoFrame$RotationAngle;")]
        public RotationAngle orientation;
        [Jni("J")]
        public long timestamp;

        [Jni("([BLcom/twilio/video/VideoDimensions;Lcom/twilio/video/VideoFrame$RotationAngle;J)V")]
        public VideoFrame(byte[] imageBuffer, VideoDimensions dimensions, RotationAngle orientation, long timestamp)
        {
            this.imageBuffer = imageBuffer;
            this.dimensions = dimensions;
            this.orientation = orientation;
            this.timestamp = timestamp;
        }

        /// <summary>Who made the frame (the camera stand-in names itself); null for the app's own capturer.</summary>
        internal string Source { get; set; }

        [JavaClass("com/twilio/video/VideoFrame$RotationAngle")]
        public sealed class RotationAngle : JavaEnum
        {
            [Jni("Lcom/twilio/video/VideoFrame$RotationAngle;")]
            public static readonly RotationAngle ROTATION_0 = new RotationAngle("ROTATION_0", 0);
            [Jni("Lcom/twilio/video/VideoFrame$RotationAngle;")]
            public static readonly RotationAngle ROTATION_90 = new RotationAngle("ROTATION_90", 1);
            [Jni("Lcom/twilio/video/VideoFrame$RotationAngle;")]
            public static readonly RotationAngle ROTATION_180 = new RotationAngle("ROTATION_180", 2);
            [Jni("Lcom/twilio/video/VideoFrame$RotationAngle;")]
            public static readonly RotationAngle ROTATION_270 = new RotationAngle("ROTATION_270", 3);

            RotationAngle(string name, int ordinal) : base(name, ordinal) { }

            [Jni("()I")]
            public int getValue() => ordinal() * 90;
        }
    }

    /// <summary>A frame as a renderer gets it: its size, and (toString) its number and source.</summary>
    [JavaClass("com/twilio/video/I420Frame")]
    public sealed class I420Frame : JavaObject
    {
        [Jni("I")]
        public int width;
        [Jni("I")]
        public int height;
        [Jni("I")]
        public int rotationDegree;
        [Jni("I")]
        public int textureId;
        [Jni("[I")]
        public int[] yuvStrides;

        internal I420Frame(int width, int height, long number, string source)
        {
            this.width = width;
            this.height = height;
            yuvStrides = new[] { width, width / 2, width / 2 };
            Number = number;
            Source = source;
        }

        internal long Number { get; }

        internal string Source { get; }

        [Jni("()I")]
        public int rotatedWidth() => rotationDegree % 180 == 0 ? width : height;

        [Jni("()I")]
        public int rotatedHeight() => rotationDegree % 180 == 0 ? height : width;

        [Jni("()V")]
        public void release() { }

        public override string toString() => $"{width}x{height} frame {Number} from {Source}";
    }

    /// <summary>
    /// The SDK's view that renders a video track: it counts the frames it gets and keeps the last;
    /// its listener hears the first frame and each change of size.
    /// </summary>
    [JavaClass("com/twilio/video/VideoTextureView")]
    public sealed class VideoTextureView : JavaObject, VideoRenderer
    {
        readonly object gate = new object();
        object listener;
        bool mirror;
        long frames;
        I420Frame last;

        [Jni("(Landroid/content/Context;)V")]
        public VideoTextureView(JavaObject context) { }

        [Jni("(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
        public VideoTextureView(JavaObject context, object attrs) { }

        [Jni("()Z")]
        public bool getMirror() => mirror;

        [Jni("(Z)V")]
        public void setMirror(bool mirror) => this.mirror = mirror;

        [Jni("(Lcom/twilio/video/VideoRenderer$Listener;)V")]
        public void setListener(object listener) => this.listener = listener;

        [Jni("(Lcom/twilio/video/I420Frame;)V")]
        public void renderFrame(I420Frame frame)
        {
            I420Frame before;
            lock (gate)
            {
                before = last;
                last = frame;
                frames++;
            }
            if (before == null)
                Room.Tell(listener, "onFirstFrame.()V");
            if (before == null || before.width != frame.width || before.height != frame.height || before.rotationDegree != frame.rotationDegree)
                Room.Tell(listener, "onFrameDimensionsChanged.(III)V", frame.width, frame.height, frame.rotationDegree);
        }

        public override string toString()
        {
            lock (gate)
                return last == null ? "VideoTextureView: no frames" : $"VideoTextureView: {frames} frames, the last {last.toString()}";
        }
    }
}
