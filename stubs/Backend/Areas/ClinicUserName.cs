// The clinic host's search of clinical records by user name (the records system's login name),
// which asks for the client token the clinic host gave out.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class ClinicUserName
    {
        public static void Map(RouteGroupBuilder clinic, Store store)
        {
            clinic.MapPost("api_mc/search_user_name", async (HttpRequest request) =>
            {
                var form = await Http.Form(request);
                var userName = form.Text("userName");
                var token = request.Headers.Authorization.ToString();
                lock (store)
                {
                    if (!token.StartsWith("Bearer ") || !store.ClinicTokens.Contains(token.Substring(7)))
                        return Http.Json(new { message = "Token no válido" }, 401);
                    return Clinic.Found(store.Records.Where(r => !string.IsNullOrEmpty(userName) && string.Equals(r.userName, userName, StringComparison.OrdinalIgnoreCase)));
                }
            });
        }
    }
}
