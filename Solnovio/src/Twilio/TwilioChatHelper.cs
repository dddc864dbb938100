/*
 * Declares the chat contract: one delegate per chat event, plus ITwilioChatHelper, whose commands
 * create a client from a chat token, create or leave a channel, send messages, fetch recent
 * messages and shut down. Every command returns void, so callers can only learn of outcomes
 * through the events. The Fire methods are interface members, so any code holding the helper can
 * raise the log, message, channel-deleted, channel-updated, last-messages and member notifications
 * to subscribers.
 */
using System;
using SolnoVio.Models;

namespace SolnoVio.Twilio
{
    /*****************************************************************************/
    #region Delegates

    public delegate void LogLineEventHandler(object sender, LogLineEventArgs e);
    /// <summary>
    /// Each delegate follows the sender-plus-args pattern, with its own args type carrying that
    /// event's payload.
    /// </summary>
    public delegate void MessageAddedEventHandler(object sender, MessageAddedEventArgs e);
    public delegate void ClientCreatedEventHandler(object sender, ClientCreatedEventArgs e);
    public delegate void ChannelCreatedEventHandler(object sender, ChannelCreatedEventArgs e);
    public delegate void ChannelDeletedEventHandler(object sender, ChannelDeletedEventArgs e);
    public delegate void ChannelUpdatedEventHandler(object sender, ChannelUpdatedEventArgs e);
    public delegate void LastMessagesEventHandler(object sender, LastMessagesEventArgs e);
    public delegate void MemberJoinedEventHandler(object sender, MemberJoinedEventArgs e);
    public delegate void MemberLeftEventHandler(object sender, MemberLeftEventArgs e);
    #endregion

    /*****************************************************************************/
    #region Interface

    public interface ITwilioChatHelper
    {
        /// <summary>
        /// Returns void and cannot be awaited, so any result must be observed through the events
        /// below.
        /// </summary>
        void CreateClient(string chatToken);
        void CreateChannel(string friendlyName);
        void LeaveChannel();
        /// <summary>
        /// The type is a free-form string, and status falls back to StatusType.NONE when omitted.
        /// </summary>
        void SendMessage(string message, string type, StatusType status = StatusType.NONE);
        /// <summary>
        /// Takes no count argument, so the implementation decides how many messages are fetched.
        /// </summary>
        void GetLastMessagesWithCount();
        void Shutdown();

        //LogLine
        event LogLineEventHandler LogLine;
        void FireLogLineEvent(LogLine logLine);

        //Message
        event MessageAddedEventHandler MessageAddedEvent;
        void FireMessageAdded(TwilioMessage twilioMessage);

        //Client
        event ClientCreatedEventHandler ClientCreatedEvent;

        //Channel
        event ChannelCreatedEventHandler ChannelCreatedEvent;
        event ChannelDeletedEventHandler ChannelDeletedEvent;
        void FireChannelDeleted();

        // Messages
        event LastMessagesEventHandler LastMessagesEvent;
        /// <summary>
        /// Messages are delivered together as one array, not one event per message.
        /// </summary>
        void FireLastMessages(TwilioMessage[] twilioMessages);

        //Members
        event MemberJoinedEventHandler MemberJoinedEvent;
        void FireMemberJoined(TwilioMember twilioMember);
        event MemberLeftEventHandler MemberLeftEvent;
        /// <summary>
        /// Carries the remaining member count and the channel SID along with the member who left.
        /// </summary>
        void FireMemberLeft(TwilioMember twilioMember, int totalMembers, string channelSid);

        //Channel updated
        void FireChannelUpdated();

        //Device
        void SetDeviceToken(Object token);

        /// <summary>
        /// Looks a channel up by its SID and returns nothing.
        /// </summary>
        void GetChannelBySid(string sid);
    }

    #endregion
}
