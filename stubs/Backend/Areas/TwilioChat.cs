// Twilio's chat service: channels, their members and messages, kept in memory, and the events
// each member's client receives (a server-sent stream). The chat SDK stand-in (stubs/Twilio) calls
// it with an access token (Authorization: Bearer); a doctor calls it with curl, naming an identity
// in the body. Errors answer Twilio's way: { code, message, status }.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;

namespace Stubs.Backend
{
    public class ChatChannel
    {
        public string sid { get; set; }
        public string uniqueName { get; set; }
        public string friendlyName { get; set; }
        public string type { get; set; }
        public string createdBy { get; set; }
        public string attributes { get; set; } = "{}";
        public DateTime dateCreated { get; set; } = DateTime.UtcNow;
        public DateTime dateUpdated { get; set; } = DateTime.UtcNow;
        public List<ChatMember> members { get; set; } = new List<ChatMember>();
        public List<ChatMessage> messages { get; set; } = new List<ChatMessage>();
        /// <summary>Who is typing, and how many times since they started (it ends when no newer one came).</summary>
        public readonly Dictionary<string, int> typing = new Dictionary<string, int>();
    }

    public class ChatMember
    {
        public string sid { get; set; }
        public string identity { get; set; }
        public DateTime dateCreated { get; set; } = DateTime.UtcNow;
    }

    public class ChatMessage
    {
        public string sid { get; set; }
        public long index { get; set; }
        public string author { get; set; }
        public string body { get; set; }
        public string attributes { get; set; }
        public DateTime dateCreated { get; set; } = DateTime.UtcNow;
    }

    public class ChatEvent
    {
        public long id;
        public HashSet<string> to;
        public JsonObject json;
    }

    /// <summary>A Twilio service's events, numbered; each client's stream reads those sent to it.</summary>
    public class EventLog
    {
        public readonly List<ChatEvent> Events = new List<ChatEvent>();
        /// <summary>Completed (and replaced) each time an event is added.</summary>
        public TaskCompletionSource Changed = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

        public long LastEventId => Events.Count == 0 ? 0 : Events[^1].id;

        /// <summary>Adds the event of that type for those identities and wakes the streams.</summary>
        public void Publish(string type, HashSet<string> to, JsonObject json)
        {
            var e = new ChatEvent { id = LastEventId + 1, to = to, json = json };
            json["id"] = e.id;
            json["type"] = type;
            Events.Add(e);
            var changed = Changed;
            Changed = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            changed.SetResult();
        }
    }

    public class ChatState : EventLog
    {
        public readonly List<ChatChannel> Channels = new List<ChatChannel>();
    }

