// Stand-in of com.twilio.chat.Channels and Channel (Java side of Twilio's chat SDK): getting a
// channel by sid or unique name, creating one, joining and leaving it, its member count, typing,
// and the channel's listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Jvm;

namespace Stubs.Twilio.Chat
{
    [JavaClass("com/twilio/chat/Channels")]
    public sealed class Channels : JavaObject
    {
        readonly ChatClient client;

        internal Channels(ChatClient client) { this.client = client; }

        [Jni("(Ljava/lang/String;Lcom/twilio/chat/CallbackListener;)V")]
        public void getChannel(string channelSidOrUniqueName, CallbackListener listener) =>
            Callbacks.Run(listener, () => client.ChannelOf(client.Service.Send(HttpMethod.Get, "channels/" + Uri.EscapeDataString(channelSidOrUniqueName ?? ""))));

        [Jni("(Ljava/lang/String;Lcom/twilio/chat/Channel$ChannelType;Lcom/twilio/chat/CallbackListener;)V")]
        public void createChannel(string friendlyName, Channel.ChannelType type, CallbackListener listener) =>
            Create(friendlyName, null, type, listener);

        [Jni("()Lcom/twilio/chat/Channels$ChannelBuilder;")]
        public ChannelBuilder channelBuilder() => new ChannelBuilder(this);

        void Create(string friendlyName, string uniqueName, Channel.ChannelType type, CallbackListener listener) =>
            Callbacks.Run(listener, () => client.ChannelOf(client.Service.Send(HttpMethod.Post, "channels", new
            {
                friendlyName,
                uniqueName,
                type = (type ?? Channel.ChannelType.PUBLIC).name().ToLowerInvariant(),
            })));

        /// <summary>
        /// This stub's builder takes only a friendly name, a unique name and a type, while the
        /// SDK's ChannelBuilder also takes attributes through withAttributes.
        /// </summary>
        [JavaClass("com/twilio/chat/Channels$ChannelBuilder")]
        public sealed class ChannelBuilder : JavaObject
        {
            readonly Channels channels;
            string friendlyName;
            string uniqueName;
            Channel.ChannelType type;

            internal ChannelBuilder(Channels channels) { this.channels = channels; }

            [Jni("(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;")]
            public ChannelBuilder withFriendlyName(string friendlyName)
            {
                this.friendlyName = friendlyName;
                return this;
            }

            [Jni("(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;")]
            public ChannelBuilder withUniqueName(string uniqueName)
            {
                this.uniqueName = uniqueName;
                return this;
            }

            [Jni("(Lcom/twilio/chat/Channel$ChannelType;)Lcom/twilio/chat/Channels$ChannelBuilder;")]
            public ChannelBuilder withType(Channel.ChannelType type)
            {
                this.type = type;
                return this;
            }

            [Jni("(Lcom/twilio/chat/CallbackListener;)V")]
            public void build(CallbackListener listener) => channels.Create(friendlyName, uniqueName, type, listener);
        }
    }

    [JavaClass("com/twilio/chat/Channel")]
    public sealed class Channel : JavaObject
    {
        readonly ChatClient client;
        readonly List<object> listeners = new List<object>();
        readonly Messages messages;
        JsonNode json;

        internal Channel(ChatClient client, JsonNode json)
        {
            this.client = client;
            this.json = json;
            messages = new Messages(this);
        }

        internal ChatClient Client => client;

        internal string Sid => (string)json["sid"];

        internal void Update(JsonNode json) => this.json = json;

        [Jni("()Ljava/lang/String;")]
        public string getSid() => Sid;

        [Jni("()Ljava/lang/String;")]
        public string getFriendlyName() => (string)json["friendlyName"];

        [Jni("()Ljava/lang/String;")]
        public string getUniqueName() => (string)json["uniqueName"];

        [Jni("()Lcom/twilio/chat/Channel$ChannelType;")]
        public ChannelType getType() => (string)json["type"] == "private" ? ChannelType.PRIVATE : ChannelType.PUBLIC;

        /// <summary>Joined when the client's identity is among the channel's members.</summary>
        [Jni("()Lcom/twilio/chat/Channel$ChannelStatus;")]
        public ChannelStatus getStatus() =>
            json["members"].AsArray().Any(m => (string)m == client.Identity) ? ChannelStatus.JOINED : ChannelStatus.NOT_PARTICIPATING;

        [Jni("()Lcom/twilio/chat/Messages;")]
        public Messages getMessages() => messages;

        [Jni("()Lcom/twilio/chat/Members;")]
        public Members getMembers() => new Members(this);

        [Jni("(Lcom/twilio/chat/StatusListener;)V")]
        public void join(StatusListener listener) =>
            Callbacks.Run(listener, () =>
            {
                client.Service.Send(HttpMethod.Post, $"channels/{Sid}/members", new { });
                Refresh();
            });

