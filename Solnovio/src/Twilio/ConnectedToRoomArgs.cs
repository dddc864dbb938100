/*
 * Event data types for video room connection, connection failure, and participants joining or
 * leaving, each holding read-only values fixed at construction.
 */
using System;

namespace SolnoVio.Twilio
{
    /// <summary>
    /// Unlike the other argument types here, the room is held as a plain object, so handlers must
    /// cast it.
    /// </summary>
    public class ConnectedToRoomArgs: EventArgs
    {
        public ConnectedToRoomArgs(object room)
        {
            Room = room;
        }

        public object Room { get; }
    }

    public class RoomDidFailToConnectArgs : EventArgs
    {
        public RoomDidFailToConnectArgs(Room room, VideoError error)
        {
            Room = room;
            Error = error;
        }

        public Room Room { get; }
        public VideoError Error { get; }
    }

    /// <summary>
    /// The join and leave types share one shape, pairing the room with the remote participant that
    /// changed.
    /// </summary>
    public class ParticipantConnectedArgs : EventArgs
    {
        public ParticipantConnectedArgs(Room room, RemoteParticipant remoteParticipant)
        {
            Room = room;
            RemoteParticipant = remoteParticipant;
        }

        public Room Room { get; }
        public RemoteParticipant RemoteParticipant { get; }
    }

    public class ParticipantDisconnectedArgs : EventArgs
    {
        public ParticipantDisconnectedArgs(Room room, RemoteParticipant remoteParticipant)
        {
            Room = room;
            RemoteParticipant = remoteParticipant;
        }

        public Room Room { get; }
        public RemoteParticipant RemoteParticipant { get; }
    }
}
