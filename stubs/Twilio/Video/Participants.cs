// Stand-in of com.twilio.video.LocalParticipant, RemoteParticipant and their track publications
// (Java side of Twilio's video SDK): the local participant publishing and unpublishing its tracks;
// a remote participant's tracks published, subscribed to (at once, as the SDK does by default),
// enabled, disabled and unpublished, told to its listener; its video frames handed to the track.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.OS;
using Jvm;

namespace Stubs.Twilio.Video
{
    [JavaClass("com/twilio/video/LocalParticipant")]
    public sealed class LocalParticipant : JavaObject
    {
        readonly Room room;
        readonly string identity;
        readonly string sid;
        readonly List<LocalAudioTrackPublication> audioTracks = new List<LocalAudioTrackPublication>();
        readonly List<LocalVideoTrackPublication> videoTracks = new List<LocalVideoTrackPublication>();
        object listener;

        internal LocalParticipant(Room room, JsonNode json)
        {
            this.room = room;
            identity = (string)json["identity"];
            sid = (string)json["sid"];
        }

        internal Room Room => room;

        internal string Identity => identity;

        [Jni("()Ljava/lang/String;")]
        public string getIdentity() => identity;

        [Jni("()Ljava/lang/String;")]
        public string getSid() => sid;

        [Jni("()Ljava/util/List;")]
        public List<object> getLocalAudioTracks()
        {
            lock (audioTracks) return audioTracks.Cast<object>().ToList();
        }

        [Jni("()Ljava/util/List;")]
        public List<object> getLocalVideoTracks()
        {
            lock (videoTracks) return videoTracks.Cast<object>().ToList();
        }

        [Jni("()Lcom/twilio/video/NetworkQualityLevel;")]
        public NetworkQualityLevel getNetworkQualityLevel() => NetworkQualityLevel.NETWORK_QUALITY_LEVEL_UNKNOWN;

        [Jni("(Lcom/twilio/video/LocalParticipant$Listener;)V")]
        public void setListener(object listener) => this.listener = listener;

        [Jni("(Lcom/twilio/video/LocalAudioTrack;)Z")]
        public bool publishTrack(LocalAudioTrack track) =>
            Publish(track, "audio", json => Add(audioTracks, new LocalAudioTrackPublication(track, json)),
                "onAudioTrackPublished.(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrackPublication;)V",
                "onAudioTrackPublicationFailed.(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrack;Lcom/twilio/video/TwilioException;)V");

        [Jni("(Lcom/twilio/video/LocalVideoTrack;)Z")]
        public bool publishTrack(LocalVideoTrack track) =>
            Publish(track, "video", json => Add(videoTracks, new LocalVideoTrackPublication(track, json)),
                "onVideoTrackPublished.(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrackPublication;)V",
                "onVideoTrackPublicationFailed.(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrack;Lcom/twilio/video/TwilioException;)V");

        [Jni("(Lcom/twilio/video/LocalAudioTrack;)Z")]
        public bool unpublishTrack(LocalAudioTrack track) => Unpublish(audioTracks, audioTracks.FirstOrDefault(p => p.Track == track));

        [Jni("(Lcom/twilio/video/LocalVideoTrack;)Z")]
        public bool unpublishTrack(LocalVideoTrack track) => Unpublish(videoTracks, videoTracks.FirstOrDefault(p => p.Track == track));

        /// <summary>
        /// The tracks published on joining: the participant has them at once, its listener hears of
        /// them after the room's onConnected (on the main thread, where this runs).
        /// </summary>
        internal void Published(List<LocalAudioTrack> audio, List<LocalVideoTrack> video, JsonNode tracks)
        {
            JsonNode Json(ILocalTrack track) => tracks.AsArray().First(t => (string)t["name"] == track.Name);
            foreach (var track in audio)
            {
                var publication = Add(audioTracks, new LocalAudioTrackPublication(track, Json(track)));
                Looper.MainLooper.Post(() => Room.Tell(listener, "onAudioTrackPublished.(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalAudioTrackPublication;)V", this, publication));
            }
            foreach (var track in video)
            {
                var publication = Add(videoTracks, new LocalVideoTrackPublication(track, Json(track)));
                Looper.MainLooper.Post(() => Room.Tell(listener, "onVideoTrackPublished.(Lcom/twilio/video/LocalParticipant;Lcom/twilio/video/LocalVideoTrackPublication;)V", this, publication));
            }
        }

