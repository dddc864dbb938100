/*
 * CreateClient must succeed before CreateChannel or GetChannelBySid, because both read client
 * without a check. Results reach callers only as events, never as return values. Client events are
 * hooked when the client is created and unhooked in Shutdown. Channel listeners are attached in
 * Join and removed in LeaveChannel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Twilio.Chat;
using Newtonsoft.Json;
using Solnovio.Shared;
using SolnoVio.Droid;
using SolnoVio.Models;
using SolnoVio.Twilio;
using Xamarin.Forms;
using Action = System.Action;

[assembly: Dependency(typeof(TwilioChatHelper))]
namespace SolnoVio.Droid
{
    /// <summary>
    /// The chat with the doctor on Twilio's chat SDK: one client and the consultation's channel.
    /// The SDK's callbacks (on the main thread) go to ChatTwilioManager, which turns messages and
    /// members into the app's models and raises this helper's events through its Fire methods.
    /// </summary>
    public class TwilioChatHelper : ITwilioChatHelper
    {
        /// <summary>How many of the channel's last messages GetLastMessagesWithCount asks for.</summary>
        const int LastMessagesCount = 50;

        /// <summary>
        /// Set only in Create's success callback and set back to null by Shutdown.
        /// </summary>
        ChatClient client;
        /// <summary>
        /// Set in Join before the join request completes, and cleared first in LeaveChannel.
        /// </summary>
        Channel channel;

        /// <summary>
        /// LogLine and the message, member and last-messages events are raised only through the
        /// Fire methods. ClientCreatedEvent and ChannelCreatedEvent are raised by this helper's own
        /// callbacks.
        /// </summary>
        public event LogLineEventHandler LogLine;
        public event MessageAddedEventHandler MessageAddedEvent;
        public event ClientCreatedEventHandler ClientCreatedEvent;
        public event ChannelCreatedEventHandler ChannelCreatedEvent;
        public event ChannelDeletedEventHandler ChannelDeletedEvent;
        public event LastMessagesEventHandler LastMessagesEvent;
        public event MemberJoinedEventHandler MemberJoinedEvent;
        public event MemberLeftEventHandler MemberLeftEvent;

        public void CreateClient(string chatToken)
        {
            var properties = new ChatClient.ClientProperties.Builder().CreateProperties();
            // On success, the client is kept and its channel events are hooked before
            // ClientCreatedEvent(true) is raised, so a handler can call CreateChannel at once.
            ChatClient.Create(Forms.Context, chatToken, properties, new Callback<ChatClient>(created =>
            {
                client = created;
                client.ChannelDeleted += OnChannelDeleted;
                client.ChannelUpdated += OnChannelUpdated;
                Logger.Info(this, "client created for " + client.MyIdentity);
                ClientCreatedEvent?.Invoke(this, new ClientCreatedEventArgs(true));
            }, error =>
            {
                // On failure, client keeps its old value (null on a first attempt) and
                // ClientCreatedEvent(false) is raised.
                Logger.Error(this, "client not created: " + error.Message);
                ClientCreatedEvent?.Invoke(this, new ClientCreatedEventArgs(false));
            }));
        }

        /// <summary>
        /// Joins the channel of that unique name (the room the server made for the patient),
        /// creating it when the chat service has none; ChannelCreatedEvent tells how it went.
        /// </summary>
        public void CreateChannel(string friendlyName)
        {
            // Any error from the name lookup is taken to mean no such channel. A private channel
            // is then built with the name as both its unique and friendly name, and its result
            // goes to Join or NotJoined.
            client.Channels.GetChannel(friendlyName, new Callback<Channel>(Join, error =>
            {
                Logger.Info(this, "no channel " + friendlyName + " (" + error.Message + "), creating it");
                client.Channels.InvokeChannelBuilder().WithUniqueName(friendlyName).WithFriendlyName(friendlyName)
                    .WithType(Channel.ChannelType.Private).Build(new Callback<Channel>(Join, NotJoined));
            }));
        }

        public void GetChannelBySid(string sid)
        {
            // A lookup by sid creates nothing, so a failure goes straight to NotJoined.
            client.Channels.GetChannel(sid, new Callback<Channel>(Join, NotJoined));
        }

        /// <summary>
        /// Listeners are attached before any join request. If the status is already Joined, the
        /// Join call is skipped and Joined runs directly.
        /// </summary>
        void Join(Channel found)
        {
            channel = found;
            channel.MessageAdded += OnMessageAdded;
            channel.MemberAdded += OnMemberAdded;
            channel.MemberDeleted += OnMemberDeleted;
            if (channel.Status == Channel.ChannelStatus.Joined)
            {
                Joined();
                return;
            }
            channel.Join(new Status(Joined, NotJoined));
        }

        /// <summary>The members already in the channel are told as those who join later are.</summary>
        void Joined()
        {
            // Success is raised before the member list is walked.
            ChannelCreatedEvent?.Invoke(this, new ChannelCreatedEventArgs(true));
            foreach (var member in channel.Members.MembersList)
                ChatTwilioManager.MemberJoined(member);
        }

        /// <summary>
        /// Handles failures of the sid lookup, the build and the join. A failure of the name lookup
        /// leads to building instead.
        /// </summary>
        void NotJoined(ErrorInfo error)
        {
            Logger.Error(this, "channel not joined: " + error.Message);
            ChannelCreatedEvent?.Invoke(this, new ChannelCreatedEventArgs(false));
        }

        public void LeaveChannel()
        {
            // With no channel there is nothing to leave, so a second call does nothing.
            if (channel == null)
                return;
            // The field is cleared and the listeners removed before Leave. The local copy still
            // gives the name for the success log.
            var leaving = channel;
            channel = null;
            leaving.RemoveAllListeners();
            leaving.Leave(new Status(() => Logger.Info(this, "left " + leaving.UniqueName), error => Logger.Error(this, "leaving: " + error.Message)));
        }

        public void SendMessage(string message, string type, StatusType status = StatusType.NONE)
        {
            if (channel == null)
            {
                Logger.Error(this, "no channel to send to");
                return;
            }
            // The status is written as its enum name, so StatusType.NONE gives the text NONE, and
            // null fields are left out. The JSON text is then parsed into a JSONObject for the
            // SDK.
            var attributes = JsonConvert.SerializeObject(new AttributesJson(type, status.ToString()),
                new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            var options = Message.InvokeOptions().WithBody(message).WithAttributes(new JsonAttributes(new Org.Json.JSONObject(attributes)));
            // Success does nothing here; only a failure is logged.
            channel.Messages.SendMessage(options, new Callback<Message>(sent => { }, error => Logger.Error(this, "message not sent: " + error.Message)));
        }

        public void GetLastMessagesWithCount()
        {
            // With no channel, nothing is requested and no event follows. Otherwise up to 50
            // messages are passed on as an object array.
            channel?.Messages.GetLastMessages(LastMessagesCount, new Callback<IList<Message>>(
                messages => ChatTwilioManager.LastMessages(messages.Cast<object>().ToArray()),
                error => Logger.Error(this, "last messages: " + error.Message)));
        }

        public void Shutdown()
        {
            // Events are unhooked before shutdown and dispose. Setting client to null makes a
            // second Shutdown do nothing, and CreateClient starts over.
            if (client == null)
                return;
            client.ChannelDeleted -= OnChannelDeleted;
            client.ChannelUpdated -= OnChannelUpdated;
            client.Shutdown();
            client.Dispose();
            client = null;
        }

        public void SetDeviceToken(object token)
        {
            try
            {
                // With no client the token is dropped without a log. A Java exception thrown by
                // the call and an error sent to the Status listener are both logged.
                client?.RegisterFCMToken(new ChatClient.FCMToken(token.ToString()), new Status(() => { }, error => Logger.Error(this, "device token: " + error.Message)));
            }
            catch (Java.Lang.Throwable e)
            {
                Logger.Error(this, "device token: " + e.Message);
            }
        }

        void OnMessageAdded(object sender, Com.Twilio.Chat.MessageAddedEventArgs e) =>
            ChatTwilioManager.MessageAdded(client, channel, e.P0, null);

        void OnMemberAdded(object sender, MemberAddedEventArgs e) => ChatTwilioManager.MemberJoined(e.P0);

        /// <summary>The members left in the channel are counted before the app hears of it.</summary>
        void OnMemberDeleted(object sender, MemberDeletedEventArgs e)
        {
            // The sid is read now, so the later count callback names this channel even if
            // LeaveChannel clears the field first. The long count is cast to int.
            var sid = channel?.Sid;
            channel?.GetMembersCount(new Callback<long>(
                count => ChatTwilioManager.MemberLeft(e.P0, (int)count, sid),
                error => Logger.Error(this, "members count: " + error.Message)));
        }

        void OnChannelDeleted(object sender, Com.Twilio.Chat.ChannelDeletedEventArgs e)
        {
            // Only the deletion of this helper's channel, matched by sid, is passed on.
            if (channel != null && e.P0.Sid == channel.Sid)
                ChatTwilioManager.ChannelDeleted();
        }

        void OnChannelUpdated(object sender, Com.Twilio.Chat.ChannelUpdatedEventArgs e) =>
            ChatTwilioManager.ChannelUpdated(client, e.P0, e.P1);

        public void FireLogLineEvent(LogLine logLine) => LogLine?.Invoke(this, new LogLineEventArgs(logLine));

        public void FireMessageAdded(TwilioMessage twilioMessage) =>
            MessageAddedEvent?.Invoke(this, new SolnoVio.Twilio.MessageAddedEventArgs(twilioMessage));

        public void FireChannelDeleted() => ChannelDeletedEvent?.Invoke(this, new SolnoVio.Twilio.ChannelDeletedEventArgs(true));

        public void FireLastMessages(TwilioMessage[] twilioMessages) =>
            LastMessagesEvent?.Invoke(this, new LastMessagesEventArgs(twilioMessages));

        public void FireMemberJoined(TwilioMember twilioMember) => MemberJoinedEvent?.Invoke(this, new MemberJoinedEventArgs(twilioMember));

        public void FireMemberLeft(TwilioMember twilioMember, int totalMembers, string channelSid) =>
            MemberLeftEvent?.Invoke(this, new MemberLeftEventArgs(twilioMember, totalMembers, channelSid));

        /// <summary>The app keeps nothing of a channel's update; it is only logged.</summary>
        public void FireChannelUpdated() => Logger.Info(this, "channel updated");

        public override string ToString() => "TwilioChatHelper";

        /// <summary>An SDK answer handed to the helper's code.</summary>
        class Callback<T> : CallbackListener<T>
        {
            /// <summary>
            /// Adapts the SDK's generic listener to two delegates: OnSuccess hands the result to
            /// success, and OnError hands the error to failure.
            /// </summary>
            readonly Action<T> success;
            readonly Action<ErrorInfo> failure;

            public Callback(Action<T> success, Action<ErrorInfo> failure)
            {
                this.success = success;
                this.failure = failure;
            }

            public override void OnSuccess(T result) => success(result);

            public override void OnError(ErrorInfo errorInfo) => failure(errorInfo);
        }

        class Status : StatusListener
        {
            /// <summary>
            /// The same adapter for operations with no result, built on StatusListener, whose
            /// abstract OnSuccess has to be overridden.
            /// </summary>
            readonly Action success;
            readonly Action<ErrorInfo> failure;

            public Status(Action success, Action<ErrorInfo> failure)
            {
                this.success = success;
                this.failure = failure;
            }

            public override void OnSuccess() => success();

            public override void OnError(ErrorInfo errorInfo) => failure(errorInfo);
        }
    }
}
