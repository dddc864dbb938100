/*
 * PrepareMedia makes the local tracks, ConnectToRoom offers them with the token, and the SDK
 * answers through a single Listener. That Listener forwards to private methods here or to the base
 * class's Raise methods. Remote video tracks are kept in arrival order, and remote audio tracks
 * are kept so muting can reach them. Every end of a room, whether a failure or a disconnect, goes
 * through OnEnded, which clears both lists and releases the local media.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Solnovio.Shared;
using SolnoVio.Twilio;
using TwilioVideo;
using RemoteParticipant = TwilioVideo.RemoteParticipant;
using Room = TwilioVideo.Room;

namespace SolnoVio.Droid
{
    /// <summary>
    /// The video call on Twilio's video SDK: the front camera's and the microphone's tracks, the
    /// room, and its remote participants, whose video tracks are numbered in the order they arrive
    /// (the index the page and the RemoteVideoView renderer use). Made by CrossTwilioVideo.Init in
    /// MainActivity; the SDK calls its listeners on the main thread.
    /// </summary>
    public class TwilioVideoService : BaseTwilioVideoService
    {
        /// <summary>Twilio's error code of a room that was ended.</summary>
        const int RoomCompleted = 53118;

        readonly Context context;
        /// <summary>
        /// One listener instance serves the room and every remote participant.
        /// </summary>
        readonly Listener listener;
        /// <summary>
        /// A track's position here is the index raised in RaiseRoomSubscribedToVideoTrackEvent.
        /// Only OnEnded clears the list, and single tracks are never removed, so indexes stay fixed
        /// for the whole room.
        /// </summary>
        readonly List<RemoteVideoTrack> remoteVideoTracks = new List<RemoteVideoTrack>();
        /// <summary>
        /// Tracks are added on subscription and removed on unsubscription, so Audio changes only
        /// the current ones.
        /// </summary>
        readonly List<RemoteAudioTrack> remoteAudioTracks = new List<RemoteAudioTrack>();
        /// <summary>
        /// Kept apart from the track, so PrepareMedia can attach them again to a new track.
        /// </summary>
        readonly List<IVideoRenderer> localRenderers = new List<IVideoRenderer>();
        Room room;
        CameraCapturer camera;
        LocalVideoTrack localVideoTrack;
        LocalAudioTrack localAudioTrack;
        /// <summary>
        /// The last mute choice, which is applied to remote audio tracks that arrive later. It
        /// starts false, so remote playback is off until StartAudioDevice.
        /// </summary>
        bool audioOn;

        public TwilioVideoService(Context context)
        {
            this.context = context;
            listener = new Listener(this);
        }

        /// <summary>
        /// The camera's and the microphone's tracks, made on the first setup (or again after a
        /// call released them); the local preview gets the camera's frames.
        /// </summary>
        public override void PrepareMedia(bool isInit)
        {
            // With isInit, old tracks are released first, so new ones are made. Without it,
            // existing tracks are kept and the method returns early.
            if (isInit)
                ReleaseMedia();
            if (localVideoTrack != null)
                return;
            // The capturer must exist before the video track. Renderers added earlier are attached
            // once the track exists.
            camera = new CameraCapturer(context, CameraCapturer.CameraSource.FrontCamera);
            localVideoTrack = LocalVideoTrack.Create(context, true, camera);
            localAudioTrack = LocalAudioTrack.Create(context, true);
            foreach (var renderer in localRenderers)
                localVideoTrack.AddRenderer(renderer);
        }

        public override void ConnectToRoom(string token, string roomName)
        {
            // Only tracks that exist are offered; after ReleaseMedia with no new PrepareMedia, the
            // room is joined without local media.
            var options = new ConnectOptions.Builder(token).RoomName(roomName);
            if (localAudioTrack != null)
                options.AudioTracks(new List<LocalAudioTrack> { localAudioTrack });
            if (localVideoTrack != null)
                options.VideoTracks(new List<LocalVideoTrack> { localVideoTrack });
            // The room is kept so OnEnded can ignore callbacks from any other room.
            room = Video.Connect(context, options.Build(), listener);
        }

        public override void Disconnect()
        {
            room?.Disconnect();
            // The media are released here at once, without waiting for the room's own callback.
            ReleaseMedia();
        }

        /// <summary>The microphone and what the others say are heard again.</summary>
        public override void StartAudioDevice() => Audio(true);

        /// <summary>The microphone is muted and the others are no longer played.</summary>
        public override void StopAudioDevice() => Audio(false);

        void Audio(bool on)
        {
            audioOn = on;
            localAudioTrack?.Enable(on);
            // Only tracks already subscribed change here; OnAudioTrackSubscribed applies audioOn
            // to later ones.
            foreach (var track in remoteAudioTracks)
                track.EnablePlayback(on);
        }

        void ReleaseMedia()
        {
            // Renderers are detached before the track is released; the renderer list itself is
            // kept for the next PrepareMedia.
            if (localVideoTrack != null)
            {
                foreach (var renderer in localRenderers)
                    localVideoTrack.RemoveRenderer(renderer);
                localVideoTrack.Release();
            }
            localAudioTrack?.Release();
            camera?.Dispose();
            // The fields are set to null so PrepareMedia's null check makes new tracks next time.
            localVideoTrack = null;
            localAudioTrack = null;
            camera = null;
        }

        /// <summary>The local preview (VideoView's renderer) shows the camera.</summary>
        public void AddLocalRenderer(IVideoRenderer renderer)
        {
            // The renderer is remembered even with no track, and attached now if a track exists.
            localRenderers.Add(renderer);
            localVideoTrack?.AddRenderer(renderer);
        }

        public void RemoveLocalRenderer(IVideoRenderer renderer)
        {
            localRenderers.Remove(renderer);
            localVideoTrack?.RemoveRenderer(renderer);
        }

        /// <summary>A RemoteVideoView's renderer shows the remote video track of its index.</summary>
        public void AddRemoteRenderer(int index, IVideoRenderer renderer) => RemoteVideo(index)?.AddRenderer(renderer);

        public void RemoveRemoteRenderer(int index, IVideoRenderer renderer) => RemoteVideo(index)?.RemoveRenderer(renderer);

        /// <summary>
        /// An index outside 0 to Count-1 gives null, so the renderer call is skipped. For example,
        /// index 2 with two tracks does nothing.
        /// </summary>
        RemoteVideoTrack RemoteVideo(int index) => index >= 0 && index < remoteVideoTracks.Count ? remoteVideoTracks[index] : null;

        /// <summary>
        /// Participants already in the room get the shared listener before the app is told, so
        /// their track events reach this service.
        /// </summary>
        void OnConnected(Room connected)
        {
            foreach (var participant in connected.RemoteParticipants)
                participant.SetListener(listener);
            VideoTwilioManager.DidConnectToRoom(connected);
            RaiseConnectedToRoomEvent(connected, connected.LocalParticipant);
        }

        void OnEnded(Room ended, VideoErrors error)
        {
            // Callbacks for a room other than the current one are ignored.
            if (ended != room)
                return;
            // State is cleared before the event is raised, so handlers see no room and no remote
            // tracks and can connect again.
            room = null;
            remoteVideoTracks.Clear();
            remoteAudioTracks.Clear();
            ReleaseMedia();
            RaiseDisconnectedToRoomWithErrorEvent(ended, error);
        }

        void OnVideoTrackSubscribed(RemoteParticipant participant, RemoteVideoTrack track)
        {
            remoteVideoTracks.Add(track);
            // The index is the new Count minus one, so the first video track gets 0 and the second
            // gets 1.
            RaiseRoomSubscribedToVideoTrackEvent(participant, remoteVideoTracks.Count - 1);
        }

        void OnAudioTrackSubscribed(RemoteAudioTrack track)
        {
            remoteAudioTracks.Add(track);
            track.EnablePlayback(audioOn);
        }

        static SolnoVio.Twilio.NetworkQualityLevel Level(TwilioVideo.NetworkQualityLevel level)
        {
            var levels = new[]
            {
                TwilioVideo.NetworkQualityLevel.NetworkQualityLevelUnknown, TwilioVideo.NetworkQualityLevel.NetworkQualityLevelZero,
                TwilioVideo.NetworkQualityLevel.NetworkQualityLevelOne, TwilioVideo.NetworkQualityLevel.NetworkQualityLevelTwo,
                TwilioVideo.NetworkQualityLevel.NetworkQualityLevelThree, TwilioVideo.NetworkQualityLevel.NetworkQualityLevelFour,
                TwilioVideo.NetworkQualityLevel.NetworkQualityLevelFive,
            };
            // The result is the level's position in the array minus one: Unknown at 0 gives -1,
            // Zero gives 0 and Five gives 5. A level not in the array gets IndexOf -1, which
            // Math.Max raises to 0, so it also gives -1. That number is then cast to the app's
            // enum.
            return (SolnoVio.Twilio.NetworkQualityLevel)(Math.Max(0, Array.IndexOf(levels, level)) - 1);
        }

        /// <summary>The room's and its remote participants' listener.</summary>
        class Listener : Java.Lang.Object, Room.IListener, RemoteParticipant.IListener
        {
            /// <summary>
            /// Each callback is forwarded to this owning service.
            /// </summary>
            readonly TwilioVideoService service;

            public Listener(TwilioVideoService service)
            {
                this.service = service;
            }

            public void OnConnected(Room room) => service.OnConnected(room);

            public void OnConnectFailure(Room room, TwilioException e)
            {
                // A failed connect is logged to the console, then ends the room like a disconnect,
                // with FAILED_CONNECTED_TO_ROOM.
                Logger.ToConsole(new LogLine(LogLine.LogLevel.Error, "TwilioVideoService", "not connected: " + e.Code + " " + e.Message));
                service.OnEnded(room, VideoErrors.FAILED_CONNECTED_TO_ROOM);
            }

            /// <summary>
            /// A null exception gives NONE, code 53118 gives ROOM_COMPLETED, and any other code
            /// gives LOST_CONNECTION.
            /// </summary>
            public void OnDisconnected(Room room, TwilioException e) =>
                service.OnEnded(room, e == null ? VideoErrors.NONE : e.Code == RoomCompleted ? VideoErrors.ROOM_COMPLETED : VideoErrors.LOST_CONNECTION);

            public void OnParticipantConnected(Room room, RemoteParticipant participant)
            {
                // The participant gets this listener before the event, so its track callbacks come
                // here. The count is read from the room at that moment.
                participant.SetListener(this);
                service.RaiseRoomParticipantDidConnectEvent(room, participant, room.RemoteParticipants.Count);
            }

            public void OnParticipantDisconnected(Room room, RemoteParticipant participant) =>
                service.RaiseRoomParticipantDidDisconnectEvent(room, participant, room.RemoteParticipants.Count);

            /// <summary>
            /// Room events the app does not use are left empty.
            /// </summary>
            public void OnDominantSpeakerChanged(Room room, RemoteParticipant participant) { }
            public void OnReconnected(Room room) { }
            public void OnReconnecting(Room room, TwilioException e) { }
            public void OnRecordingStarted(Room room) { }
            public void OnRecordingStopped(Room room) { }

            public void OnVideoTrackSubscribed(RemoteParticipant participant, RemoteVideoTrackPublication publication, RemoteVideoTrack track) =>
                service.OnVideoTrackSubscribed(participant, track);

            public void OnAudioTrackSubscribed(RemoteParticipant participant, RemoteAudioTrackPublication publication, RemoteAudioTrack track) =>
                service.OnAudioTrackSubscribed(track);

            /// <summary>
            /// A removed audio track leaves the mute list. Video tracks are not removed, because
            /// OnVideoTrackUnsubscribed is empty.
            /// </summary>
            public void OnAudioTrackUnsubscribed(RemoteParticipant participant, RemoteAudioTrackPublication publication, RemoteAudioTrack track) =>
                service.remoteAudioTracks.Remove(track);

            public void OnAudioTrackEnabled(RemoteParticipant participant, RemoteAudioTrackPublication publication) =>
                service.RaiseParticipantAudioTrackEnabledEvent(participant.Sid);

            public void OnAudioTrackDisabled(RemoteParticipant participant, RemoteAudioTrackPublication publication) =>
                service.RaiseParticipantAudioTrackDisabledEvent(participant.Sid);

            /// <summary>
            /// Video enable and disable map to base events with different names; each passes only
            /// the participant's sid.
            /// </summary>
            public void OnVideoTrackEnabled(RemoteParticipant participant, RemoteVideoTrackPublication publication) =>
                service.RaiseParticipantTrackEnabledEvent(participant.Sid);

            public void OnVideoTrackDisabled(RemoteParticipant participant, RemoteVideoTrackPublication publication) =>
                service.RaiseParticipantVideoTrackDisabledEvent(participant.Sid);

            public void OnNetworkQualityLevelChanged(RemoteParticipant participant, TwilioVideo.NetworkQualityLevel level) =>
                service.RaiseNetworkQualityLevelChangedEvent(participant, Level(level));

            /// <summary>
            /// Publication, data-track and subscription-failure callbacks do nothing.
            /// </summary>
            public void OnAudioTrackPublished(RemoteParticipant p, RemoteAudioTrackPublication publication) { }
            public void OnAudioTrackSubscriptionFailed(RemoteParticipant p, RemoteAudioTrackPublication publication, TwilioException e) { }
            public void OnAudioTrackUnpublished(RemoteParticipant p, RemoteAudioTrackPublication publication) { }
            public void OnDataTrackPublished(RemoteParticipant p, RemoteDataTrackPublication publication) { }
            public void OnDataTrackSubscribed(RemoteParticipant p, RemoteDataTrackPublication publication, RemoteDataTrack track) { }
            public void OnDataTrackSubscriptionFailed(RemoteParticipant p, RemoteDataTrackPublication publication, TwilioException e) { }
            public void OnDataTrackUnpublished(RemoteParticipant p, RemoteDataTrackPublication publication) { }
            public void OnDataTrackUnsubscribed(RemoteParticipant p, RemoteDataTrackPublication publication, RemoteDataTrack track) { }
            public void OnVideoTrackPublished(RemoteParticipant p, RemoteVideoTrackPublication publication) { }
            public void OnVideoTrackSubscriptionFailed(RemoteParticipant p, RemoteVideoTrackPublication publication, TwilioException e) { }
            public void OnVideoTrackUnpublished(RemoteParticipant p, RemoteVideoTrackPublication publication) { }
            public void OnVideoTrackUnsubscribed(RemoteParticipant p, RemoteVideoTrackPublication publication, RemoteVideoTrack track) { }
        }
    }
}