        [Jni("(Lcom/twilio/chat/StatusListener;)V")]
        public void leave(StatusListener listener) =>
            Callbacks.Run(listener, () =>
            {
                client.Service.Send(HttpMethod.Delete, $"channels/{Sid}/members/{Uri.EscapeDataString(client.Identity)}");
                Refresh();
            });

        /// <summary>The number of members, as a java.lang.Long.</summary>
        [Jni("(Lcom/twilio/chat/CallbackListener;)V")]
        public void getMembersCount(CallbackListener listener) =>
            Callbacks.Run(listener, () => (long)Refresh()["membersCount"]);

        /// <summary>Tells the other members this client is typing (its end follows by itself).</summary>
        [Jni("()V")]
        public void typing() => Task.Run(() =>
        {
            try
            {
                client.Service.Send(HttpMethod.Post, $"channels/{Sid}/typing", new { });
            }
            catch (ServiceError e)
            {
                Console.Error.WriteLine("Channel.typing: " + e.Message);
            }
        });

        [Jni("(Lcom/twilio/chat/ChannelListener;)V")]
        public void addListener(JavaObject listener)
        {
            lock (listeners) listeners.Add(listener);
        }

        [Jni("(Lcom/twilio/chat/ChannelListener;)V")]
        public void removeListener(JavaObject listener)
        {
            lock (listeners) listeners.Remove(listener);
        }

        [Jni("()V")]
        public void removeAllListeners()
        {
            lock (listeners) listeners.Clear();
        }

        JsonNode Refresh() => client.ChannelOf(client.Service.Send(HttpMethod.Get, "channels/" + Sid)).json;

        /// <summary>Calls a ChannelListener method on each of the channel's listeners.</summary>
        internal void Fire(string id, params object[] args)
        {
            object[] now;
            lock (listeners) now = listeners.ToArray();
            foreach (var listener in now)
                JavaVM.Call(listener, id, args);
        }

        [JavaClass("com/twilio/chat/Channel$ChannelType")]
        public sealed class ChannelType : JavaEnum
        {
            [Jni("Lcom/twilio/chat/Channel$ChannelType;")]
            public static readonly ChannelType PUBLIC = new ChannelType("PUBLIC", 0);
            [Jni("Lcom/twilio/chat/Channel$ChannelType;")]
            public static readonly ChannelType PRIVATE = new ChannelType("PRIVATE", 1);

            ChannelType(string name, int ordinal) : base(name, ordinal) { }

            [Jni("()I")]
            public int getValue() => ordinal();
        }

        /// <summary>What changed in a channel, as the client listener's onChannelUpdated tells it.</summary>
        [JavaClass("com/twilio/chat/Channel$UpdateReason")]
        public sealed class UpdateReason : JavaEnum
        {
            /// <summary>
            /// Of these reasons this stub's client raises only LAST_MESSAGE, after a new message,
            /// while the SDK also reports changes of status, names, attributes and the other listed
            /// reasons.
            /// </summary>
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason STATUS = new UpdateReason("STATUS", 0);
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason LAST_CONSUMED_MESSAGE_INDEX = new UpdateReason("LAST_CONSUMED_MESSAGE_INDEX", 1);
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason UNIQUE_NAME = new UpdateReason("UNIQUE_NAME", 2);
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason FRIENDLY_NAME = new UpdateReason("FRIENDLY_NAME", 3);
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason ATTRIBUTES = new UpdateReason("ATTRIBUTES", 4);
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason LAST_MESSAGE = new UpdateReason("LAST_MESSAGE", 5);
            [Jni("Lcom/twilio/chat/Channel$UpdateReason;")]
            public static readonly UpdateReason NOTIFICATION_LEVEL = new UpdateReason("NOTIFICATION_LEVEL", 6);

            UpdateReason(string name, int ordinal) : base(name, ordinal) { }

            [Jni("()I")]
            public int getValue() => ordinal();
        }

        [JavaClass("com/twilio/chat/Channel$ChannelStatus")]
        public sealed class ChannelStatus : JavaEnum
        {
            /// <summary>
            /// This stub's getStatus never gives INVITED, only JOINED or NOT_PARTICIPATING, unlike
            /// the SDK, which gives INVITED for a channel the user was invited to.
            /// </summary>
            [Jni("Lcom/twilio/chat/Channel$ChannelStatus;")]
            public static readonly ChannelStatus INVITED = new ChannelStatus("INVITED", 0);
            [Jni("Lcom/twilio/chat/Channel$ChannelStatus;")]
            public static readonly ChannelStatus JOINED = new ChannelStatus("JOINED", 1);
            [Jni("Lcom/twilio/chat/Channel$ChannelStatus;")]
            public static readonly ChannelStatus NOT_PARTICIPATING = new ChannelStatus("NOT_PARTICIPATING", 2);

            ChannelStatus(string name, int ordinal) : base(name, ordinal) { }

            [Jni("()I")]
            public int getValue() => ordinal();
        }
    }
}