        T Add<T>(List<T> list, T publication) where T : LocalTrackPublication
        {
            lock (list) list.Add(publication);
            publication.Track.Participant = this;
            return publication;
        }

        bool Publish(ILocalTrack track, string kind, Func<JsonNode, object> added, string published, string failed)
        {
            if (!room.IsConnected || track.Participant != null)
                return false;
            Task.Run(() =>
            {
                try
                {
                    var json = room.Service.Send(HttpMethod.Post, TracksPath(""), new { kind, name = track.Name, enabled = track.Enabled });
                    Looper.MainLooper.Post(() => Room.Tell(listener, published, this, added(json)));
                }
                catch (ServiceError e)
                {
                    Looper.MainLooper.Post(() => Room.Tell(listener, failed, this, track, TwilioException.Of(e)));
                }
            });
            return true;
        }

        bool Unpublish<T>(List<T> list, T publication) where T : LocalTrackPublication
        {
            if (publication == null)
                return false;
            lock (list) list.Remove(publication);
            publication.Track.Participant = null;
            Background(HttpMethod.Delete, publication.Name, null);
            return true;
        }

        /// <summary>Tells the service about a published track (enabled, unpublished), not waiting for it.</summary>
        internal void Background(HttpMethod method, string name, object body) =>
            Task.Run(() =>
            {
                try
                {
                    if (room.IsConnected)
                        room.Service.Send(method, TracksPath(name), body);
                }
                catch (ServiceError e)
                {
                    Console.Error.WriteLine("Twilio video: track " + name + ": " + e.Message);
                }
            });

        string TracksPath(string name) =>
            room.Path("participants/" + Uri.EscapeDataString(identity) + "/tracks" + (name == "" ? "" : "/" + Uri.EscapeDataString(name)));
    }

    /// <summary>What a published local track tells: its sid and name, and the track.</summary>
    public abstract class LocalTrackPublication : JavaObject
    {
        internal LocalTrackPublication(ILocalTrack track, JsonNode json)
        {
            Track = track;
            Sid = (string)json["sid"];
            Name = (string)json["name"];
        }

        internal ILocalTrack Track { get; }

        internal string Sid { get; }

        internal string Name { get; }

        [Jni("()Ljava/lang/String;")]
        public string getTrackSid() => Sid;

        [Jni("()Ljava/lang/String;")]
        public string getTrackName() => Name;

        [Jni("()Z")]
        public bool isTrackEnabled() => Track.Enabled;
    }

    [JavaClass("com/twilio/video/LocalAudioTrackPublication")]
    public sealed class LocalAudioTrackPublication : LocalTrackPublication
    {
        internal LocalAudioTrackPublication(LocalAudioTrack track, JsonNode json) : base(track, json) { }

        [Jni("()Lcom/twilio/video/LocalAudioTrack;")]
        public LocalAudioTrack getLocalAudioTrack() => (LocalAudioTrack)Track;

        [Jni("()Lcom/twilio/video/AudioTrack;")]
        public AudioTrack getAudioTrack() => (AudioTrack)Track;
    }

    [JavaClass("com/twilio/video/LocalVideoTrackPublication")]
    public sealed class LocalVideoTrackPublication : LocalTrackPublication
    {
        internal LocalVideoTrackPublication(LocalVideoTrack track, JsonNode json) : base(track, json) { }

        [Jni("()Lcom/twilio/video/LocalVideoTrack;")]
        public LocalVideoTrack getLocalVideoTrack() => (LocalVideoTrack)Track;

        [Jni("()Lcom/twilio/video/VideoTrack;")]
        public VideoTrack getVideoTrack() => (VideoTrack)Track;
    }

