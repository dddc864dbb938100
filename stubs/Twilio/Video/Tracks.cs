// Stand-in of com.twilio.video's tracks (Java side of Twilio's video SDK): local audio and video
// tracks (a video track captures from its capturer from the moment it is made until released),
// remote ones, and a video track handing each frame to its renderers as an I420Frame. Tracks make
// no sound and draw no pixels: a frame tells its size, number and source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Jvm;

namespace Stubs.Twilio.Video
{
    /// <summary>A local track as its participant publishes it.</summary>
    public interface ILocalTrack
    {
        string Name { get; }

        bool Enabled { get; }

        /// <summary>The participant that published it; null while unpublished.</summary>
        LocalParticipant Participant { get; set; }
    }

    /// <summary>What a track tells: its name and whether it is enabled.</summary>
    public abstract class Track : JavaObject
    {
        volatile bool enabled;

        internal Track(string name, bool enabled)
        {
            Name = name;
            this.enabled = enabled;
        }

        public string Name { get; }

        public bool Enabled
        {
            get => enabled;
            internal set => enabled = value;
        }

        [Jni("()Z")]
        public bool isEnabled() => enabled;

        [Jni("()Ljava/lang/String;")]
        public string getName() => Name;
    }

    [JavaClass("com/twilio/video/VideoTrack")]
    public abstract class VideoTrack : Track
    {
        readonly List<object> renderers = new List<object>();

        internal VideoTrack(string name, bool enabled) : base(name, enabled) { }

        [Jni("(Lcom/twilio/video/VideoRenderer;)V")]
        public void addRenderer(object renderer)
        {
            lock (renderers)
            {
                if (!renderers.Contains(renderer))
                    renderers.Add(renderer);
            }
        }

        [Jni("(Lcom/twilio/video/VideoRenderer;)V")]
        public void removeRenderer(object renderer)
        {
            lock (renderers) renderers.Remove(renderer);
        }

        [Jni("()Ljava/util/List;")]
        public List<object> getRenderers()
        {
            lock (renderers) return renderers.ToList();
        }

        /// <summary>A frame of the track, to each renderer while the track is enabled.</summary>
        internal void Render(int width, int height, long number, string source)
        {
            if (!Enabled)
                return;
            var frame = new I420Frame(width, height, number, source);
            foreach (var renderer in getRenderers())
            {
                try
                {
                    JavaVM.Call(renderer, "renderFrame.(Lcom/twilio/video/I420Frame;)V", frame);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Twilio video: a renderer failed: " + e);
                }
            }
        }
    }

    [JavaClass("com/twilio/video/AudioTrack")]
    public abstract class AudioTrack : Track
    {
        internal AudioTrack(string name, bool enabled) : base(name, enabled) { }
    }

    [JavaClass("com/twilio/video/LocalVideoTrack")]
    public sealed class LocalVideoTrack : VideoTrack, ILocalTrack
    {
        readonly object capturer;
        long frames;
        bool released;

        LocalVideoTrack(string name, bool enabled, object capturer) : base(name, enabled)
        {
            this.capturer = capturer;
        }

        public LocalParticipant Participant { get; set; }

        [Jni("(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;)Lcom/twilio/video/LocalVideoTrack;")]
        public static LocalVideoTrack create(JavaObject context, bool enabled, object videoCapturer) =>
            create(context, enabled, videoCapturer, null);

        /// <summary>A track capturing from the capturer in its first supported format.</summary>
        [Jni("(Landroid/content/Context;ZLcom/twilio/video/VideoCapturer;Ljava/lang/String;)Lcom/twilio/video/LocalVideoTrack;")]
        public static LocalVideoTrack create(JavaObject context, bool enabled, object videoCapturer, string name)
        {
            var track = new LocalVideoTrack(name ?? "video", enabled, videoCapturer);
            // The stub always takes the first of the capturer's supported formats, unlike the SDK,
            // which picks the supported format that best matches the track's video constraints.
            var format = ((IList)JavaVM.Call(videoCapturer, "getSupportedFormats.()Ljava/util/List;"))[0];
            JavaVM.Call(videoCapturer, "startCapture.(Lcom/twilio/video/VideoFormat;Lcom/twilio/video/VideoCapturer$Listener;)V", format, new CapturerListener(track));
            return track;
        }

