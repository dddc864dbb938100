/*
 * Placeholder type for a remote participant; it carries no data.
 */
namespace SolnoVio.Twilio
{
    public class RemoteParticipant
    {
        public RemoteParticipant()
        {
        }
    }
}
