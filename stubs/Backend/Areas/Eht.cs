// The eht host: the records system's admin sign-in.
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Eht
    {
        public static void Map(RouteGroupBuilder eht, Store store)
        {
            eht.MapPost("oauth/token", (string username, string password) =>
                username == store.Settings.adminUsername && password == store.Settings.adminPassword
                    ? Http.Json(new { access_token = Guid.NewGuid().ToString("N"), token_type = "bearer" })
                    : Http.Json(new { error = "invalid_grant" }, 401));
        }
    }
}
