/*
 * Sends a password change as a JSON PUT to security/path under BaseUrl with an x-api-key header
 * and reports the outcome as a bool. The assembly attribute registers it with Xamarin.Forms
 * DependencyService, so shared code can resolve it through IAccountPasswordService.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using Newtonsoft.Json;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.AccountPasswordService))]

namespace SolnoVio.Implementations
{
	public class AccountPasswordService : IAccountPasswordService
	{
		public string BaseUrl { get; set; } = Endpoints.Environment;

		public async Task<bool> UpdatePassword(UpdatePasswordRequest request)
		{
			try
            {
                using (var client = new HttpClient())
                {
                    var body = JsonConvert.SerializeObject(request);
                    client.DefaultRequestHeaders.Add("x-api-key", Endpoints.XAPIKey);
                    var response = await client.PutAsync(BaseUrl + "security/password", new StringContent(body, Encoding.UTF8, "application/json"));

                    // Only 204 NoContent counts as success.
                    if (response.StatusCode == System.Net.HttpStatusCode.NoContent)
                    {
                        return true;
                    }
					else if (response.StatusCode == System.Net.HttpStatusCode.BadGateway)
					{
                        // A 502 body is parsed as a Response, but its message is not passed on, so
                        // the caller sees the same false as any other failure.
                        var content = await response.Content.ReadAsStringAsync();
                        var parsedResponse = JsonConvert.DeserializeObject<Response>(content);
                        return false;
                    }
                }
            }
            catch (Exception)
            {				
            }

            // Reached for statuses other than 204 and 502, and after any exception, which the
            // empty catch swallows.
            return false;            
		}

        public class Response
        {

            [JsonProperty("message")]
            public string Message { get; set; }

        }
	}
}