    [JavaClass("com/twilio/video/RemoteParticipant")]
    public sealed class RemoteParticipant : JavaObject
    {
        readonly string sid;
        readonly List<RemoteAudioTrackPublication> audioTracks = new List<RemoteAudioTrackPublication>();
        readonly List<RemoteVideoTrackPublication> videoTracks = new List<RemoteVideoTrackPublication>();
        object listener;
        bool connected = true;

        internal RemoteParticipant(JsonNode json)
        {
            Identity = (string)json["identity"];
            sid = (string)json["sid"];
            foreach (var track in json["tracks"].AsArray())
                Add(track);
        }

        internal string Identity { get; }

        [Jni("()Ljava/lang/String;")]
        public string getIdentity() => Identity;

        [Jni("()Ljava/lang/String;")]
        public string getSid() => sid;

        [Jni("()Z")]
        public bool isConnected() => connected;

        [Jni("()Ljava/util/List;")]
        public List<object> getRemoteAudioTracks()
        {
            lock (audioTracks) return audioTracks.Cast<object>().ToList();
        }

        [Jni("()Ljava/util/List;")]
        public List<object> getRemoteVideoTracks()
        {
            lock (videoTracks) return videoTracks.Cast<object>().ToList();
        }

        [Jni("()Ljava/util/List;")]
        public List<object> getAudioTracks() => getRemoteAudioTracks();

        [Jni("()Ljava/util/List;")]
        public List<object> getVideoTracks() => getRemoteVideoTracks();

        [Jni("()Lcom/twilio/video/NetworkQualityLevel;")]
        public NetworkQualityLevel getNetworkQualityLevel() => NetworkQualityLevel.NETWORK_QUALITY_LEVEL_UNKNOWN;

        [Jni("(Lcom/twilio/video/RemoteParticipant$Listener;)V")]
        public void setListener(object listener) => this.listener = listener;

        /// <summary>Subscribes to the tracks the participant had when first seen.</summary>
        internal void Subscribe()
        {
            foreach (var publication in getRemoteAudioTracks().Concat(getRemoteVideoTracks()))
                Subscribed(publication);
        }

        internal void Disconnected()
        {
            connected = false;
            foreach (RemoteVideoTrackPublication publication in getRemoteVideoTracks())
                publication.Track.Enabled = false;
        }

        /// <summary>A frame of one of the participant's video tracks (on the thread that received it).</summary>
        internal void Frame(JsonNode frame)
        {
            RemoteVideoTrackPublication publication;
            lock (videoTracks) publication = videoTracks.FirstOrDefault(p => p.Sid == (string)frame["track"]);
            publication?.Track.Render((int)frame["width"], (int)frame["height"], (long)frame["number"], Identity);
        }

        /// <summary>A track of the participant published, unpublished, enabled or disabled.</summary>
        internal void OnTrackEvent(string type, JsonNode track)
        {
            var sid = (string)track["sid"];
            var kind = (string)track["kind"] == "audio" ? "Audio" : "Video";
            var publication = type == "trackPublished" ? Add(track)
                : getRemoteAudioTracks().Concat(getRemoteVideoTracks()).Cast<RemoteTrackPublication>().FirstOrDefault(p => p.Sid == sid);
            if (publication == null)
                return;
            switch (type)
            {
                case "trackPublished":
                    Room.Tell(listener, $"on{kind}TrackPublished.(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/Remote{kind}TrackPublication;)V", this, publication);
                    Subscribed(publication);
                    break;
                case "trackUnpublished":
                    lock (audioTracks) audioTracks.Remove(publication as RemoteAudioTrackPublication);
                    lock (videoTracks) videoTracks.Remove(publication as RemoteVideoTrackPublication);
                    publication.Enabled = false;
                    Room.Tell(listener, $"on{kind}TrackUnsubscribed.(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/Remote{kind}TrackPublication;Lcom/twilio/video/Remote{kind}Track;)V",
                        this, publication, publication.RemoteTrack);
                    Room.Tell(listener, $"on{kind}TrackUnpublished.(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/Remote{kind}TrackPublication;)V", this, publication);
                    break;
                case "trackEnabled":
                case "trackDisabled":
                    publication.Enabled = type == "trackEnabled";
                    var change = publication.Enabled ? "Enabled" : "Disabled";
                    Room.Tell(listener, $"on{kind}Track{change}.(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/Remote{kind}TrackPublication;)V", this, publication);
                    break;
            }
        }

