// Helpers the stand-in server's endpoints share: reading bodies as the app sends them, and who
// is calling.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace Stubs.Backend
{
    public static class Http
    {
        /// <summary>The body as JSON, whatever content type it came with; an empty object when none.</summary>
        public static async Task<JsonObject> Body(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            var text = await reader.ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(text)) return new JsonObject();
            try
            {
                return JsonNode.Parse(text) as JsonObject ?? new JsonObject();
            }
            catch (System.Text.Json.JsonException)
            {
                return new JsonObject();
            }
        }

        /// <summary>The fields of a form body (url-encoded or multipart); an empty object when none.</summary>
        public static async Task<JsonObject> Form(HttpRequest request)
        {
            var fields = new JsonObject();
            if (!request.HasFormContentType) return fields;
            foreach (var field in await request.ReadFormAsync())
                fields[field.Key] = field.Value.ToString();
            return fields;
        }

        public static string Text(this JsonObject body, string name) => body[name]?.ToString();

        /// <summary>The signed-in account the request's token belongs to; null without a valid token.</summary>
        public static Account Caller(HttpRequest request, Store store) =>
            store.AccountOf(request.Headers.Authorization.ToString());

        public static bool HasApiKey(HttpRequest request, Store store) =>
            request.Headers["x-api-key"] == store.Settings.apiKey;

        public static IResult Json(object value, int status = 200) => Results.Json(value, BackendHost.Json, statusCode: status);

        /// <summary>The main API's envelope: success, message, data.</summary>
        public static IResult Ok(object data, string message = "") => Json(new { success = true, message, data });

        public static IResult Fail(string message, int status = 400) => Json(new { success = false, message, data = (object)null }, status);

        public static IResult Unauthorized() => Fail("Sesión no válida", 401);

        /// <summary>Twilio's services write their JSON with the text as it is.</summary>
        public static readonly JsonSerializerOptions Readable = new JsonSerializerOptions(BackendHost.Json) { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static IResult Twilio(object value, int status = 200) => Results.Json(value, Readable, statusCode: status);

        /// <summary>A Twilio service's error: { code, message, status }.</summary>
        public static IResult TwilioError(int code, string message, int status) => Twilio(new { code, message, status }, status);
    }
}
