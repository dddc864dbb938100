// Stand-in of com.twilio.video.Room (Java side of Twilio's video SDK): joining a room of the video
// service with the local tracks, the participants already there and those who come and go, their
// tracks published, enabled and disabled, and leaving. The room's events reach the room's and the
// participants' listeners on the main thread; the frames of the remote video tracks reach their
// renderers on the thread that receives them, as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Jvm;

namespace Stubs.Twilio.Video
{
    [JavaClass("com/twilio/video/Room")]
    public sealed class Room : JavaObject
    {
        readonly object listener;
        readonly CancellationTokenSource stop = new CancellationTokenSource();
        readonly List<RemoteParticipant> participants = new List<RemoteParticipant>();
        Task connecting = Task.CompletedTask;
        string joinedAs;
        long lastEvent;
        string sid;
        LocalParticipant local;
        State state = State.CONNECTING;

        internal Room(string name, TwilioService service, object listener)
        {
            Name = name;
            Service = service;
            this.listener = listener;
        }

        internal string Name { get; }

        internal TwilioService Service { get; }

        internal bool IsConnected => state == State.CONNECTED;

        /// <summary>The room's path in the video service.</summary>
        internal string Path(string rest) => "rooms/" + Uri.EscapeDataString(Name) + "/" + rest;

        [Jni("()Ljava/lang/String;")]
        public string getSid() => sid;

        [Jni("()Ljava/lang/String;")]
        public string getName() => Name;

        [Jni("()Lcom/twilio/video/Room$State;")]
        public State getState() => state;

        [Jni("()Lcom/twilio/video/LocalParticipant;")]
        public LocalParticipant getLocalParticipant() => local;

        [Jni("()Ljava/util/List;")]
        public List<object> getRemoteParticipants()
        {
            lock (participants) return participants.Cast<object>().ToList();
        }

        /// <summary>Leaves the room; the listener hears onDisconnected with no error.</summary>
        [Jni("()V")]
        public void disconnect()
        {
            if (state == State.DISCONNECTED)
                return;
            state = State.DISCONNECTED;
            stop.Cancel();
            connecting.ContinueWith(_ =>
            {
                if (joinedAs != null)
                {
                    try
                    {
                        Service.Send(HttpMethod.Delete, Path("participants/" + Uri.EscapeDataString(joinedAs)));
                    }
                    catch (ServiceError e)
                    {
                        Console.Error.WriteLine("Twilio video: leaving the room: " + e.Message);
                    }
                }
                Looper.MainLooper.Post(() => Tell(listener, "onDisconnected.(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V", this, null));
            });
        }

        /// <summary>Joins the room with the tracks; the listener hears onConnected or onConnectFailure.</summary>
        internal void Connect(List<LocalAudioTrack> audioTracks, List<LocalVideoTrack> videoTracks)
        {
            var tracks = audioTracks.Select(t => new { kind = "audio", name = t.Name, enabled = t.Enabled })
                .Concat(videoTracks.Select(t => new { kind = "video", name = t.Name, enabled = t.Enabled }));
            connecting = Task.Run(() =>
            {
                JsonNode joined;
                try
                {
                    joined = Service.Send(HttpMethod.Post, Path("participants"), new { tracks });
                }
                catch (ServiceError e)
                {
                    Looper.MainLooper.Post(() =>
                    {
                        state = State.DISCONNECTED;
                        Tell(listener, "onConnectFailure.(Lcom/twilio/video/Room;Lcom/twilio/video/TwilioException;)V", this, TwilioException.Of(e));
                    });
                    return;
                }
                joinedAs = (string)joined["participant"]["identity"];
                Looper.MainLooper.Post(() => Connected(joined, audioTracks, videoTracks));
            });
        }

        void Connected(JsonNode joined, List<LocalAudioTrack> audioTracks, List<LocalVideoTrack> videoTracks)
        {
            if (stop.IsCancellationRequested)
                return;
            var room = joined["room"];
            sid = (string)room["sid"];
            lastEvent = (long)joined["lastEventId"];
            local = new LocalParticipant(this, joined["participant"]);
            lock (participants)
            {
                foreach (var json in room["participants"].AsArray().Where(p => (string)p["identity"] != joinedAs))
                    participants.Add(new RemoteParticipant(json));
            }
            state = State.CONNECTED;
            local.Published(audioTracks, videoTracks, joined["participant"]["tracks"]);
            Tell(listener, "onConnected.(Lcom/twilio/video/Room;)V", this);
            foreach (var participant in getRemoteParticipants().Cast<RemoteParticipant>())
                participant.Subscribe();
            // The event stream's connection changes go to an empty handler, so this stub never
            // moves the room to RECONNECTING and never calls onReconnecting or onReconnected,
            // unlike the SDK, which enters RECONNECTING and tells the listener when its signaling
            // connection drops; a room here stays CONNECTED until disconnect.
            _ = Service.Listen(() => Interlocked.Read(ref lastEvent), OnEvent, connected => { }, stop.Token, Path("events"));
        }

        /// <summary>An event of the room: a frame goes to its track now, the rest to the main thread.</summary>
        void OnEvent(JsonNode e)
        {
            if ((string)e["type"] == "frame")
            {
                Participant((string)e["participant"])?.Frame(e);
                return;
            }
            Interlocked.Exchange(ref lastEvent, (long)e["id"]);
            Looper.MainLooper.Post(() =>
            {
                if (stop.IsCancellationRequested)
                    return;
                switch ((string)e["type"])
                {
                    case "participantConnected":
                        var joined = new RemoteParticipant(e["participant"]);
                        lock (participants) participants.Add(joined);
                        Tell(listener, "onParticipantConnected.(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V", this, joined);
                        joined.Subscribe();
                        break;
                    case "participantDisconnected":
                        var left = Participant((string)e["participant"]["identity"]);
                        if (left == null)
                            break;
                        lock (participants) participants.Remove(left);
                        left.Disconnected();
                        Tell(listener, "onParticipantDisconnected.(Lcom/twilio/video/Room;Lcom/twilio/video/RemoteParticipant;)V", this, left);
                        break;
                    default:
                        Participant((string)e["participant"])?.OnTrackEvent((string)e["type"], e["track"]);
                        break;
                }
            });
        }

        RemoteParticipant Participant(string identity)
        {
            lock (participants) return participants.FirstOrDefault(p => p.Identity == identity);
        }

        /// <summary>Calls a listener's method (nothing for a null listener).</summary>
        internal static void Tell(object listener, string id, params object[] args)
        {
            if (listener != null)
                JavaVM.Call(listener, id, args);
        }

        [JavaClass("com/twilio/video/Room$State")]
        public sealed class State : JavaEnum
        {
            [Jni("Lcom/twilio/video/Room$State;")]
            public static readonly State CONNECTING = new State("CONNECTING", 0);
            [Jni("Lcom/twilio/video/Room$State;")]
            public static readonly State CONNECTED = new State("CONNECTED", 1);
            [Jni("Lcom/twilio/video/Room$State;")]
            public static readonly State RECONNECTING = new State("RECONNECTING", 2);
            [Jni("Lcom/twilio/video/Room$State;")]
            public static readonly State DISCONNECTED = new State("DISCONNECTED", 3);

            State(string name, int ordinal) : base(name, ordinal) { }
        }
    }
}
