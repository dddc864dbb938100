/*
 * Channel identity reduced to a read-only sid set once at construction.
 */
namespace SolnoVio.Twilio
{
    public class TwilioChannel
    {
        public string Sid { get; }

        public TwilioChannel(string sid)
        {
            Sid = sid;
        }
    }
}