        [Jni("()Lcom/twilio/video/VideoCapturer;")]
        public object getVideoCapturer() => capturer;

        /// <summary>Turns the track on or off; a published track's room is told.</summary>
        [Jni("(Z)V")]
        public void enable(bool enabled)
        {
            Enabled = enabled;
            Participant?.Background(HttpMethod.Patch, Name, new { enabled });
        }

        [Jni("()V")]
        public void release()
        {
            if (released)
                return;
            released = true;
            Enabled = false;
            JavaVM.Call(capturer, "stopCapture.()V");
        }

        /// <summary>What the track hears from its capturer.</summary>
        [JavaClass("com/twilio/video/LocalVideoTrack$CapturerListener")]
        public sealed class CapturerListener : JavaObject, VideoCapturerListener
        {
            readonly LocalVideoTrack track;

            internal CapturerListener(LocalVideoTrack track) { this.track = track; }

            [Jni("(Z)V")]
            public void onCapturerStarted(bool success)
            {
                if (!success)
                    Console.Error.WriteLine("Twilio video: the capturer of track " + track.Name + " did not start");
            }

            [Jni("(Lcom/twilio/video/VideoFrame;)V")]
            public void onFrameCaptured(VideoFrame frame) =>
                track.Render(frame.dimensions.width, frame.dimensions.height, Interlocked.Increment(ref track.frames), frame.Source ?? "a video capturer");
        }
    }

    [JavaClass("com/twilio/video/LocalAudioTrack")]
    public sealed class LocalAudioTrack : AudioTrack, ILocalTrack
    {
        LocalAudioTrack(string name, bool enabled) : base(name, enabled) { }

        public LocalParticipant Participant { get; set; }

        [Jni("(Landroid/content/Context;Z)Lcom/twilio/video/LocalAudioTrack;")]
        public static LocalAudioTrack create(JavaObject context, bool enabled) => create(context, enabled, null);

        [Jni("(Landroid/content/Context;ZLjava/lang/String;)Lcom/twilio/video/LocalAudioTrack;")]
        public static LocalAudioTrack create(JavaObject context, bool enabled, string name) => new LocalAudioTrack(name ?? "audio", enabled);

        /// <summary>Turns the track on or off (mutes it); a published track's room is told.</summary>
        [Jni("(Z)V")]
        public void enable(bool enabled)
        {
            Enabled = enabled;
            Participant?.Background(HttpMethod.Patch, Name, new { enabled });
        }

        [Jni("()V")]
        public void release() => Enabled = false;
    }

    [JavaClass("com/twilio/video/RemoteVideoTrack")]
    public sealed class RemoteVideoTrack : VideoTrack
    {
        readonly string sid;

        internal RemoteVideoTrack(string sid, string name, bool enabled) : base(name, enabled)
        {
            this.sid = sid;
        }

        [Jni("()Ljava/lang/String;")]
        public string getSid() => sid;
    }

    [JavaClass("com/twilio/video/RemoteAudioTrack")]
    public sealed class RemoteAudioTrack : AudioTrack
    {
        readonly string sid;
        bool playback = true;

        internal RemoteAudioTrack(string sid, string name, bool enabled) : base(name, enabled)
        {
            this.sid = sid;
        }

        [Jni("()Ljava/lang/String;")]
        public string getSid() => sid;

        [Jni("()Z")]
        public bool isPlaybackEnabled() => playback;

        [Jni("(Z)V")]
        public void enablePlayback(bool enable) => playback = enable;
    }
}
