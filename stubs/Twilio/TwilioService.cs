// Stand-in of the network side of Twilio's chat and video SDKs: requests to the Twilio services of
// the backend stand-in (its /twilio API, under the app's setting SOLNOVIO_SERVER) with the client's
// access token, and the stream of events the service sends the client.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Stubs.Twilio
{
    /// <summary>An error the Twilio service answered (its code, message and HTTP status).</summary>
    public sealed class ServiceError : Exception
    {
        public ServiceError(int code, string message, int status) : base(message)
        {
            Code = code;
            Status = status;
        }

        public int Code { get; }

        public int Status { get; }
    }

    internal sealed class TwilioService
    {
        static readonly HttpClient http = new HttpClient();
        static readonly HttpClient stream = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        readonly string root;

        public TwilioService(string token)
        {
            var server = Environment.GetEnvironmentVariable("SOLNOVIO_SERVER");
            root = (string.IsNullOrEmpty(server) ? "http://127.0.0.1:5080" : server).TrimEnd('/') + "/twilio/";
            Token = token;
        }

        public string Token { get; set; }

        /// <summary>A request's JSON answer; a ServiceError when the service refuses it or can't be reached.</summary>
        public JsonNode Send(HttpMethod method, string path, object body = null)
        {
            using (var request = Request(method, path))
            {
                if (body != null)
                    request.Content = JsonContent.Create(body);
                try
                {
                    using (var response = http.Send(request))
                    {
                        var text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        var json = string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text);
                        if (!response.IsSuccessStatusCode)
                            throw new ServiceError((int?)json?["code"] ?? 0, (string)json?["message"] ?? response.ReasonPhrase, (int)response.StatusCode);
                        return json;
                    }
                }
                catch (HttpRequestException e)
                {
                    throw new ServiceError(0, "The Twilio service can't be reached: " + e.Message, 0);
                }
            }
        }

        /// <summary>
        /// Reads the service's events (server-sent, one JSON object each, at the path given) until
        /// stopped, opening the stream again after the last event seen when it breaks; tells when it
        /// is (dis)connected.
        /// </summary>
        public async Task Listen(Func<long> after, Action<JsonNode> onEvent, Action<bool> connected, CancellationToken stop, string events = "events")
        {
            while (!stop.IsCancellationRequested)
            {
                try
                {
                    using (var request = Request(HttpMethod.Get, events + "?after=" + after()))
                    using (var response = await stream.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, stop))
                    {
                        response.EnsureSuccessStatusCode();
                        connected(true);
                        using (var reader = new StreamReader(await response.Content.ReadAsStreamAsync(stop)))
                        {
                            string line, data = null;
                            while ((line = await reader.ReadLineAsync(stop)) != null)
                            {
                                if (line.StartsWith("data:"))
                                    data = line.Substring(5).Trim();
                                else if (line.Length == 0 && data != null)
                                {
                                    onEvent(JsonNode.Parse(data));
                                    data = null;
                                }
                            }
                        }
                    }
                }
                catch (Exception) when (!stop.IsCancellationRequested)
                {
                }
                catch (Exception)
                {
                    return;
                }
                if (stop.IsCancellationRequested)
                    return;
                connected(false);
                try
                {
                    await Task.Delay(1000, stop);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }
        }

        HttpRequestMessage Request(HttpMethod method, string path)
        {
            var request = new HttpRequestMessage(method, root + path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
            return request;
        }
    }
}
