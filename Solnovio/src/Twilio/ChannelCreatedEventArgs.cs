/*
 * Event data carrying one read-only flag saying whether a channel was created.
 */
using System;

namespace SolnoVio.Twilio
{
    public class ChannelCreatedEventArgs : EventArgs
    {
        public ChannelCreatedEventArgs(bool created)
        {
            ChannelCreated = created;
        }

        public bool ChannelCreated { get; }
    }
}
