// The main API's media channels: a Twilio access token for a chat or video room, the patient's
// chat channel (made in the Twilio chat service, TwilioChat.cs), the Twilio account's credentials,
// and removing a channel when the patient leaves. The app sends the Twilio x-api-key and the
// user's token.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class MediaChannels
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            main.MapPost("media-channels/auth", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var refused = Refused(request, store, out var account);
                    if (refused != null) return refused;
                    var identity = body.Text("identity") ?? account.username;
                    return Http.Ok(new { token = store.AccessToken(identity, body.Text("type") ?? "chat", body.Text("uniqueName")) });
                }
            });

            main.MapPost("media-channels", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var refused = Refused(request, store, out var account);
                    if (refused != null) return refused;
                    var identity = body.Text("identity") ?? account.username;
                    var uniqueName = body.Text("uniqueName") ?? identity;
                    var channel = TwilioChat.Find(store, uniqueName) ?? TwilioChat.Create(store, uniqueName, uniqueName, "private", identity);
                    return Http.Ok(Room(store, channel));
                }
            });

            main.MapGet("media-channels/credentials", (HttpRequest request) =>
            {
                lock (store)
                {
                    var refused = Refused(request, store, out _);
                    if (refused != null) return refused;
                    var twilio = store.Settings.twilio;
                    return Http.Ok(new
                    {
                        credentials = new { twilio.accountSid, twilio.authToken, twilio.apiKey, twilio.apiSecret },
                        chat = new { serviceSid = twilio.chatServiceSid },
                        video = new { },
                    });
                }
            });

            main.MapDelete("media-channels/{sid}", (HttpRequest request, string sid) =>
            {
                lock (store)
                {
                    var refused = Refused(request, store, out _);
                    if (refused != null) return refused;
                    var channel = TwilioChat.Find(store, sid);
                    if (channel == null) return Http.Fail("No encontramos la sala", 404);
                    TwilioChat.Delete(store, channel);
                    return Http.Ok(null, "Sala eliminada");
                }
            });
        }

        static IResult Refused(HttpRequest request, Store store, out Account account)
        {
            account = null;
            if (request.Headers["x-api-key"] != store.Settings.twilioApiKey) return Http.Fail("Llave no válida", 401);
            account = Http.Caller(request, store);
            return account == null ? Http.Unauthorized() : null;
        }

        /// <summary>A chat channel as the app's TwilioRoom reads it.</summary>
        static object Room(Store store, ChatChannel channel)
        {
            var json = TwilioChat.Json(channel);
            var url = "/twilio/channels/" + channel.sid;
            return new
            {
                channel.sid,
                accountSid = store.Settings.twilio.accountSid,
                serviceSid = store.Settings.twilio.chatServiceSid,
                channel.friendlyName,
                channel.uniqueName,
                channel.attributes,
                channel.type,
                dateCreated = (string)json["dateCreated"],
                dateUpdated = (string)json["dateUpdated"],
                channel.createdBy,
                membersCount = channel.members.Count.ToString(),
                messagesCount = channel.messages.Count.ToString(),
                url,
                links = new { webhooks = url + "/webhooks", messages = url + "/messages", invites = url + "/invites", members = url + "/members", last_message = (string)null },
            };
        }
    }
}
