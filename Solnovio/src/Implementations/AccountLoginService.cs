/*
 * Logs a user in by posting username and password as JSON to account/login and turning the HTTP
 * outcome into a LoginState. It is registered with the Xamarin.Forms DependencyService and used
 * builder-style. SetUserName and SetPassword fill the single LoginRequest and return the same
 * instance, Execute sends it, and GetResponse returns the response parsed by the latest Execute.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using SolnoVio.Interfaces;
using Newtonsoft.Json;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.AccountLoginService))]

namespace SolnoVio.Implementations
{
    public class AccountLoginService : IAccountLoginService
    {
        LoginRequest Request { get; }
        LoginResponse Response { get; set; }
        private string BaseUrl = Helpers.Endpoints.Environment;

        public AccountLoginService()
        {
            this.Request = new LoginRequest();
        }

        /// <summary>
        /// A network exception gives ServerError, and an unreadable or empty body gives AppError. A
        /// 200 status gives OK. A 409 gives Failed when metadata still allows access and Blocked
        /// otherwise. Any other status gives AppError even when the body parsed.
        /// </summary>
        public async Task<LoginState> Execute()
        {
            // Reset first, so GetResponse after a failed send returns an empty response rather
            // than the previous one.
            this.Response = new LoginResponse();

            HttpResponseMessage httpresponse;

            //Send Request
            try
            {
                var requestJson = JsonConvert.SerializeObject(this.Request);
                var json = new StringContent(requestJson, Encoding.UTF8, "application/json");
                HttpClient client = new HttpClient();
                httpresponse = await client.PostAsync(BaseUrl + "account/login", json);
            }
            catch (Exception)
            {
                return LoginState.ServerError;
            }

            if (httpresponse == null)
            {
                return LoginState.ServerError;
            }

            //Deserialize Response
            try
            {
                string respuesta = await httpresponse.Content.ReadAsStringAsync();
                this.Response = JsonConvert.DeserializeObject<LoginResponse>(respuesta);
            }
            catch (Exception)
            {
                return LoginState.AppError;
            }

            if (this.Response == null)
            {
                return LoginState.AppError;
            }

            if (httpresponse.StatusCode == HttpStatusCode.OK)
            {
                return LoginState.OK;
            }
            if (httpresponse.StatusCode == HttpStatusCode.Conflict)
            {
                if (this.Response.Metadata.Access.Allowed)
                {
                    return LoginState.Failed;
                }
                else
                {
                    return LoginState.Blocked;
                }
            }
            return LoginState.AppError;
        }

        public LoginResponse GetResponse()
        {
            return Response;
        }

        public IAccountLoginService SetPassword(string password)
        {
            this.Request.Password = password;
            return this;
        }

        public IAccountLoginService SetUserName(string username)
        {
            this.Request.Username = username;
            return this;
        }
    }

    public class LoginRequest
    {
        /// <summary>
        /// The password is sent under the JSON key "contrasena".
        /// </summary>
        [JsonProperty("contrasena")]
        public string Password { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
