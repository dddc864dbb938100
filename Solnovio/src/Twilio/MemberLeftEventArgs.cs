/*
 * Event data for a member leaving, with the member, a member count and the channel sid.
 */
using System;
using SolnoVio.Models;

namespace SolnoVio.Twilio
{
    public class MemberLeftEventArgs : EventArgs
    {
        /// <summary>
        /// The count and sid are whatever the raiser passes; nothing here checks them.
        /// </summary>
        public MemberLeftEventArgs(TwilioMember member, int totalMembers, string channelSid)
        {
            Member = member;
            TotalMembers = totalMembers;
            ChannelSid = channelSid;
        }

        public TwilioMember Member { get; }
        public int TotalMembers { get; }
        public string ChannelSid { get; }
    }
}
