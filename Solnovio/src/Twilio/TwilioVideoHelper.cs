/*
 * Declares the video-call contract: delegates for room connection, connection failure and
 * participant changes, plus ITwilioVideoHelper. Its void commands connect with a token and room
 * name, disconnect, start or stop the audio device and prepare media. Outcomes come back through
 * Action-typed events: connection, disconnection with a VideoErrors reason, participants joining
 * or leaving with an int, subscribed video tracks, and per-participant audio and video tracks
 * turning on or off, keyed by a string.
 */
using System;
namespace SolnoVio.Twilio
{
    /// <summary>
    /// The interface's events use Action signatures rather than these delegate types.
    /// </summary>
    public delegate void ConnectedToRoomEventHandler(object sender, ConnectedToRoomArgs e);

    public delegate void RoomDidFailToConnectEventHandler(object sender, RoomDidFailToConnectArgs e);

    public delegate void ParticipantConnectedEventHandler(object sender, ParticipantConnectedArgs e);

    public delegate void ParticipantDisconnectedEventHandler(object sender, ParticipantDisconnectedArgs e);

    #region Interfaces

    public interface ITwilioVideoHelper
    {
        void ConnectToRoom(string token, string roomName);

        void Disconnect();

        void StartAudioDevice();

        void StopAudioDevice();

        void PrepareMedia(bool isInit);

        event Action<object, object> ConnectedToRoomEvent;

        event Action<object, VideoErrors> DisconnectedToRoomWithErrorEvent;

        event Action<object, object, int> RoomParticipantDidConnectEvent;

        event Action<object, object, int> RoomParticipantDidDisconnectEvent;

        event Action<object, int> SubscribedToVideoTrackEvent;

        event Action<string> ParticipantAudioTrackDisabledEvent;

        event Action<string> ParticipantAudioTrackEnabledEvent;

        event Action<string> ParticipantVideoTrackDisabledEvent;

        event Action<string> ParticipantVideoTrackEnabledEvent;
    }

    #endregion Interfaces
}
