/*
 * Placeholder type for the local participant; it carries no data.
 */
namespace SolnoVio.Twilio
{
    public class LocalParticipant
    {
        public LocalParticipant()
        {
        }
    }
}
