/*
 * Tests the chat binding end to end against a fresh backend. Each test gets a real chat token over
 * HTTP, connects a ChatClient with it, and drives channels, messages and members through the
 * binding, while the doctor's actions go in as raw HTTP calls. The nested Callback and Status
 * listeners turn the SDK's callbacks into Tasks. Wait blocks on each task for at most ten seconds,
 * so an SDK that never answers fails the test instead of hanging it. The constructor points the
 * process-wide SOLNOVIO_SERVER variable at this test's server, and Dispose puts the old value
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.App;
using Com.Twilio.Chat;
using Xunit;

namespace Solnovio.Tests
{
    /// <summary>
    /// The chat binding (003) on the Java VM stand-in and the Twilio SDK stand-in, against the
    /// backend's chat service; the doctor's side is plain HTTP, as curl would do it.
    /// </summary>
    public sealed class ChatBindingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// server and its own data.
        /// </summary>
        readonly Server server = new Server();
        /// <summary>
        /// Read by the field initializer, before the constructor overwrites it. Dispose writes it
        /// back, and a null here removes the variable again.
        /// </summary>
        readonly string setting = Environment.GetEnvironmentVariable("SOLNOVIO_SERVER");
        /// <summary>
        /// Relative request paths resolve against the server URL that the constructor assigns.
        /// </summary>
        readonly HttpClient http = new HttpClient();
        /// <summary>
        /// Every client made by Connect is recorded here so that Dispose can shut each one down.
        /// </summary>
        readonly List<ChatClient> clients = new List<ChatClient>();

        public ChatBindingTests()
        {
            // Sets the variable to this test's server. The previous value is already saved in
            // setting.
            Environment.SetEnvironmentVariable("SOLNOVIO_SERVER", server.Url);
            http.BaseAddress = new Uri(server.Url);
        }

        public void Dispose()
        {
            // Connected clients are shut down before the server goes away. The environment is
            // restored in between.
            foreach (var client in clients)
                client.Shutdown();
            Environment.SetEnvironmentVariable("SOLNOVIO_SERVER", setting);
            server.Dispose();
        }

        [Fact]
        public void ClientConnectsWithTheTokenOfTheMediaChannels()
        {
            // The token is issued for the identity that ChatToken requests, so MyIdentity must
            // echo that identity.
            var client = Connect(ChatToken());
            Assert.Equal("ana.lopez", client.MyIdentity);
            Assert.Same(ChatClient.ClientConnectionState.Connected, client.ConnectionState);
        }

        [Fact]
        public void ChannelIsFoundByUniqueNameJoinedLeftCreatedAndDeleted()
        {
            var client = Connect(ChatToken());
            // The channel exists because ChatToken created it under the user's name. The user is
            // not a participant until Join.
            var channel = GetChannel(client, "ana.lopez");
            Assert.Equal("ana.lopez", channel.UniqueName);
            Assert.Same(Channel.ChannelStatus.NotParticipating, channel.Status);
            // Same requires the client to return one Channel object, whether it is looked up by
            // unique name or by sid.
            Assert.Same(channel, GetChannel(client, channel.Sid));

            // Status.Of passes a fresh listener to Join, and Wait blocks until that listener
            // reports success.
            Wait(Status.Of(channel.Join));
            Assert.Same(Channel.ChannelStatus.Joined, channel.Status);
            Wait(Status.Of(channel.Leave));
            Assert.Same(Channel.ChannelStatus.NotParticipating, channel.Status);

            var created = new Callback<Channel>();
            // Build reports the new channel through the callback instead of returning it.
            client.Channels.InvokeChannelBuilder().WithUniqueName("consulta-7").WithFriendlyName("Consulta 7").WithType(Channel.ChannelType.Private).Build(created);
            var consultation = Wait(created.Result);
            Assert.Equal("Consulta 7", consultation.FriendlyName);
            Assert.Same(Channel.ChannelType.Private, GetChannel(client, "consulta-7").Type);

            // The doctor ends the consultation: its members' clients are told.
            var deleted = new TaskCompletionSource<Channel>();
            // Subscribed before the deletion is sent, so the event cannot be missed. TrySetResult
            // ignores any repeated event.
            client.ChannelDeleted += (sender, e) => deleted.TrySetResult(e.P0);
            // Joins first, because the deletion is told to the channel's members.
            Wait(Status.Of(consultation.Join));
            // A null body makes Send post the request with no content.
            Assert.True(Send(HttpMethod.Delete, "twilio/channels/consulta-7", null));
            // The event must carry the very object the client already holds.
            Assert.Same(consultation, Wait(deleted.Task));
        }

        [Fact]
        public void MessagesGoToTheDoctorAndTheDoctorsComeThroughMessageAdded()
        {
            // Connects a new client and joins the user's own channel.
            var channel = JoinedChannel();
            // Adds the doctor as a member before any of the doctor's messages are posted.
            Doctor("members", new { identity = "dra.ruiz" });
            var added = new TaskCompletionSource<Message>();
            // Filters on the author, so the user's own message below cannot complete the task if
            // it is also reported here.
            channel.MessageAdded += (sender, e) => { if (e.P0.Author == "dra.ruiz") added.TrySetResult(e.P0); };

            var sent = new Callback<Message>();
            var attributes = new JsonAttributes(new Org.Json.JSONObject("{\"type\":\"Text\",\"status\":\"NONE\"}"));
            channel.Messages.SendMessage(Message.InvokeOptions().WithBody("Me duele la cabeza").WithAttributes(attributes), sent);
            // The first message in a fresh channel gets index 0. The doctor's reply later gets
            // index 1.
            Assert.Equal(0, Wait(sent.Result).MessageIndex);
            // Single asserts that the server holds exactly one message. Attributes are stored as a
            // raw JSON string and compared as text, so key order and spacing matter.
            var atDoctor = Read("twilio/channels/ana.lopez/messages").AsArray().Single();
            Assert.Equal("ana.lopez", (string)atDoctor["author"]);
            Assert.Equal("Me duele la cabeza", (string)atDoctor["body"]);
            Assert.Equal("{\"type\":\"Text\",\"status\":\"NONE\"}", (string)atDoctor["attributes"]);

            // The attributes go in as a JSON object. The binding must hand them back as compact
            // text.
            Doctor("messages", new { author = "dra.ruiz", body = "Hola Ana", attributes = new { type = "Text" } });
            var message = Wait(added.Task);
            Assert.Equal("Hola Ana", message.MessageBody);
            Assert.Equal("{\"type\":\"Text\"}", message.Attributes.ToString());
            Assert.Equal(1, message.MessageIndex);
            // Parse throws on a malformed timestamp, which fails the test.
            DateTime.Parse(message.DateCreated);

            var last = new Callback<IList<Message>>();
            // Asks for more messages than exist. Both come back, oldest first.
            channel.Messages.GetLastMessages(10, last);
            Assert.Equal(new[] { "Me duele la cabeza", "Hola Ana" }, Wait(last.Result).Select(m => m.MessageBody));
            var first = new Callback<Message>();
            // Index 0 is the user's own message.
            channel.Messages.GetMessageByIndex(0, first);
            Assert.Equal("ana.lopez", Wait(first.Result).Author);
        }

        [Fact]
        public void MembersJoiningTypingAndLeavingAreTold()
        {
            var channel = JoinedChannel();
            var joined = new TaskCompletionSource<Member>();
            var typing = new TaskCompletionSource<Member>();
            var left = new TaskCompletionSource<Member>();
            // Filtered on identity so that only the doctor's joining completes the task.
            channel.MemberAdded += (sender, e) => { if (e.P0.Identity == "dra.ruiz") joined.TrySetResult(e.P0); };
            // The member is the event's second argument.
            channel.TypingStarted += (sender, e) => typing.TrySetResult(e.P1);
            channel.MemberDeleted += (sender, e) => left.TrySetResult(e.P0);

            Doctor("members", new { identity = "dra.ruiz" });
            // Sids of new members must start with "MB".
            Assert.StartsWith("MB", Wait(joined.Task).Sid);
            var count = new Callback<long>();
            channel.GetMembersCount(count);
            // Two members: the user, who joined, and the doctor.
            Assert.Equal(2L, Wait(count.Result));
            Doctor("typing", new { identity = "dra.ruiz" });
            Assert.Equal("dra.ruiz", Wait(typing.Task).Identity);
            // Removing a member is a DELETE on the member's path under the channel.
            Assert.True(Send(HttpMethod.Delete, "twilio/channels/ana.lopez/members/dra.ruiz", null));
            Assert.Equal("dra.ruiz", Wait(left.Task).Identity);
        }

        [Fact]
        public void BadTokenUnknownChannelAndAMemberJavaLacksFail()
        {
            var refused = new Callback<ChatClient>();
            // A malformed token must fail through OnError, not throw.
            ChatClient.Create(new Activity(), "not-a-token", new ChatClient.ClientProperties.Builder().CreateProperties(), refused);
            var error = Wait(refused.Error);
            Assert.Equal(20101, error.Code);
            Assert.Equal("Invalid Access Token", error.Message);

            var client = Connect(ChatToken());
            var missing = new Callback<Channel>();
            client.Channels.GetChannel("no-such-channel", missing);
            // An unknown name fails with the asserted error code rather than returning null.
            Assert.Equal(50300, Wait(missing.Error).Code);

            // This call reaches a Java method that the Java side does not have. The failure
            // surfaces as a Java.Lang.Throwable whose message names NoSuchMethodError.
            var thrown = Assert.Throws<Java.Lang.Throwable>(() => ChatClient.SetLogLevel(ChatClient.LogLevel.Debug));
            Assert.Contains("NoSuchMethodError", thrown.Message);
        }

        /// <summary>A chat token as the app gets one: signed in, its room made, then the token.</summary>
        string ChatToken()
        {
            // Logs in and takes the bearer token from data.token of the response.
            var bearer = (string)Post("main/account/login", new { username = "ana.lopez", password = "Solnovio1!" }, null)["data"]["token"];
            // The same request object is used for both calls, so the channel that is created and
            // the token's identity match.
            var request = new { identity = "ana.lopez", uniqueName = "ana.lopez", type = "chat" };
            // The media channel is created before its token is requested.
            Post("main/media-channels", request, bearer);
            return (string)Post("main/media-channels/auth", request, bearer)["data"]["token"];
        }

        JsonNode Post(string path, object body, string bearer)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = JsonContent.Create(body) };
            // The API key comes from the server's own settings, so it matches whatever the server
            // currently expects.
            request.Headers.Add("x-api-key", server.Store.Settings.twilioApiKey);
            if (bearer != null)
                request.Headers.Add("Authorization", "Bearer " + bearer);
            var response = http.SendAsync(request).Result;
            // The path is the assertion message, which names the step that failed.
            Assert.True(response.IsSuccessStatusCode, path);
            return JsonNode.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>The doctor's side, as with curl.</summary>
        void Doctor(string what, object body) =>
            Assert.True(Send(HttpMethod.Post, "twilio/channels/ana.lopez/" + what, body), what);

        /// <summary>
        /// Returns the success flag instead of asserting, so each caller decides what to check.
        /// </summary>
        bool Send(HttpMethod method, string path, object body) =>
            http.SendAsync(new HttpRequestMessage(method, path) { Content = body == null ? null : JsonContent.Create(body) }).Result.IsSuccessStatusCode;

        JsonNode Read(string path) => JsonNode.Parse(http.GetStringAsync(path).Result);

        ChatClient Connect(string token)
        {
            // A new Activity serves as the context for each client.
            var created = new Callback<ChatClient>();
            ChatClient.Create(new Activity(), token, new ChatClient.ClientProperties.Builder().CreateProperties(), created);
            var client = Wait(created.Result);
            clients.Add(client);
            return client;
        }

        /// <summary>
        /// GetChannel accepts either a sid or a unique name.
        /// </summary>
        static Channel GetChannel(ChatClient client, string sidOrUniqueName)
        {
            var found = new Callback<Channel>();
            client.Channels.GetChannel(sidOrUniqueName, found);
            return Wait(found.Result);
        }

        Channel JoinedChannel()
        {
            var channel = GetChannel(Connect(ChatToken()), "ana.lopez");
            Wait(Status.Of(channel.Join));
            return channel;
        }

        /// <summary>
        /// Result rethrows a faulted task's exception wrapped in an AggregateException. A task that
        /// is still pending after ten seconds fails the assertion first.
        /// </summary>
        static T Wait<T>(Task<T> task)
        {
            Assert.True(task.Wait(TimeSpan.FromSeconds(10)), "no answer in time");
            return task.Result;
        }

        /// <summary>
        /// Bridges a CallbackListener to two tasks. OnSuccess completes Result. OnError completes
        /// Error and also faults Result, so a test waiting on Result fails straight away with the
        /// SDK's message.
        /// </summary>
        sealed class Callback<T> : CallbackListener<T>
        {
            readonly TaskCompletionSource<T> result = new TaskCompletionSource<T>();
            readonly TaskCompletionSource<ErrorInfo> error = new TaskCompletionSource<ErrorInfo>();

            public Task<T> Result => result.Task;

            public Task<ErrorInfo> Error => error.Task;

            public override void OnSuccess(T value) => result.TrySetResult(value);

            public override void OnError(ErrorInfo errorInfo)
            {
                error.TrySetResult(errorInfo);
                result.TrySetException(new Exception(errorInfo.Message));
            }
        }

        /// <summary>
        /// Bridges a StatusListener to a task that completes with true on success and faults on
        /// error.
        /// </summary>
        sealed class Status : StatusListener
        {
            readonly TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();

            /// <summary>Starts an operation with a new listener; its task ends when it succeeds.</summary>
            public static Task<bool> Of(Action<StatusListener> operation)
            {
                // The operation receives the listener synchronously, before the task is handed
                // back, so no callback can be missed.
                var status = new Status();
                operation(status);
                return status.done.Task;
            }

            public override void OnSuccess() => done.TrySetResult(true);

            public override void OnError(ErrorInfo errorInfo) => done.TrySetException(new Exception(errorInfo.Message));
        }
    }
}