        void Subscribed(object publication)
        {
            var remote = (RemoteTrackPublication)publication;
            var kind = remote is RemoteAudioTrackPublication ? "Audio" : "Video";
            Room.Tell(listener, $"on{kind}TrackSubscribed.(Lcom/twilio/video/RemoteParticipant;Lcom/twilio/video/Remote{kind}TrackPublication;Lcom/twilio/video/Remote{kind}Track;)V",
                this, remote, remote.RemoteTrack);
        }

        RemoteTrackPublication Add(JsonNode track)
        {
            if ((string)track["kind"] == "audio")
            {
                var audio = new RemoteAudioTrackPublication(track);
                lock (audioTracks) audioTracks.Add(audio);
                return audio;
            }
            var video = new RemoteVideoTrackPublication(track);
            lock (videoTracks) videoTracks.Add(video);
            return video;
        }
    }

    /// <summary>What a remote participant's published track tells: its sid, name, state and track.</summary>
    public abstract class RemoteTrackPublication : JavaObject
    {
        internal RemoteTrackPublication(JsonNode json)
        {
            Sid = (string)json["sid"];
            Name = (string)json["name"];
        }

        internal string Sid { get; }

        internal string Name { get; }

        internal abstract bool Enabled { get; set; }

        internal abstract JavaObject RemoteTrack { get; }

        [Jni("()Ljava/lang/String;")]
        public string getTrackSid() => Sid;

        [Jni("()Ljava/lang/String;")]
        public string getTrackName() => Name;

        [Jni("()Z")]
        public bool isTrackEnabled() => Enabled;

        /// <summary>
        /// Always true in this stub, unlike the SDK, where a publication reports false until the
        /// track has been subscribed to.
        /// </summary>
        [Jni("()Z")]
        public bool isTrackSubscribed() => true;
    }

    [JavaClass("com/twilio/video/RemoteAudioTrackPublication")]
    public sealed class RemoteAudioTrackPublication : RemoteTrackPublication
    {
        internal RemoteAudioTrackPublication(JsonNode json) : base(json)
        {
            Track = new RemoteAudioTrack(Sid, Name, (bool)json["enabled"]);
        }

        internal RemoteAudioTrack Track { get; }

        internal override bool Enabled
        {
            get => Track.Enabled;
            set => Track.Enabled = value;
        }

        internal override JavaObject RemoteTrack => Track;

        [Jni("()Lcom/twilio/video/RemoteAudioTrack;")]
        public RemoteAudioTrack getRemoteAudioTrack() => Track;

        [Jni("()Lcom/twilio/video/AudioTrack;")]
        public AudioTrack getAudioTrack() => Track;
    }

    [JavaClass("com/twilio/video/RemoteVideoTrackPublication")]
    public sealed class RemoteVideoTrackPublication : RemoteTrackPublication
    {
        internal RemoteVideoTrackPublication(JsonNode json) : base(json)
        {
            Track = new RemoteVideoTrack(Sid, Name, (bool)json["enabled"]);
        }

        internal RemoteVideoTrack Track { get; }

        internal override bool Enabled
        {
            get => Track.Enabled;
            set => Track.Enabled = value;
        }

        internal override JavaObject RemoteTrack => Track;

        [Jni("()Lcom/twilio/video/RemoteVideoTrack;")]
        public RemoteVideoTrack getRemoteVideoTrack() => Track;

        [Jni("()Lcom/twilio/video/VideoTrack;")]
        public VideoTrack getVideoTrack() => Track;
    }
}
