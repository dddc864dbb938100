/*
 * Posts an action of "ACTIVATE" or "SKIP" to account/2fa to turn on or skip two-factor
 * authentication, sending the token from SetToken as the Authorization header. Both calls report
 * success only when the server answers 204 No Content, and any exception yields false.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SolnoVio.Interfaces;
using Newtonsoft.Json;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations._2FAService))]

namespace SolnoVio.Implementations
{
    public class _2FAService : I2FAService
    {
        private string BaseUrl { get; set; } = Helpers.Endpoints.Environment;
        /// <summary>
        /// Sent unchanged as the Authorization header, so SetToken must run before either request.
        /// </summary>
        private string Token { get; set; }
        public I2FAService SetToken(string token)
        {
            Token = token;
            return this;
        }
        public async Task<bool> Enable2FA()
        {
            bool returnResult;
            try
            {
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Authorization", Token);
                var body = new { action = "ACTIVATE" };
                var json = JsonConvert.SerializeObject(body);
                // The body goes out with StringContent's default text/plain media type, not
                // application/json as in the login request.
                HttpResponseMessage response = await client.PostAsync(
                        BaseUrl + "account/2fa",
                        new StringContent(json));
                returnResult = response.StatusCode == HttpStatusCode.NoContent;
            }
            catch (Exception)
            {
                returnResult = false;
            }
            return returnResult;
        }

        public async Task<bool> Skip2FA()
        {
            bool returnResult;
            try
            {
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Authorization", Token);
                var body = new { action = "SKIP" };
                var json = JsonConvert.SerializeObject(body);
                HttpResponseMessage response = await client.PostAsync(
                    BaseUrl +
                    "account/2fa",
                    new StringContent(json));
                returnResult = response.StatusCode == HttpStatusCode.NoContent;
            }
            catch (Exception)
            {
                returnResult = false;
            }
            return returnResult;
        }

    }
}
