/*
 * Fetches the app version record from the app/version endpoint. The assembly attribute registers
 * it for Xamarin.Forms DependencyService lookup as IVersionService.
 */
using System;
using System.Net;
using System.Net.Http;
using SolnoVio.Interfaces;
using Newtonsoft.Json;
using SolnoVio.Helpers;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.VersionService))]

namespace SolnoVio.Implementations
{
    public class VersionService : IVersionService
    {
        /// <summary>
        /// The path is appended directly, so this base must end with its separator.
        /// </summary>
        private string BaseUrl { get; set; } = Endpoints.Environment;
        public async System.Threading.Tasks.Task<VersionResponse> Get()
        {
            VersionResponse response;

            try
            {
                // A new client is made per call and carries the API key header on its requests.
                var client = new HttpClient
                {
                    DefaultRequestHeaders =
                    {
                        {"x-api-key", Endpoints.XAPIKey}
                    }
                };
                var httpResponse = await client.GetAsync(BaseUrl + "app/version");
                // Any status other than 200 returns null without reading the body.
                if (httpResponse.StatusCode != HttpStatusCode.OK) return null;
                var resp = await httpResponse.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<VersionResponse>(resp);
            }
            catch (Exception)
            {
                // Network, parsing and other exceptions also end as null.
                response = null;
            }

            return response;
        }

    }
}
