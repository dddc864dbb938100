/*
 * Event data carrying the channel that was updated, fixed at construction.
 */
using System;

namespace SolnoVio.Twilio
{
    public class ChannelUpdatedEventArgs : EventArgs
    {
        public ChannelUpdatedEventArgs(TwilioChannel channel)
        {
            Channel = channel;
        }

        public TwilioChannel Channel { get; }
    }
}
