/*
 * Exercises the app's video-call binding against the backend's video-room endpoints. Each test
 * starts its own Server, points SOLNOVIO_SERVER at it for the test's lifetime and restores the old
 * value on Dispose. The patient side signs in over HTTP to get a media-channels token, then
 * connects through Video.Connect with an Events listener that queues every callback in arrival
 * order; tests pull out the callbacks they expect with Next. The doctor's side is driven by plain
 * HTTP calls on the room resource, and room state is checked by reading that resource back. Every
 * room opened is recorded, so Dispose can disconnect it before the server stops.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Android.App;
using TwilioVideo;
using Xunit;

namespace Solnovio.Tests
{
    /// <summary>
    /// The video binding (001) on the Java VM stand-in and the Twilio SDK stand-in, against the
    /// backend's video rooms; the doctor's side is plain HTTP, as curl would do it.
    /// </summary>
    public sealed class VideoBindingTests : IDisposable
    {
        /// <summary>
        /// The patient's room resource. Doctor, Read and Status build their paths under it, and
        /// Connect uses the same room name.
        /// </summary>
        const string Rooms = "twilio/rooms/ana.lopez";
        readonly Server server = new Server();
        /// <summary>
        /// The variable's value from before the test, put back on Dispose.
        /// </summary>
        readonly string setting = Environment.GetEnvironmentVariable("SOLNOVIO_SERVER");
        readonly HttpClient http = new HttpClient();
        readonly Activity context = new Activity();
        readonly Events events = new Events();
        /// <summary>
        /// Every room Connect returns, kept so that no connection outlives its server.
        /// </summary>
        readonly List<Room> rooms = new List<Room>();

        public VideoBindingTests()
        {
            // Set before any connection is made, so all of this test's calls go to its own server.
            Environment.SetEnvironmentVariable("SOLNOVIO_SERVER", server.Url);
            http.BaseAddress = new Uri(server.Url);
        }

        public void Dispose()
        {
            // Rooms are disconnected while the server is still running, and only then is it
            // stopped.
            foreach (var room in rooms)
                room.Disconnect();
            Environment.SetEnvironmentVariable("SOLNOVIO_SERVER", setting);
            server.Dispose();
        }

        [Fact]
        public void ConnectsToTheRoomWithTheTokenOfTheMediaChannels()
        {
            var room = Connect(VideoToken());
            // Video.Connect returns the room at once; the connected callback hands back that same
            // object later.
            Assert.Same(room, events.Next<Room>("connected"));
            Assert.Same(Room.State.Connected, room.GetState());
            Assert.Equal("ana.lopez", room.Name);
            Assert.StartsWith("RM", room.Sid);
            Assert.Equal("ana.lopez", room.LocalParticipant.Identity);
            Assert.Empty(room.RemoteParticipants);
            // Once the patient is connected, the backend's room lists them as its first
            // participant.
            Assert.Equal("ana.lopez", (string)Read(Rooms)["participants"][0]["identity"]);
        }

        [Fact]
        public void TheDoctorJoinsPublishesVideoWhoseFramesReachARendererMutesAndLeaves()
        {
            var room = Connect(VideoToken());
            events.Next<Room>("connected");
            Doctor(HttpMethod.Post, "participants", new { identity = "dra.ruiz" });
            var doctor = events.Next<RemoteParticipant>("participantConnected");
            Assert.Equal("dra.ruiz", doctor.Identity);
            Assert.Same(doctor, room.RemoteParticipants.Single());
            // Track callbacks come through the participant's listener. Without this,
            // audioTrackSubscribed and videoTrackSubscribed would never be queued.
            doctor.SetListener(events);

            Doctor(HttpMethod.Post, "participants/dra.ruiz/tracks", new { kind = "audio" });
            Doctor(HttpMethod.Post, "participants/dra.ruiz/tracks", new { kind = "video", width = 320, height = 240 });
            // Next throws away callbacks with other names, so the waits follow the order in which
            // the tracks were posted. Waiting for video first would drop the audio callback.
            Assert.Equal("audio", events.Next<RemoteAudioTrackPublication>("audioTrackSubscribed").TrackName);
            var track = events.Next<RemoteVideoTrack>("videoTrackSubscribed");
            Assert.Equal(doctor.RemoteVideoTracks.Single().TrackSid, track.Sid);
            var renderer = new Renderer();
            track.AddRenderer(renderer);
            // Waits at most ten seconds for a first frame; Take throws OperationCanceledException
            // if none arrives.
            var frame = renderer.Frames.Take(new CancellationTokenSource(TimeSpan.FromSeconds(10)).Token);
            Assert.Equal(320, frame.Width);
            // The frame's text carries its size, a frame counter and the sender's identity.
            Assert.Matches("^320x240 frame [0-9]+ from dra.ruiz$", frame.ToString());

            // A PATCH that turns the doctor's audio off raises audioTrackDisabled, and the
            // publication then reports the track as not enabled.
            Doctor(HttpMethod.Patch, "participants/dra.ruiz/tracks/audio", new { enabled = false });
            Assert.False(events.Next<RemoteAudioTrackPublication>("audioTrackDisabled").IsTrackEnabled);
            // Deleting the participant on the backend raises participantDisconnected for the same
            // object and empties the room's remote list.
            Doctor(HttpMethod.Delete, "participants/dra.ruiz", null);
            Assert.Same(doctor, events.Next<RemoteParticipant>("participantDisconnected"));
            Assert.False(doctor.IsConnected);
            Assert.Empty(room.RemoteParticipants);
        }

        [Fact]
        public void LocalTracksFromTheCameraArePublishedAndRendered()
        {
            // Local capture runs before any room exists: the preview renderer receives camera
            // frames on its own.
            var camera = new CameraCapturer(context, CameraCapturer.CameraSource.FrontCamera);
            var video = LocalVideoTrack.Create(context, true, camera);
            var audio = LocalAudioTrack.Create(context, true);
            var preview = new VideoTextureView(context);
            video.AddRenderer(preview);
            Assert.Same(camera, video.VideoCapturer);
            // Polls the preview's text until it reports the expected 640x480 frame; on timeout,
            // the assert message shows what it reported instead.
            Assert.True(SpinWait.SpinUntil(() => preview.ToString().Contains("the last 640x480 frame 2 from the front camera"), TimeSpan.FromSeconds(10)), preview.ToString());

            // Tracks handed to Connect are published by the local participant once the room
            // connects.
            var room = Connect(VideoToken(), audio, video);
            events.Next<Room>("connected");
            Assert.Equal("video", room.LocalParticipant.LocalVideoTracks.Single().TrackName);
            Assert.Same(audio, room.LocalParticipant.LocalAudioTracks.Single().LocalAudioTrack);
            // Turning the local audio track off reaches the backend. The poll waits until the
            // participant's audio track there shows enabled as false.
            audio.Enable(false);
            Assert.True(SpinWait.SpinUntil(() => Read(Rooms)["participants"][0]["tracks"].AsArray().Any(t => (string)t["kind"] == "audio" && !(bool)t["enabled"]), TimeSpan.FromSeconds(10)));
            // The tracks are released here, while the room itself is disconnected later by
            // Dispose.
            video.Release();
            audio.Release();
        }

        [Fact]
        public void DisconnectLeavesTheRoom()
        {
            var room = Connect(VideoToken());
            events.Next<Room>("connected");
            room.Disconnect();
            Assert.Same(room, events.Next<Room>("disconnected"));
            Assert.Same(Room.State.Disconnected, room.GetState());
            // After the disconnect the backend no longer has the room. Status is used because Read
            // would throw on the 404.
            Assert.Equal(HttpStatusCode.NotFound, Status(Rooms));
        }

        [Fact]
        public void ABadTokenOrAChatTokenFailsToConnectWithATwilioException()
        {
            // A malformed token raises connectFailure, not connected, and the room returned stays
            // Disconnected.
            var room = Connect("not-a-token");
            var error = events.Next<TwilioException>("connectFailure");
            Assert.Equal(20101, error.Code);
            Assert.Contains("Invalid Access Token", error.Message);
            Assert.Same(Room.State.Disconnected, room.GetState());

            // A well-formed token issued for the chat type is refused with the same code.
            Connect(VideoToken("chat"));
            Assert.Equal(20101, events.Next<TwilioException>("connectFailure").Code);
        }

        /// <summary>A token as the app gets one for the video call: signed in, then media-channels/auth.</summary>
        string VideoToken(string type = "video")
        {
            // Signs in with seeded credentials for a bearer token. It then asks
            // media-channels/auth for a token of the given type, which defaults to video, for the
            // same identity and room name.
            var bearer = (string)Post("main/account/login", new { username = "ana.lopez", password = "Solnovio1!" }, null)["data"]["token"];
            return (string)Post("main/media-channels/auth", new { identity = "ana.lopez", uniqueName = "ana.lopez", type }, bearer)["data"]["token"];
        }

        JsonNode Post(string path, object body, string bearer)
        {
            // The relative path resolves against the server URL set as BaseAddress in the
            // constructor.
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = JsonContent.Create(body) };
            // The key is taken from the running server's own settings, so it matches what that
            // server expects.
            request.Headers.Add("x-api-key", server.Store.Settings.twilioApiKey);
            if (bearer != null)
                request.Headers.Add("Authorization", "Bearer " + bearer);
            var response = http.SendAsync(request).Result;
            // Any non-success status fails the test, with the path as the message, before the body
            // is parsed.
            Assert.True(response.IsSuccessStatusCode, path);
            return JsonNode.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>The doctor's side of the room, as with curl.</summary>
        void Doctor(HttpMethod method, string path, object body) =>
            Assert.True(http.SendAsync(new HttpRequestMessage(method, Rooms + "/" + path) { Content = body == null ? null : JsonContent.Create(body) }).Result.IsSuccessStatusCode, path);

        /// <summary>
        /// GetStringAsync throws on a non-success status, so Read suits only resources that exist.
        /// </summary>
        JsonNode Read(string path) => JsonNode.Parse(http.GetStringAsync(path).Result);

        /// <summary>
        /// GetAsync does not throw on a 404, which lets tests assert on the status itself.
        /// </summary>
        HttpStatusCode Status(string path) => http.GetAsync(path).Result.StatusCode;

        /// <summary>
        /// Connects to the fixed room name, adding audio or video tracks only when given. The
        /// shared Events listener is attached, and the room is recorded for Dispose; the outcome
        /// arrives later as callbacks.
        /// </summary>
        Room Connect(string token, LocalAudioTrack audio = null, LocalVideoTrack video = null)
        {
            var options = new ConnectOptions.Builder(token).RoomName("ana.lopez");
            if (audio != null)
                options.AudioTracks(new List<LocalAudioTrack> { audio });
            if (video != null)
                options.VideoTracks(new List<LocalVideoTrack> { video });
            var room = Video.Connect(context, options.Build(), events);
            rooms.Add(room);
            return room;
        }

        /// <summary>
        /// Queues each rendered frame so the test thread can wait for one with a timeout.
        /// </summary>
        sealed class Renderer : Java.Lang.Object, IVideoRenderer
        {
            public readonly BlockingCollection<I420Frame> Frames = new BlockingCollection<I420Frame>();

            public void RenderFrame(I420Frame frame) => Frames.Add(frame);
        }

        /// <summary>The room's and the remote participants' listener: what it hears, in order.</summary>
        sealed class Events : Java.Lang.Object, Room.IListener, RemoteParticipant.IListener
        {
            /// <summary>
            /// Filled on whatever thread the binding calls back on and drained by the test thread,
            /// so a blocking, thread-safe collection is used.
            /// </summary>
            readonly BlockingCollection<(string Name, object Value)> heard = new BlockingCollection<(string, object)>();

            /// <summary>The next callback of that name (others before it are passed over).</summary>
            public T Next<T>(string name)
            {
                // The ten-second limit covers the whole search, not each Take. Once it passes,
                // Take throws OperationCanceledException and the test fails.
                using var limit = new CancellationTokenSource(TimeSpan.FromSeconds(10));
                while (true)
                {
                    var (seen, value) = heard.Take(limit.Token);
                    // Callbacks with other names are consumed and lost, so a later Next cannot
                    // find them.
                    if (seen == name)
                        return (T)value;
                }
            }

            void Heard(string name, object value) => heard.Add((name, value));

            public void OnConnected(Room room) => Heard("connected", room);
            public void OnConnectFailure(Room room, TwilioException e) => Heard("connectFailure", e);
            /// <summary>
            /// Queues the room, not the exception, so a test can compare it with the room it holds.
            /// </summary>
            public void OnDisconnected(Room room, TwilioException e) => Heard("disconnected", room);
            public void OnParticipantConnected(Room room, RemoteParticipant participant) => Heard("participantConnected", participant);
            public void OnParticipantDisconnected(Room room, RemoteParticipant participant) => Heard("participantDisconnected", participant);
            /// <summary>
            /// Callbacks no test waits for are left empty and never queued.
            /// </summary>
            public void OnDominantSpeakerChanged(Room room, RemoteParticipant participant) { }
            public void OnReconnected(Room room) { }
            public void OnReconnecting(Room room, TwilioException e) { }
            public void OnRecordingStarted(Room room) { }
            public void OnRecordingStopped(Room room) { }

            public void OnAudioTrackSubscribed(RemoteParticipant p, RemoteAudioTrackPublication publication, RemoteAudioTrack track) => Heard("audioTrackSubscribed", publication);
            public void OnAudioTrackDisabled(RemoteParticipant p, RemoteAudioTrackPublication publication) => Heard("audioTrackDisabled", publication);
            public void OnAudioTrackEnabled(RemoteParticipant p, RemoteAudioTrackPublication publication) => Heard("audioTrackEnabled", publication);
            /// <summary>
            /// For video the track itself is queued, because the test attaches a renderer to it;
            /// the audio callbacks queue the publication instead.
            /// </summary>
            public void OnVideoTrackSubscribed(RemoteParticipant p, RemoteVideoTrackPublication publication, RemoteVideoTrack track) => Heard("videoTrackSubscribed", track);
            public void OnVideoTrackDisabled(RemoteParticipant p, RemoteVideoTrackPublication publication) => Heard("videoTrackDisabled", publication);
            public void OnVideoTrackEnabled(RemoteParticipant p, RemoteVideoTrackPublication publication) => Heard("videoTrackEnabled", publication);
            public void OnAudioTrackPublished(RemoteParticipant p, RemoteAudioTrackPublication publication) { }
            public void OnAudioTrackSubscriptionFailed(RemoteParticipant p, RemoteAudioTrackPublication publication, TwilioException e) { }
            public void OnAudioTrackUnpublished(RemoteParticipant p, RemoteAudioTrackPublication publication) { }
            public void OnAudioTrackUnsubscribed(RemoteParticipant p, RemoteAudioTrackPublication publication, RemoteAudioTrack track) { }
            public void OnDataTrackPublished(RemoteParticipant p, RemoteDataTrackPublication publication) { }
            public void OnDataTrackSubscribed(RemoteParticipant p, RemoteDataTrackPublication publication, RemoteDataTrack track) { }
            public void OnDataTrackSubscriptionFailed(RemoteParticipant p, RemoteDataTrackPublication publication, TwilioException e) { }
            public void OnDataTrackUnpublished(RemoteParticipant p, RemoteDataTrackPublication publication) { }
            public void OnDataTrackUnsubscribed(RemoteParticipant p, RemoteDataTrackPublication publication, RemoteDataTrack track) { }
            public void OnNetworkQualityLevelChanged(RemoteParticipant p, NetworkQualityLevel level) { }
            public void OnVideoTrackPublished(RemoteParticipant p, RemoteVideoTrackPublication publication) { }
            public void OnVideoTrackSubscriptionFailed(RemoteParticipant p, RemoteVideoTrackPublication publication, TwilioException e) { }
            public void OnVideoTrackUnpublished(RemoteParticipant p, RemoteVideoTrackPublication publication) { }
            public void OnVideoTrackUnsubscribed(RemoteParticipant p, RemoteVideoTrackPublication publication, RemoteVideoTrack track) { }
        }
    }
}
