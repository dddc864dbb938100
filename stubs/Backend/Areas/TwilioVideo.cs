// Twilio's video rooms: who is in each room and the tracks they publish, kept in memory, and the
// events each participant's client receives (a server-sent stream), with the frames of the other
// participants' enabled video tracks sent live on it, two a second. The video SDK stand-in
// (stubs/Twilio) calls it with a video access token (Authorization: Bearer); a doctor calls it with
// curl, naming an identity in the body or path. A room starts with its first participant and ends
// with its last. Errors answer Twilio's way: { code, message, status }.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;

namespace Stubs.Backend
{
    public class VideoRoom
    {
        public string sid { get; set; }
        public string uniqueName { get; set; }
        public DateTime dateCreated { get; set; } = DateTime.UtcNow;
        public List<RoomParticipant> participants { get; set; } = new List<RoomParticipant>();
    }

    public class RoomParticipant
    {
        public string sid { get; set; }
        public string identity { get; set; }
        public List<RoomTrack> tracks { get; set; } = new List<RoomTrack>();
    }

    public class RoomTrack
    {
        public string sid { get; set; }
        public string name { get; set; }
        /// <summary>"audio" or "video".</summary>
        public string kind { get; set; }
        public bool enabled { get; set; } = true;
        public int width { get; set; }
        public int height { get; set; }
        /// <summary>When it was published: its frames are numbered from then.</summary>
        public DateTime published = DateTime.UtcNow;
    }

    public class VideoState : EventLog
    {
        public readonly List<VideoRoom> Rooms = new List<VideoRoom>();
    }

    public partial class Store
    {
        /// <summary>The Twilio video service's rooms and events.</summary>
        public readonly VideoState Video = new VideoState();
    }

