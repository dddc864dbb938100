// Stand-in of com.twilio.chat.Messages, Message, Attributes, Members and Member (Java side of
// Twilio's chat SDK): sending a message with a body and JSON attributes, reading the last messages
// or one by index, a channel's members, and what a message and a member tell.
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json.Nodes;
using Jvm;

namespace Stubs.Twilio.Chat
{
    [JavaClass("com/twilio/chat/Messages")]
    public sealed class Messages : JavaObject
    {
        readonly Channel channel;

        internal Messages(Channel channel) { this.channel = channel; }

        string Path => $"channels/{channel.Sid}/messages";

        [Jni("(Lcom/twilio/chat/Message$Options;Lcom/twilio/chat/CallbackListener;)V")]
        public void sendMessage(Message.Options options, CallbackListener listener) =>
            Callbacks.Run(listener, () => new Message(channel, channel.Client.Service.Send(HttpMethod.Post, Path, new
            {
                body = options.Body,
                attributes = options.Attributes?.toString() ?? "{}",
            })));

        /// <summary>The last messages (at most count), oldest first, as a java.util.List.</summary>
        [Jni("(ILcom/twilio/chat/CallbackListener;)V")]
        public void getLastMessages(int count, CallbackListener listener) =>
            Callbacks.Run(listener, () =>
            {
                var list = new List<object>();
                foreach (var json in channel.Client.Service.Send(HttpMethod.Get, Path + "?last=" + count).AsArray())
                    list.Add(new Message(channel, json));
                return list;
            });

        [Jni("(JLcom/twilio/chat/CallbackListener;)V")]
        public void getMessageByIndex(long index, CallbackListener listener) =>
            Callbacks.Run(listener, () => new Message(channel, channel.Client.Service.Send(HttpMethod.Get, $"{Path}/{index}")));
    }

    [JavaClass("com/twilio/chat/Message")]
    public sealed class Message : JavaObject
    {
        readonly Channel channel;
        readonly JsonNode json;

        internal Message(Channel channel, JsonNode json)
        {
            this.channel = channel;
            this.json = json;
        }

        [Jni("()Ljava/lang/String;")]
        public string getSid() => (string)json["sid"];

        [Jni("()Ljava/lang/String;")]
        public string getAuthor() => (string)json["author"];

        [Jni("()Ljava/lang/String;")]
        public string getMessageBody() => (string)json["body"];

        /// <summary>When it was sent, as ISO 8601 text in UTC.</summary>
        [Jni("()Ljava/lang/String;")]
        public string getDateCreated() => (string)json["dateCreated"];

        [Jni("()J")]
        public long getMessageIndex() => (long)json["index"];

        [Jni("()Lcom/twilio/chat/Attributes;")]
        public Attributes getAttributes() => new Attributes((string)json["attributes"]);

        [Jni("()Ljava/lang/String;")]
        public string getChannelSid() => channel.Sid;

        [Jni("()Lcom/twilio/chat/Channel;")]
        public Channel getChannel() => channel;

        [Jni("()Lcom/twilio/chat/Message$Options;")]
        public static Options options() => new Options();

        [JavaClass("com/twilio/chat/Message$Options")]
        public sealed class Options : JavaObject
        {
            internal string Body { get; private set; }

            internal Attributes Attributes { get; private set; }

            [Jni("(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;")]
            public Options withBody(string body)
            {
                Body = body;
                return this;
            }

            [Jni("(Lcom/twilio/chat/Attributes;)Lcom/twilio/chat/Message$Options;")]
            public Options withAttributes(Attributes attributes)
            {
                Attributes = attributes;
                return this;
            }
        }
    }

    /// <summary>A message's or channel's JSON attributes; toString() is the JSON text.</summary>
    [JavaClass("com/twilio/chat/Attributes")]
    public sealed class Attributes : JavaObject
    {
        readonly string text;

        [Jni("(Lorg/json/JSONObject;)V")]
        public Attributes(JSONObject jsonObject) { text = jsonObject.toString(); }

        internal Attributes(string text) { this.text = string.IsNullOrEmpty(text) ? "{}" : text; }

        public override string toString() => text;
    }

    [JavaClass("com/twilio/chat/Members")]
    public sealed class Members : JavaObject
    {
        readonly Channel channel;

        internal Members(Channel channel) { this.channel = channel; }

        /// <summary>The channel's members now, as a java.util.List.</summary>
        [Jni("()Ljava/util/List;")]
        public List<object> getMembersList()
        {
            var list = new List<object>();
            foreach (var json in channel.Client.Service.Send(HttpMethod.Get, $"channels/{channel.Sid}/members").AsArray())
                list.Add(new Member(json));
            return list;
        }
    }

    [JavaClass("com/twilio/chat/Member")]
    public sealed class Member : JavaObject
    {
        readonly JsonNode json;

        internal Member(JsonNode json) { this.json = json; }

        [Jni("()Ljava/lang/String;")]
        public string getSid() => (string)json["sid"];

        [Jni("()Ljava/lang/String;")]
        public string getIdentity() => (string)json["identity"];
    }
}
