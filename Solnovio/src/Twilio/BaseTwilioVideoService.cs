/*
 * Shared event plumbing for video room services. Platform subclasses implement the abstract
 * connect, disconnect, media and audio-device methods. They report what happens in the room by
 * calling the protected Raise methods, which forward to the public events that shared code
 * subscribes to through ITwilioVideoHelper. Each Raise method uses a null-conditional invoke, so
 * raising an event with no subscribers does nothing instead of throwing.
 */
using System;

namespace SolnoVio.Twilio
{
    public abstract class BaseTwilioVideoService : ITwilioVideoHelper
    {
        public event Action<object, object> ConnectedToRoomEvent;
        public event Action<object, VideoErrors> DisconnectedToRoomWithErrorEvent;

        /// <summary>
        /// Both participant events pass the room, the participant and a participant count supplied
        /// by the subclass; this class does not compute the count itself.
        /// </summary>
        public event Action<object, object, int> RoomParticipantDidConnectEvent;
        public event Action<object, object, int> RoomParticipantDidDisconnectEvent;

        /// <summary>
        /// The int is an index chosen by the subclass when it raises the event, passed through
        /// unchanged.
        /// </summary>
        public event Action<object, int> SubscribedToVideoTrackEvent;

        /// <summary>
        /// The four track events identify the participant or track only by a sid string.
        /// </summary>
        public event Action<string> ParticipantAudioTrackDisabledEvent;
        public event Action<string> ParticipantAudioTrackEnabledEvent;

        public event Action<string> ParticipantVideoTrackDisabledEvent;
        public event Action<string> ParticipantVideoTrackEnabledEvent;

        public event Action<object, NetworkQualityLevel> NetworkQualityLevelChangedEvent;

        public abstract void ConnectToRoom(string token, string roomName);
        public abstract void Disconnect();

        /// <summary>
        /// The meaning of the flag is left entirely to the subclass.
        /// </summary>
        public abstract void PrepareMedia(bool isInit);

        public abstract void StartAudioDevice();
        public abstract void StopAudioDevice();

        /// <summary>
        /// Room and participant are typed as object, so handlers must cast them to whatever
        /// platform type the subclass passes in.
        /// </summary>
        protected void RaiseConnectedToRoomEvent(object room, object participant) =>
            ConnectedToRoomEvent?.Invoke(room, participant);

        protected void RaiseDisconnectedToRoomWithErrorEvent(object room, VideoErrors error) =>
            DisconnectedToRoomWithErrorEvent?.Invoke(room, error);

        protected void RaiseRoomParticipantDidConnectEvent(object room, object participant, int totalParticipants) =>
            RoomParticipantDidConnectEvent?.Invoke(room, participant, totalParticipants);

        protected void RaiseRoomParticipantDidDisconnectEvent(object room, object participant, int totalParticipants) =>
            RoomParticipantDidDisconnectEvent?.Invoke(room, participant, totalParticipants);

        protected void RaiseRoomSubscribedToVideoTrackEvent(object participant, int index) =>
            SubscribedToVideoTrackEvent?.Invoke(participant, index);

        protected void RaiseParticipantAudioTrackDisabledEvent(string sid) =>
            ParticipantAudioTrackDisabledEvent?.Invoke(sid);

        protected void RaiseParticipantAudioTrackEnabledEvent(string sid) =>
            ParticipantAudioTrackEnabledEvent?.Invoke(sid);

        protected void RaiseParticipantVideoTrackDisabledEvent(string sid) =>
            ParticipantVideoTrackDisabledEvent?.Invoke(sid);

        protected void RaiseParticipantTrackEnabledEvent(string sid) =>
            ParticipantVideoTrackEnabledEvent?.Invoke(sid);

        protected void RaiseNetworkQualityLevelChangedEvent(object participant, NetworkQualityLevel networkQualityLevel) =>
            NetworkQualityLevelChangedEvent?.Invoke(participant, networkQualityLevel);
    }
}
