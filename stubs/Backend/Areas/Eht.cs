// The eht host: the records system's admin sign-in.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Eht
    {
        public static void Map(RouteGroupBuilder eht, Store store)
        {
            eht.MapPost("oauth/token", async (HttpRequest request) =>
            {
                var form = await Http.Form(request);
                return form.Text("username") == store.Settings.adminUsername && form.Text("password") == store.Settings.adminPassword
                    ? Http.Json(new { access_token = Guid.NewGuid().ToString("N"), token_type = "bearer" })
                    : Http.Json(new { error = "invalid_grant" }, 401);
            });
        }
    }
}
