/*
 * Sends one-time-code requests to a web API over HTTP and turns each reply into an OTPResponse.
 * Generate and Verify each post the request object as JSON to a path under BaseUrl. Each treats
 * one status code as success and otherwise reads an error message from the body. The nested
 * classes map the JSON bodies. Any exception in either method is swallowed and replaced by a fixed
 * failure message, so callers get a result rather than an exception.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using Newtonsoft.Json;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.OtpService))]

namespace SolnoVio.Implementations
{
    public class OtpService : IOtpService
    {
        /// <summary>
        /// Paths are appended with no separator, so this value is expected to end with a slash.
        /// </summary>
        private string BaseUrl { get; set; } = Endpoints.Environment;

        public async Task<OTPResponse> Generate(GenerateOTPREquest request)
        {
            try
            {
                HttpClient client = new HttpClient();

                var serilializedData = JsonConvert.SerializeObject(request);

                var response = await client.PostAsync($"{BaseUrl}otp",
                    new StringContent(serilializedData, Encoding.UTF8, "application/json"));

                var contentResponse = await response.Content.ReadAsStringAsync();

                // Only 204 counts as success here; any other status, including 200, is read as an
                // error body.
                if (response.StatusCode == System.Net.HttpStatusCode.NoContent)
                {
                    return new OTPResponse { Success = true, Message = string.Empty };
                }

                // An empty body deserializes to null, so the next line throws and the catch
                // returns the fallback failure instead.
                var responseData = JsonConvert.DeserializeObject<NotFoundStatus>(contentResponse);
                return new OTPResponse { Success = false, Message = responseData.Message };

            }
            catch (Exception)
            {

            }
            return new OTPResponse { Success = false, Message = "No se puede generar el código de desbloqueo, intenta de nuevo" };
        }

        public async Task<OTPResponse> Verify(VerifyOtpRequest request)
        {
            try
            {
                HttpClient client = new HttpClient();

                var serilializedData = JsonConvert.SerializeObject(request);

                var response = await client.PostAsync($"{BaseUrl}otp/verify",
                    new StringContent(serilializedData, Encoding.UTF8, "application/json"));

                var contentResponse = await response.Content.ReadAsStringAsync();

                // Success here is 200 with a body carrying the user id, unlike Generate, which
                // expects 204.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var responseData = JsonConvert.DeserializeObject<VerifyResponse>(contentResponse);
                    return new OTPResponse { Success = true, Message = string.Empty, UserId = responseData.UserId };
                }
                var responseStandard = JsonConvert.DeserializeObject<StandarStatus>(contentResponse);
                return new OTPResponse { Success = false, Message = responseStandard.Message };

            }
            catch (Exception)
            {

            }
            return new OTPResponse { Success = false, Message = "No se puede validar el código" };
        }



        public class StandarStatus
        {
            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("message")]
            public string Message { get; set; }
        }

        public class NotFoundStatus
        {
            /// <summary>
            /// Reads the JSON key "messages", not the "message" key that StandarStatus uses.
            /// </summary>
            [JsonProperty("messages")]
            public string Message { get; set; }
        }

        public class VerifyResponse
        {
            [JsonProperty("userId")]
            public int UserId { get; set; }
        }
    }
}
