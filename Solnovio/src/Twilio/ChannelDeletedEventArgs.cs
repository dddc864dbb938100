/*
 * Event data carrying one read-only flag saying whether a channel was deleted.
 */
using System;

namespace SolnoVio.Twilio
{
    public class ChannelDeletedEventArgs : EventArgs
    {
        public ChannelDeletedEventArgs(bool deleted)
        {
            ChannelDeleted = deleted;
        }

        public bool ChannelDeleted { get; }
    }
}
