// Stand-in of com.twilio.video.Video, ConnectOptions, TwilioException, NetworkQualityLevel and the
// listener interfaces the app implements (Java side of Twilio's video SDK): connecting to a room
// with an access token, the room's name and the local tracks to publish.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jvm;

namespace Stubs.Twilio.Video
{
    [JavaClass("com/twilio/video/Video")]
    public sealed class Video : JavaObject
    {
        Video() { }

        /// <summary>The room, connecting: its listener hears whether it connected or failed.</summary>
        [Jni("(Landroid/content/Context;Lcom/twilio/video/ConnectOptions;Lcom/twilio/video/Room$Listener;)Lcom/twilio/video/Room;")]
        public static Room connect(JavaObject context, ConnectOptions options, object listener)
        {
            var room = new Room(options.RoomName ?? Guid.NewGuid().ToString("N"), new TwilioService(options.Token), listener);
            room.Connect(options.AudioTracks, options.VideoTracks);
            return room;
        }
    }

    [JavaClass("com/twilio/video/ConnectOptions")]
    public sealed class ConnectOptions : JavaObject
    {
        internal string Token;
        internal string RoomName;
        internal List<LocalAudioTrack> AudioTracks = new List<LocalAudioTrack>();
        internal List<LocalVideoTrack> VideoTracks = new List<LocalVideoTrack>();

        [JavaClass("com/twilio/video/ConnectOptions$Builder")]
        public sealed class Builder : JavaObject
        {
            readonly ConnectOptions options = new ConnectOptions();

            [Jni("(Ljava/lang/String;)V")]
            public Builder(string accessToken) { options.Token = accessToken; }

            [Jni("(Ljava/lang/String;)Lcom/twilio/video/ConnectOptions$Builder;")]
            public Builder roomName(string roomName)
            {
                options.RoomName = roomName;
                return this;
            }

            [Jni("(Ljava/util/List;)Lcom/twilio/video/ConnectOptions$Builder;")]
            public Builder audioTracks(IList audioTracks)
            {
                options.AudioTracks = audioTracks.Cast<LocalAudioTrack>().ToList();
                return this;
            }

            [Jni("(Ljava/util/List;)Lcom/twilio/video/ConnectOptions$Builder;")]
            public Builder videoTracks(IList videoTracks)
            {
                options.VideoTracks = videoTracks.Cast<LocalVideoTrack>().ToList();
                return this;
            }

            [Jni("()Lcom/twilio/video/ConnectOptions;")]
            public ConnectOptions build() => options;
        }
    }

    /// <summary>An error of the video service or SDK: Twilio's code, message and explanation.</summary>
    [JavaClass("com/twilio/video/TwilioException")]
    public sealed class TwilioException : JavaThrowable
    {
        readonly int code;
        readonly string explanation;

        internal TwilioException(int code, string message, string explanation = null) : base("com/twilio/video/TwilioException", message)
        {
            this.code = code;
            this.explanation = explanation;
        }

        /// <summary>The service's error, or a signaling error when it can't be reached.</summary>
        internal static TwilioException Of(ServiceError error) =>
            error.Code == 0 ? new TwilioException(53000, "Signaling connection error", error.Message) : new TwilioException(error.Code, error.Message);

        [Jni("()I")]
        public int getCode() => code;

        [Jni("()Ljava/lang/String;")]
        public string getExplanation() => explanation;
    }

    [JavaClass("com/twilio/video/NetworkQualityLevel")]
    public sealed class NetworkQualityLevel : JavaEnum
    {
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_UNKNOWN = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_UNKNOWN", 0);
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_ZERO = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_ZERO", 1);
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_ONE = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_ONE", 2);
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_TWO = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_TWO", 3);
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_THREE = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_THREE", 4);
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_FOUR = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_FOUR", 5);
        [Jni("Lcom/twilio/video/NetworkQualityLevel;")]
        public static readonly NetworkQualityLevel NETWORK_QUALITY_LEVEL_FIVE = new NetworkQualityLevel("NETWORK_QUALITY_LEVEL_FIVE", 6);

        NetworkQualityLevel(string name, int ordinal) : base(name, ordinal) { }
    }

    // The listener interfaces the app implements; their methods are the app's.

    [JavaClass("com/twilio/video/Room$Listener")]
    public interface RoomListener
    {
    }

    [JavaClass("com/twilio/video/LocalParticipant$Listener")]
    public interface LocalParticipantListener
    {
    }

    [JavaClass("com/twilio/video/RemoteParticipant$Listener")]
    public interface RemoteParticipantListener
    {
    }

    /// <summary>
    /// Empty in this stub, unlike the SDK's VideoRenderer, which declares renderFrame(I420Frame);
    /// VideoTrack.Render reaches a renderer's renderFrame by name and signature through
    /// JavaVM.Call.
    /// </summary>
    [JavaClass("com/twilio/video/VideoRenderer")]
    public interface VideoRenderer
    {
    }

    [JavaClass("com/twilio/video/VideoRenderer$Listener")]
    public interface VideoRendererListener
    {
    }

    /// <summary>
    /// Empty in this stub, unlike the SDK's VideoCapturer, which declares getSupportedFormats,
    /// startCapture, stopCapture and isScreencast; LocalVideoTrack calls the first three by name
    /// and signature through JavaVM.Call.
    /// </summary>
    [JavaClass("com/twilio/video/VideoCapturer")]
    public interface VideoCapturer
    {
    }

    [JavaClass("com/twilio/video/VideoCapturer$Listener")]
    public interface VideoCapturerListener
    {
    }
}