    public static class TwilioChat
    {
        static readonly TimeSpan TypingTime = TimeSpan.FromSeconds(5);
        /// <summary>JSON as a doctor reads it in a terminal: quotes and accents unescaped.</summary>
        public static void Map(RouteGroupBuilder twilio, Store store)
        {
            twilio.MapGet("connect", (HttpRequest request) =>
            {
                lock (store)
                {
                    if (!Identity(request, store, null, out var identity, out var refused)) return refused;
                    return Http.Twilio(new { identity, lastEventId = store.Chat.LastEventId });
                }
            });

            twilio.MapGet("events", async (HttpContext context, IHostApplicationLifetime lifetime) =>
            {
                string identity;
                IResult refused;
                lock (store) Identity(context.Request, store, null, out identity, out refused);
                if (refused != null)
                    await refused.ExecuteAsync(context);
                else
                    await Stream(context, store, identity, lifetime.ApplicationStopping);
            });

            // This list and the reads below need no token or identity, and every channel comes
            // back in one answer, unlike Twilio, which requires credentials and pages its lists.
            twilio.MapGet("channels", () =>
            {
                lock (store) return Http.Twilio(store.Chat.Channels.Select(Json).ToList());
            });

            twilio.MapPost("channels", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Identity(request, store, body.Text("identity"), out var identity, out var refused)) return refused;
                    var uniqueName = body.Text("uniqueName");
                    if (uniqueName != null && Find(store, uniqueName) != null)
                        return Http.TwilioError(50307, "Channel with provided unique name already exists", 409);
                    var channel = Create(store, uniqueName, body.Text("friendlyName"), body.Text("type") ?? "public", identity);
                    return Http.Twilio(Json(channel), 201);
                }
            });

            twilio.MapGet("channels/{ch}", (string ch) =>
            {
                lock (store)
                {
                    var channel = Find(store, ch);
                    return channel == null ? NotFound() : Http.Twilio(Json(channel));
                }
            });

            // Any caller, with or without a token, can delete a channel, unlike Twilio, where
            // deleting needs the account's credentials or a token whose role allows it.
            twilio.MapDelete("channels/{ch}", (string ch) =>
            {
                lock (store)
                {
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    Delete(store, channel);
                    return Results.NoContent();
                }
            });

            twilio.MapPost("channels/{ch}/members", async (HttpRequest request, string ch) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Identity(request, store, body.Text("identity"), out var identity, out var refused)) return refused;
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    var member = channel.members.FirstOrDefault(m => m.identity == identity);
                    if (member != null) return Http.Twilio(Json(member));
                    member = new ChatMember { sid = "MB" + Guid.NewGuid().ToString("N"), identity = identity };
                    channel.members.Add(member);
                    Publish(store, channel, "memberAdded", Everyone(channel), new JsonObject { ["member"] = Json(member) });
                    return Http.Twilio(Json(member), 201);
                }
            });

            twilio.MapGet("channels/{ch}/members", (string ch) =>
            {
                lock (store)
                {
                    var channel = Find(store, ch);
                    return channel == null ? NotFound() : Http.Twilio(channel.members.Select(Json).ToList());
                }
            });

            twilio.MapDelete("channels/{ch}/members/{identity}", (HttpRequest request, string ch, string identity) =>
            {
                lock (store)
                {
                    if (!Identity(request, store, identity, out var caller, out var refused)) return refused;
                    // Only the member itself may leave here, unlike Twilio's REST API, where the
                    // service's credentials can remove any member.
                    if (caller != identity) return Http.TwilioError(50400, "Only the member itself can leave the channel", 403);
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    var member = channel.members.FirstOrDefault(m => m.identity == identity);
                    if (member == null) return Http.TwilioError(50404, "Member not found", 404);
                    var to = Everyone(channel);
                    channel.members.Remove(member);
                    Publish(store, channel, "memberDeleted", to, new JsonObject { ["member"] = Json(member) });
                    return Results.NoContent();
                }
            });

            twilio.MapGet("channels/{ch}/messages", (string ch, int? last) =>
            {
                lock (store)
                {
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    var messages = channel.messages.Skip(last == null ? 0 : Math.Max(0, channel.messages.Count - last.Value));
                    return Http.Twilio(messages.Select(Json).ToList());
                }
            });

            twilio.MapGet("channels/{ch}/messages/{index:long}", (string ch, long index) =>
            {
                lock (store)
                {
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    var message = channel.messages.FirstOrDefault(m => m.index == index);
                    return message == null ? Http.TwilioError(50500, "Message not found", 404) : Http.Twilio(Json(message));
                }
            });

            twilio.MapPost("channels/{ch}/messages", async (HttpRequest request, string ch) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Identity(request, store, body.Text("author"), out var author, out var refused)) return refused;
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    if (channel.members.All(m => m.identity != author)) return NotMember();
                    var message = new ChatMessage
                    {
                        sid = "IM" + Guid.NewGuid().ToString("N"),
                        index = channel.messages.Count == 0 ? 0 : channel.messages[^1].index + 1,
                        author = author,
                        body = body.Text("body"),
                        // A JSON object, or its text as the SDK sends it.
                        attributes = body["attributes"] is JsonObject attributes ? attributes.ToJsonString() : body.Text("attributes") ?? "{}",
                    };
                    channel.messages.Add(message);
                    channel.dateUpdated = message.dateCreated;
                    Publish(store, channel, "messageAdded", Everyone(channel), new JsonObject { ["message"] = Json(message) });
                    return Http.Twilio(Json(message), 201);
                }
            });

            twilio.MapPost("channels/{ch}/typing", async (HttpRequest request, string ch) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Identity(request, store, body.Text("identity"), out var identity, out var refused)) return refused;
                    var channel = Find(store, ch);
                    if (channel == null) return NotFound();
                    var member = channel.members.FirstOrDefault(m => m.identity == identity);
                    if (member == null) return NotMember();
                    var others = Everyone(channel);
                    others.Remove(identity);
                    var times = channel.typing[identity] = channel.typing.GetValueOrDefault(identity) + 1;
                    if (times == 1)
                        Publish(store, channel, "typingStarted", others, new JsonObject { ["member"] = Json(member) });
                    _ = Task.Delay(TypingTime).ContinueWith(_ =>
                    {
                        lock (store)
                        {
                            if (channel.typing.GetValueOrDefault(identity) != times || !store.Chat.Channels.Contains(channel)) return;
                            channel.typing.Remove(identity);
                            Publish(store, channel, "typingEnded", others, new JsonObject { ["member"] = Json(member) });
                        }
                    });
                    return Results.NoContent();
                }
            });
        }

        /// <summary>A new channel (its unique name, if any, free).</summary>
        public static ChatChannel Create(Store store, string uniqueName, string friendlyName, string type, string createdBy)
        {
            var channel = new ChatChannel
            {
                sid = "CH" + Guid.NewGuid().ToString("N"),
                uniqueName = uniqueName,
                friendlyName = friendlyName ?? uniqueName,
                type = type,
                createdBy = createdBy,
            };
            store.Chat.Channels.Add(channel);
            return channel;
        }

        /// <summary>Removes a channel; its members' clients are told.</summary>
        public static void Delete(Store store, ChatChannel channel)
        {
            store.Chat.Channels.Remove(channel);
            Publish(store, channel, "channelDeleted", Everyone(channel), new JsonObject());
        }

        /// <summary>The channel of that sid or unique name; null if none.</summary>
        public static ChatChannel Find(Store store, string sidOrUniqueName) =>
            store.Chat.Channels.FirstOrDefault(c => c.sid == sidOrUniqueName)
            ?? store.Chat.Channels.FirstOrDefault(c => c.uniqueName != null && c.uniqueName == sidOrUniqueName);

        /// <summary>
        /// The caller's identity: the access token's when the request has one (it must be a valid
        /// chat token), otherwise the one the body names.
        /// </summary>
        static bool Identity(HttpRequest request, Store store, string named, out string identity, out IResult refused)
        {
            identity = null;
            refused = null;
            var authorization = request.Headers.Authorization.ToString();
            // A request with no Authorization header is served as whatever identity its body or
            // path names, with no credentials at all, unlike Twilio, which refuses a request that
            // carries none.
            if (!string.IsNullOrEmpty(authorization))
            {
                var grant = store.AccessGrantOf(authorization);
                if (grant == null || grant.grant != "chat")
                    refused = Http.TwilioError(20101, "Invalid Access Token", 401);
                else
                    identity = grant.identity;
            }
            else if (string.IsNullOrEmpty(named))
                refused = Http.TwilioError(20001, "An identity is required", 400);
            else
                identity = named;
            return refused == null;
        }

        /// <summary>Sends the caller's events, one "data:" line of JSON each, until it goes or the server stops.</summary>
        static async Task Stream(HttpContext context, Store store, string identity, CancellationToken stopping)
        {
            using var stop = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, stopping);
            context.Response.ContentType = "text/event-stream";
            context.Response.Headers.CacheControl = "no-cache";
            await context.Response.Body.FlushAsync(stop.Token);
            long after = long.TryParse(context.Request.Query["after"], out var given) ? given : -1;
            try
            {
                while (!stop.IsCancellationRequested)
                {
                    List<ChatEvent> events;
                    Task changed;
                    lock (store)
                    {
                        if (after < 0) after = store.Chat.LastEventId;
                        events = store.Chat.Events.Where(e => e.id > after && e.to.Contains(identity)).ToList();
                        changed = store.Chat.Changed.Task;
                    }
                    foreach (var e in events)
                    {
                        // Events go out as server-sent events over plain HTTP, unlike Twilio's
                        // chat SDK, which receives them over a WebSocket.
                        await context.Response.WriteAsync($"id: {e.id}\ndata: {e.json.ToJsonString(Http.Readable)}\n\n", stop.Token);
                        after = e.id;
                    }
                    await context.Response.WriteAsync(": alive\n\n", stop.Token);
                    await context.Response.Body.FlushAsync(stop.Token);
                    await Task.WhenAny(changed, Task.Delay(TimeSpan.FromSeconds(15), stop.Token));
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        static void Publish(Store store, ChatChannel channel, string type, HashSet<string> to, JsonObject json)
        {
            json["channel"] = Json(channel);
            store.Chat.Publish(type, to, json);
        }

        static HashSet<string> Everyone(ChatChannel channel) => channel.members.Select(m => m.identity).ToHashSet();

        static IResult NotFound() => Http.TwilioError(50300, "Channel not found", 404);

        static IResult NotMember() => Http.TwilioError(50400, "User is not a member of the channel", 403);

        static string Date(DateTime date) => date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'");

        public static JsonObject Json(ChatChannel channel) => new JsonObject
        {
            ["sid"] = channel.sid,
            ["uniqueName"] = channel.uniqueName,
            ["friendlyName"] = channel.friendlyName,
            ["type"] = channel.type,
            ["createdBy"] = channel.createdBy,
            ["attributes"] = channel.attributes,
            ["dateCreated"] = Date(channel.dateCreated),
            ["dateUpdated"] = Date(channel.dateUpdated),
            ["membersCount"] = channel.members.Count,
            ["messagesCount"] = channel.messages.Count,
            ["members"] = new JsonArray(channel.members.Select(m => (JsonNode)m.identity).ToArray()),
        };

        static JsonObject Json(ChatMember member) => new JsonObject
        {
            ["sid"] = member.sid,
            ["identity"] = member.identity,
            ["dateCreated"] = Date(member.dateCreated),
        };

        static JsonObject Json(ChatMessage message) => new JsonObject
        {
            ["sid"] = message.sid,
            ["index"] = message.index,
            ["author"] = message.author,
            ["body"] = message.body,
            ["attributes"] = message.attributes,
            ["dateCreated"] = Date(message.dateCreated),
        };
    }
}
