// Stand-in of the NuGet package Plugin.FacebookClient. This is a plain stand-in of a sign-in
// service, not a client of it: LoginAsync asks the phone user for the account (e-mail and id) on
// the phone's screen, and RequestUserDataAsync hands back that profile as the JSON the service
// would send.
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Stubs;

namespace Plugin.FacebookClient
{
    public enum FacebookActionStatus
    {
        Canceled,
        Unauthorized,
        Completed,
        Error
    }

    public enum FacebookPermissionType
    {
        Read
    }

    public class FacebookResponse<T>
    {
        public FacebookResponse(FacebookActionStatus status, string message, T data)
        {
            Status = status;
            Message = message;
            Data = data;
        }

        public FacebookActionStatus Status { get; }
        public string Message { get; }
        public T Data { get; }
    }

    public static class CrossFacebookClient
    {
        public static FacebookClientImplementation Current { get; } = new FacebookClientImplementation();
    }

    public class FacebookClientImplementation
    {
        string email;
        string id;

        /// <summary>Signs in; an empty answer is the user cancelling.</summary>
        public async Task<FacebookResponse<bool>> LoginAsync(string[] permissions, FacebookPermissionType permissionType = FacebookPermissionType.Read)
        {
            var answeredEmail = (await Phone.Ask("Facebook", "Correo de la cuenta (vacío = cancelar)", null, true))?.Trim();
            if (string.IsNullOrEmpty(answeredEmail))
            {
                return new FacebookResponse<bool>(FacebookActionStatus.Canceled, "Login canceled", false);
            }
            var answeredId = (await Phone.Ask("Facebook", "Id de la cuenta (vacío = cancelar)", null, true))?.Trim();
            if (string.IsNullOrEmpty(answeredId))
            {
                return new FacebookResponse<bool>(FacebookActionStatus.Canceled, "Login canceled", false);
            }
            email = answeredEmail;
            id = answeredId;
            return new FacebookResponse<bool>(FacebookActionStatus.Completed, "", true);
        }

        /// <summary>The signed-in profile as JSON: id, name, email and picture.data.url.</summary>
        public Task<FacebookResponse<string>> RequestUserDataAsync(string[] fields, string[] permissions, FacebookPermissionType permissionType = FacebookPermissionType.Read)
        {
            if (id == null)
            {
                return Task.FromResult(new FacebookResponse<string>(FacebookActionStatus.Unauthorized, "Not signed in", null));
            }
            var profile = new JObject
            {
                ["id"] = id,
                ["name"] = email.Split('@')[0],
                ["email"] = email,
                ["picture"] = new JObject
                {
                    ["data"] = new JObject { ["url"] = "https://graph.facebook.com/" + id + "/picture" }
                }
            };
            return Task.FromResult(new FacebookResponse<string>(FacebookActionStatus.Completed, "", profile.ToString()));
        }

        public void Logout()
        {
            email = null;
            id = null;
        }
    }
}
