/*
 * Event data carrying a batch of chat messages as a read-only array reference.
 */
using System;
using SolnoVio.Models;

namespace SolnoVio.Twilio
{
    public class LastMessagesEventArgs : EventArgs
    {
        public LastMessagesEventArgs(TwilioMessage[] messages)
        {
            Messages = messages;
        }

        public TwilioMessage[] Messages { get; }
    }
}
