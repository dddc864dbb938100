// Stand-in of com.twilio.chat.ChatClient (Java side of Twilio's chat SDK): a client made from an
// access token, its channels, and the events the chat service streams to it, handed to the client
// and channel listeners on the main thread (a new message also updates its channel's last message).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading;
using Android.OS;
using Jvm;

namespace Stubs.Twilio.Chat
{
    [JavaClass("com/twilio/chat/ChatClient")]
    public sealed class ChatClient : JavaObject
    {
        readonly Dictionary<string, Channel> channels = new Dictionary<string, Channel>();
        readonly CancellationTokenSource stop = new CancellationTokenSource();
        readonly Channels channelList;
        long lastEvent;
        object listener;
        ConnectionState state = ConnectionState.CONNECTED;

        ChatClient(TwilioService service, string identity, long lastEvent)
        {
            Service = service;
            Identity = identity;
            this.lastEvent = lastEvent;
            channelList = new Channels(this);
        }

        internal TwilioService Service { get; }

        internal string Identity { get; }

        /// <summary>Connects with the token; the listener gets the client, or the service's error.</summary>
        [Jni("(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/chat/ChatClient$Properties;Lcom/twilio/chat/CallbackListener;)V")]
        public static void create(JavaObject context, string token, Properties properties, CallbackListener listener)
        {
            // The context and properties arguments go unused in this stub, while the SDK uses the
            // Android context and applies the properties to the new client.
            var service = new TwilioService(token);
            Callbacks.Run(listener, () =>
            {
                var me = service.Send(HttpMethod.Get, "connect");
                var client = new ChatClient(service, (string)me["identity"], (long)me["lastEventId"]);
                _ = service.Listen(() => Interlocked.Read(ref client.lastEvent), client.OnEvent, client.OnConnected, client.stop.Token);
                return client;
            });
        }

        [Jni("()Lcom/twilio/chat/Channels;")]
        public Channels getChannels() => channelList;

        [Jni("()Ljava/lang/String;")]
        public string getMyIdentity() => Identity;

        [Jni("()Lcom/twilio/chat/ChatClient$ConnectionState;")]
        public ConnectionState getConnectionState() => state;

        [Jni("(Lcom/twilio/chat/ChatClientListener;)V")]
        public void setListener(JavaObject listener) => this.listener = listener;

        [Jni("()V")]
        public void removeListener() => listener = null;

        [Jni("(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V")]
        public void updateToken(string token, StatusListener listener) =>
            Callbacks.Run(listener, () =>
            {
                new TwilioService(token).Send(HttpMethod.Get, "connect");
                Service.Token = token;
            });

        [Jni("()V")]
        public void shutdown()
        {
            stop.Cancel();
            state = ConnectionState.DISCONNECTED;
        }

        [Jni("()V")]
        public void dispose() => shutdown();

        /// <summary>The client's one Channel of a channel the service describes, brought up to date.</summary>
        internal Channel ChannelOf(JsonNode json)
        {
            var sid = (string)json["sid"];
            lock (channels)
            {
                if (channels.TryGetValue(sid, out var channel))
                    channel.Update(json);
                else
                    channels[sid] = channel = new Channel(this, json);
                return channel;
            }
        }

        void OnConnected(bool connected)
        {
            // This stub only ever reports CONNECTED or CONNECTING here, while the SDK also reports
            // states such as DENIED, ERROR and FATAL_ERROR.
            var now = connected ? ConnectionState.CONNECTED : ConnectionState.CONNECTING;
            if (now == state || stop.IsCancellationRequested)
                return;
            state = now;
            Callbacks.Post(listener, "onConnectionStateChange.(Lcom/twilio/chat/ChatClient$ConnectionState;)V", now);
        }

        void OnEvent(JsonNode e)
        {
            Interlocked.Exchange(ref lastEvent, (long)e["id"]);
            Looper.MainLooper.Post(() =>
            {
                if (stop.IsCancellationRequested)
                    return;
                var channel = ChannelOf(e["channel"]);
                // Event types other than these six are dropped. Besides onConnectionStateChange,
                // the client listener only hears onChannelUpdated for a new message and
                // onChannelDeleted, while the SDK's ChatClientListener also has callbacks such as
                // onChannelAdded, onChannelJoined and onChannelInvited.
                switch ((string)e["type"])
                {
                    case "messageAdded":
                        channel.Fire("onMessageAdded.(Lcom/twilio/chat/Message;)V", new Message(channel, e["message"]));
                        if (listener != null)
                            JavaVM.Call(listener, "onChannelUpdated.(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Channel$UpdateReason;)V", channel, Channel.UpdateReason.LAST_MESSAGE);
                        break;
                    case "memberAdded":
                        channel.Fire("onMemberAdded.(Lcom/twilio/chat/Member;)V", new Member(e["member"]));
                        break;
                    case "memberDeleted":
                        channel.Fire("onMemberDeleted.(Lcom/twilio/chat/Member;)V", new Member(e["member"]));
                        break;
                    case "typingStarted":
                        channel.Fire("onTypingStarted.(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V", channel, new Member(e["member"]));
                        break;
                    case "typingEnded":
                        channel.Fire("onTypingEnded.(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V", channel, new Member(e["member"]));
                        break;
                    case "channelDeleted":
                        lock (channels) channels.Remove(channel.Sid);
                        if (listener != null)
                            JavaVM.Call(listener, "onChannelDeleted.(Lcom/twilio/chat/Channel;)V", channel);
                        break;
                }
            });
        }

        [JavaClass("com/twilio/chat/ChatClient$ConnectionState")]
        public sealed class ConnectionState : JavaEnum
        {
            [Jni("Lcom/twilio/chat/ChatClient$ConnectionState;")]
            public static readonly ConnectionState CONNECTING = new ConnectionState("CONNECTING", 0);
            [Jni("Lcom/twilio/chat/ChatClient$ConnectionState;")]
            public static readonly ConnectionState CONNECTED = new ConnectionState("CONNECTED", 1);
            [Jni("Lcom/twilio/chat/ChatClient$ConnectionState;")]
            public static readonly ConnectionState DISCONNECTED = new ConnectionState("DISCONNECTED", 2);
            [Jni("Lcom/twilio/chat/ChatClient$ConnectionState;")]
            public static readonly ConnectionState DENIED = new ConnectionState("DENIED", 3);
            [Jni("Lcom/twilio/chat/ChatClient$ConnectionState;")]
            public static readonly ConnectionState ERROR = new ConnectionState("ERROR", 4);
            [Jni("Lcom/twilio/chat/ChatClient$ConnectionState;")]
            public static readonly ConnectionState FATAL_ERROR = new ConnectionState("FATAL_ERROR", 5);

            ConnectionState(string name, int ordinal) : base(name, ordinal) { }

            [Jni("()I")]
            public int getValue() => ordinal();
        }

        /// <summary>The client's settings; the stand-in has none to apply.</summary>
        [JavaClass("com/twilio/chat/ChatClient$Properties")]
        public sealed class Properties : JavaObject
        {
            [JavaClass("com/twilio/chat/ChatClient$Properties$Builder")]
            public sealed class Builder : JavaObject
            {
                [Jni("()V")]
                public Builder() { }

                [Jni("()Lcom/twilio/chat/ChatClient$Properties;")]
                public Properties createProperties() => new Properties();
            }
        }
    }
}