    public static class TwilioVideo
    {
        static readonly TimeSpan FrameTime = TimeSpan.FromMilliseconds(500);
        public static void Map(RouteGroupBuilder twilio, Store store)
        {
            // Only rooms that have participants now are listed, all in one answer, unlike Twilio's
            // REST API, which also lists completed rooms and pages the list.
            twilio.MapGet("rooms", () =>
            {
                lock (store) return Http.Twilio(store.Video.Rooms.Select(Json).ToList());
            });

            twilio.MapGet("rooms/{room}", (string room) =>
            {
                lock (store)
                {
                    var found = Find(store, room);
                    return found == null ? NoRoom() : Http.Twilio(Json(found));
                }
            });

            // Joins (or rejoins) a room with the tracks given: [{ "kind": "video", "name": "camera" }].
            twilio.MapPost("rooms/{room}/participants", async (HttpRequest request, string room) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Identity(request, store, room, body.Text("identity"), out var identity, out var refused)) return refused;
                    var found = Find(store, room);
                    if (found == null)
                        store.Video.Rooms.Add(found = new VideoRoom { sid = "RM" + Guid.NewGuid().ToString("N"), uniqueName = room });
                    var participant = found.participants.FirstOrDefault(p => p.identity == identity);
                    if (participant != null)
                        Leave(store, found, participant);
                    if (!store.Video.Rooms.Contains(found))
                        store.Video.Rooms.Add(found);
                    participant = new RoomParticipant { sid = "PA" + Guid.NewGuid().ToString("N"), identity = identity };
                    foreach (var track in body["tracks"] as JsonArray ?? new JsonArray())
                        participant.tracks.Add(Track(track as JsonObject ?? new JsonObject()));
                    found.participants.Add(participant);
                    Publish(store, found, "participantConnected", Others(found, identity), new JsonObject { ["participant"] = Json(participant) });
                    return Http.Twilio(new JsonObject { ["room"] = Json(found), ["participant"] = Json(participant), ["lastEventId"] = store.Video.LastEventId }, 201);
                }
            });

            twilio.MapDelete("rooms/{room}/participants/{identity}", (HttpRequest request, string room, string identity) =>
            {
                lock (store)
                {
                    if (!Identity(request, store, room, identity, out var caller, out var refused)) return refused;
                    // Code 53205 here means the caller is not that participant, and only the
                    // participant itself may leave, unlike Twilio, which uses 53205 for a
                    // participant disconnected by a duplicate identity and whose REST API can
                    // disconnect any participant.
                    if (caller != identity) return Http.TwilioError(53205, "Only the participant itself can leave the room", 403);
                    var found = Find(store, room);
                    var participant = found?.participants.FirstOrDefault(p => p.identity == identity);
                    if (participant == null) return NotIn();
                    Leave(store, found, participant);
                    return Results.NoContent();
                }
            });

            // Publishes a track: { "kind": "video" | "audio", "name": ..., "width": 640, "height": 480 }.
            twilio.MapPost("rooms/{room}/participants/{identity}/tracks", async (HttpRequest request, string room, string identity) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Participant(request, store, room, identity, out var found, out var participant, out var refused)) return refused;
                    var track = Track(body);
                    if (participant.tracks.Any(t => t.name == track.name)) return Http.TwilioError(53304, "Track name is duplicated", 409);
                    participant.tracks.Add(track);
                    Publish(store, found, "trackPublished", Others(found, identity), new JsonObject { ["participant"] = identity, ["track"] = Json(track) });
                    return Http.Twilio(Json(track), 201);
                }
            });

            // Mutes or unmutes a track: { "enabled": false }.
            twilio.MapMethods("rooms/{room}/participants/{identity}/tracks/{name}", new[] { "PATCH" }, async (HttpRequest request, string room, string identity, string name) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Participant(request, store, room, identity, out var found, out var participant, out var refused)) return refused;
                    var track = participant.tracks.FirstOrDefault(t => t.name == name);
                    if (track == null) return NoTrack();
                    var enabled = body["enabled"]?.GetValue<bool>() ?? true;
                    if (enabled != track.enabled)
                    {
                        track.enabled = enabled;
                        Publish(store, found, enabled ? "trackEnabled" : "trackDisabled", Others(found, identity), new JsonObject { ["participant"] = identity, ["track"] = Json(track) });
                    }
                    return Http.Twilio(Json(track));
                }
            });

            twilio.MapDelete("rooms/{room}/participants/{identity}/tracks/{name}", (HttpRequest request, string room, string identity, string name) =>
            {
                lock (store)
                {
                    if (!Participant(request, store, room, identity, out var found, out var participant, out var refused)) return refused;
                    var track = participant.tracks.FirstOrDefault(t => t.name == name);
                    if (track == null) return NoTrack();
                    participant.tracks.Remove(track);
                    Publish(store, found, "trackUnpublished", Others(found, identity), new JsonObject { ["participant"] = identity, ["track"] = Json(track) });
                    return Results.NoContent();
                }
            });

            twilio.MapGet("rooms/{room}/events", async (HttpContext context, string room, IHostApplicationLifetime lifetime) =>
            {
                string identity;
                IResult refused;
                lock (store) Identity(context.Request, store, room, null, out identity, out refused);
                if (refused != null)
                    await refused.ExecuteAsync(context);
                else
                    await Stream(context, store, room, identity, lifetime.ApplicationStopping);
            });
        }

        static VideoRoom Find(Store store, string sidOrName) =>
            store.Video.Rooms.FirstOrDefault(r => r.sid == sidOrName || r.uniqueName == sidOrName);

        static RoomTrack Track(JsonObject body)
        {
            var kind = body.Text("kind") == "audio" ? "audio" : "video";
            return new RoomTrack
            {
                sid = "MT" + Guid.NewGuid().ToString("N"),
                kind = kind,
                name = body.Text("name") ?? kind,
                enabled = body["enabled"]?.GetValue<bool>() ?? true,
                width = kind == "video" ? (int?)body["width"] ?? 640 : 0,
                height = kind == "video" ? (int?)body["height"] ?? 480 : 0,
            };
        }

        /// <summary>A participant leaves: the others are told; the room ends with its last participant.</summary>
        static void Leave(Store store, VideoRoom room, RoomParticipant participant)
        {
            room.participants.Remove(participant);
            Publish(store, room, "participantDisconnected", Others(room, participant.identity), new JsonObject { ["participant"] = Json(participant) });
            // The room ends the moment it empties, unlike Twilio, which keeps an empty room open
            // for a timeout before ending it.
            if (room.participants.Count == 0)
                store.Video.Rooms.Remove(room);
        }

        /// <summary>
        /// The caller's identity: the access token's when the request has one (a valid video token,
        /// for this room if it names one), otherwise the one the body or path names.
        /// </summary>
        static bool Identity(HttpRequest request, Store store, string room, string named, out string identity, out IResult refused)
        {
            identity = null;
            refused = null;
            var authorization = request.Headers.Authorization.ToString();
            // A request with no Authorization header is served as the identity the body or path
            // names, with no credentials at all, unlike Twilio, which refuses such a request.
            if (!string.IsNullOrEmpty(authorization))
            {
                var grant = store.AccessGrantOf(authorization);
                if (grant == null || grant.grant != "video")
                    refused = Http.TwilioError(20101, "Invalid Access Token", 401);
                else if (!string.IsNullOrEmpty(grant.room) && grant.room != room)
                    refused = Http.TwilioError(53105, "The access token is for another room", 403);
                else
                    identity = grant.identity;
            }
            else if (string.IsNullOrEmpty(named))
                refused = Http.TwilioError(53200, "An identity is required", 400);
            else
                identity = named;
            return refused == null;
        }

        static bool Participant(HttpRequest request, Store store, string room, string identity, out VideoRoom found, out RoomParticipant participant, out IResult refused)
        {
            found = null;
            participant = null;
            if (!Identity(request, store, room, identity, out var caller, out refused)) return false;
            if (caller != identity) refused = Http.TwilioError(53205, "Only the participant itself can change its tracks", 403);
            found = Find(store, room);
            participant = found?.participants.FirstOrDefault(p => p.identity == identity);
            if (refused == null && participant == null) refused = NotIn();
            return refused == null;
        }

        /// <summary>
        /// Sends the caller's events in the room, one "data:" line of JSON each, and the latest frame
        /// of each other participant's enabled video track as it comes, until the caller goes.
        /// </summary>
        static async Task Stream(HttpContext context, Store store, string room, string identity, CancellationToken stopping)
        {
            using var stop = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, stopping);
            context.Response.ContentType = "text/event-stream";
            context.Response.Headers.CacheControl = "no-cache";
            await context.Response.Body.FlushAsync(stop.Token);
            long after = long.TryParse(context.Request.Query["after"], out var given) ? given : -1;
            var sent = new Dictionary<string, long>();
            var written = DateTime.UtcNow;
            try
            {
                while (!stop.IsCancellationRequested)
                {
                    List<ChatEvent> events;
                    var frames = new List<JsonObject>();
                    Task changed;
                    lock (store)
                    {
                        if (after < 0) after = store.Video.LastEventId;
                        events = store.Video.Events.Where(e => e.id > after && e.to.Contains(identity) && (string)e.json["room"] == room).ToList();
                        changed = store.Video.Changed.Task;
                        foreach (var participant in Find(store, room)?.participants.Where(p => p.identity != identity) ?? Enumerable.Empty<RoomParticipant>())
                        {
                            foreach (var track in participant.tracks.Where(t => t.kind == "video" && t.enabled))
                            {
                                // Frames are only JSON notices numbered from the track's publish
                                // time, two a second, carrying no media, unlike Twilio, whose
                                // media flows over WebRTC.
                                var number = (long)((DateTime.UtcNow - track.published) / FrameTime) + 1;
                                if (sent.GetValueOrDefault(track.sid) == number) continue;
                                sent[track.sid] = number;
                                frames.Add(new JsonObject { ["type"] = "frame", ["participant"] = participant.identity, ["track"] = track.sid, ["number"] = number, ["width"] = track.width, ["height"] = track.height });
                            }
                        }
                    }
                    foreach (var e in events)
                    {
                        await context.Response.WriteAsync($"id: {e.id}\ndata: {e.json.ToJsonString(Http.Readable)}\n\n", stop.Token);
                        after = e.id;
                    }
                    foreach (var frame in frames)
                        await context.Response.WriteAsync($"data: {frame.ToJsonString(Http.Readable)}\n\n", stop.Token);
                    if (events.Count + frames.Count > 0 || DateTime.UtcNow - written > TimeSpan.FromSeconds(15))
                    {
                        if (events.Count + frames.Count == 0)
                            await context.Response.WriteAsync(": alive\n\n", stop.Token);
                        await context.Response.Body.FlushAsync(stop.Token);
                        written = DateTime.UtcNow;
                    }
                    await Task.WhenAny(changed, Task.Delay(FrameTime / 2, stop.Token));
                }
            }
            catch (Exception) when (stop.IsCancellationRequested)
            {
            }
        }

        static void Publish(Store store, VideoRoom room, string type, HashSet<string> to, JsonObject json)
        {
            json["room"] = room.uniqueName;
            store.Video.Publish(type, to, json);
        }

        static HashSet<string> Others(VideoRoom room, string identity) =>
            room.participants.Select(p => p.identity).Where(i => i != identity).ToHashSet();

        static IResult NoRoom() => Http.TwilioError(53106, "Room not found", 404);

        static IResult NotIn() => Http.TwilioError(53204, "Participant not found in the room", 404);

        static IResult NoTrack() => Http.TwilioError(53300, "Track not found", 404);

        static JsonObject Json(VideoRoom room) => new JsonObject
        {
            ["sid"] = room.sid,
            ["uniqueName"] = room.uniqueName,
            ["participants"] = new JsonArray(room.participants.Select(p => (JsonNode)Json(p)).ToArray()),
        };

        static JsonObject Json(RoomParticipant participant) => new JsonObject
        {
            ["sid"] = participant.sid,
            ["identity"] = participant.identity,
            ["tracks"] = new JsonArray(participant.tracks.Select(t => (JsonNode)Json(t)).ToArray()),
        };

        static JsonObject Json(RoomTrack track) => new JsonObject
        {
            ["sid"] = track.sid,
            ["name"] = track.name,
            ["kind"] = track.kind,
            ["enabled"] = track.enabled,
        };
    }
}
