/*
 * Mutable description of a video room with its identifiers, region and participants.
 */
namespace SolnoVio.Twilio
{
    public class Room
    {
        public string Sid { get; set; }
        public string Name { get; set; }
        public string MediaRegion { get; set; }
        public RemoteParticipant DominantSpeaker { get; set; }
        public LocalParticipant LocalParticipant { get; set; }
        /// <summary>
        /// Left null by the constructor until a caller assigns an array.
        /// </summary>
        public RemoteParticipant[] RemoteParticipants { get; set; }

        public Room()
        {
        }
    }
}
