using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using SolnoVio.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;

namespace SolnoVio.Helpers
{
    /// <summary>
    /// The app's HTTP layer. No call throws: every failure comes back as success = false with a
    /// message that can be shown to the user.
    /// </summary>
    public class ServicesFactory
    {
        static readonly HttpClient client = new HttpClient();

        public Task<bool> IsConnected()
        {
            return Task.FromResult(Connectivity.NetworkAccess == NetworkAccess.Internet);
        }

        /// <summary>
        /// With envelope true the answer is itself an OperResult (success, message, data...), and
        /// success also needs a 2xx status. With envelope false the whole answer becomes data and
        /// success is the 2xx status; an error answer is still read into data.
        /// Body: null, form fields (KeyValuePair array; multipart when the Content-Type header
        /// says so), an object holding a Stream (multipart, its "filename" names the file), or any
        /// other object as JSON. A Content-Type header only chooses the body form.
        /// </summary>
        public async Task<OperResult<T>> FactoryService<T>(string url, HttpMethod method, object body, bool envelope, Dictionary<string, string> headers = null)
        {
            OperResult<T> result;
            try
            {
                using (var request = CreateRequest(url, method, body, headers))
                using (var response = await client.SendAsync(request))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    if (envelope)
                    {
                        result = JsonConvert.DeserializeObject<OperResult<T>>(text) ?? new OperResult<T>();
                        result.success = result.success && response.IsSuccessStatusCode;
                    }
                    else
                    {
                        result = new OperResult<T>
                        {
                            success = response.IsSuccessStatusCode,
                            data = JsonConvert.DeserializeObject<T>(text)
                        };
                        if (!result.success)
                        {
                            result.message = MessageOf(text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = new OperResult<T>
                {
                    message = ex is HttpRequestException || ex is TaskCanceledException ? MelvetoException.NoConection.Message : null
                };
            }

            if (!result.success && string.IsNullOrEmpty(result.message))
            {
                result.message = MelvetoException.Generic2.Message;
            }
            return result;
        }

        /// <summary>
        /// The answer as it comes (T string) or read from JSON; default(T) on any failure.
        /// </summary>
        public async Task<T> FactoryServiceRaw<T>(string url, HttpMethod method)
        {
            try
            {
                using (var request = CreateRequest(url, method, null, null))
                using (var response = await client.SendAsync(request))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return default(T);
                    }
                    var text = await response.Content.ReadAsStringAsync();
                    if (typeof(T) == typeof(string))
                    {
                        return (T)(object)text;
                    }
                    return JsonConvert.DeserializeObject<T>(text);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Brings the owner's session up to date after a purchase or new relatives: reloads the
        /// family and keeps the session's profile (its new membership) in the cache. Then renews
        /// the survey (HRM) token of the current user; when the renewal fails the old token stays.
        /// </summary>
        public async Task RefreshCredentials()
        {
            var user = Melveto.Session.CurrentUser;
            if (user != null && Melveto.Session.IsOwner && !string.IsNullOrEmpty(user.token))
            {
                var family = await FactoryService<List<User>>(Endpoints.familyUri, HttpMethod.Get, null, true);
                if (family.success && family.data != null)
                {
                    user.family = Melveto.Session.Family = family.data;
                }
                Melveto.Cache.SetCachedObject(CacheKeys.User, user, 90000);
            }
            if (user == null || string.IsNullOrEmpty(user.tokenSurvey))
            {
                return;
            }

            var result = await FactoryService<JObject>(Endpoints.hrmRefreshToken, HttpMethod.Post, null, false);
            var token = result.success ? result.data?["token"]?.ToString() : null;
            if (string.IsNullOrEmpty(token))
            {
                return;
            }

            user.tokenSurvey = token;
            user.hraToken = token;
            // As in the IMC form, only the owner's profile is kept in the cache.
            if (Melveto.Session.IsOwner)
            {
                Melveto.Cache.SetCachedObject(CacheKeys.User, user, 90000);
            }
        }

        /// <summary>
        /// The main API gets the x-api-key of its environment (the Twilio one for media channels)
        /// and the user's token, which is how it knows the user, also where a caller adds the clinic
        /// host's token (favourite tips); the survey host gets the survey token. Other hosts get only
        /// the headers the caller gives.
        /// </summary>
        static HttpRequestMessage CreateRequest(string url, HttpMethod method, object body, Dictionary<string, string> headers)
        {
            var request = new HttpRequestMessage(method, url);
            string contentType = null;
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        contentType = header.Value;
                    }
                    else
                    {
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
            }

            var user = Melveto.Session.CurrentUser;
            if (url.StartsWith(Endpoints.Environment))
            {
                request.Headers.TryAddWithoutValidation("x-api-key", url.Contains("media-channels") ? Endpoints.XApiKeyTwilio : Endpoints.XAPIKey);
                if (!string.IsNullOrEmpty(user?.token))
                {
                    request.Headers.Remove("Authorization");
                    request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + user.token);
                }
            }
            else if (url.StartsWith(Endpoints.hrmHost))
            {
                if (!request.Headers.Contains("Authorization") && !string.IsNullOrEmpty(user?.tokenSurvey))
                {
                    request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + user.tokenSurvey);
                }
            }

            request.Content = CreateContent(body, contentType);
            return request;
        }

        static HttpContent CreateContent(object body, string contentType)
        {
            if (body == null)
            {
                return null;
            }

            bool multipart = contentType != null && contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase);

            if (body is IEnumerable<KeyValuePair<string, string>> fields)
            {
                if (!multipart)
                {
                    return new FormUrlEncodedContent(fields);
                }
                var form = new MultipartFormDataContent();
                foreach (var field in fields)
                {
                    form.Add(new StringContent(field.Value ?? ""), field.Key);
                }
                return form;
            }

            var properties = body.GetType().GetProperties();
            if (multipart || properties.Any(p => typeof(Stream).IsAssignableFrom(p.PropertyType)))
            {
                var form = new MultipartFormDataContent();
                var fileName = properties.FirstOrDefault(p => p.Name == "filename")?.GetValue(body)?.ToString();
                foreach (var property in properties)
                {
                    var value = property.GetValue(body);
                    if (value is Stream stream)
                    {
                        form.Add(new StreamContent(stream), property.Name, fileName ?? property.Name);
                    }
                    else if (value != null)
                    {
                        form.Add(new StringContent(value.ToString()), property.Name);
                    }
                }
                return form;
            }

            return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// The "message" of an error answer, if it has one.
        /// </summary>
        static string MessageOf(string text)
        {
            try
            {
                return (JsonConvert.DeserializeObject<JToken>(text) as JObject)?["message"]?.ToString();
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
