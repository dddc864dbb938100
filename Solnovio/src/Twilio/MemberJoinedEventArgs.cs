/*
 * Event data carrying the chat member who joined a channel.
 */
using System;
using SolnoVio.Models;

namespace SolnoVio.Twilio
{
    public class MemberJoinedEventArgs : EventArgs
    {
        public MemberJoinedEventArgs(TwilioMember member)
        {
            Member = member;
        }

        public TwilioMember Member { get; }
    }
}
