// The main API's accounts: signing in (with its lock and two-step offer), the profile, relatives,
// memberships and protocols.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Accounts
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            main.MapPost("account/login", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store) return Login(store, body);
            });

            main.MapPost("account/2fa", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    switch (body.Text("action"))
                    {
                        case "ACTIVATE":
                            account.twoFactor = true;
                            return Results.NoContent();
                        case "SKIP":
                            account.twoFactorOfferUntil = DateTime.Now.AddDays(30);
                            return Results.NoContent();
                    }
                    return Http.Fail("Acción no válida");
                }
            });

            main.MapPut("account/user", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    Update(account, body);
                    return Http.Ok(null, "Datos actualizados");
                }
            });

            main.MapGet("account/partner", (HttpRequest request) =>
            {
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    return Http.Ok(account.family.Select(store.Account).Where(a => a != null).Select(a => a.Profile(null)).ToList());
                }
            });

            main.MapGet("account/membership/{id}", (HttpRequest request, string id) =>
            {
                lock (store)
                {
                    if (Http.Caller(request, store) == null) return Http.Unauthorized();
                    var membership = store.Membership(id);
                    return membership == null ? Http.Fail("No encontramos la membresía", 404) : Http.Ok(membership);
                }
            });

            main.MapMethods("account/user/desactive-membership", new[] { "PATCH" }, (HttpRequest request) =>
            {
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    store.Memberships.RemoveAll(m => m.membresiaId == account.membresiaId);
                    account.membresiaId = null;
                    return Http.Ok(null, "Membresía desactivada");
                }
            });

            main.MapPost("notifications/refresh", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    account.firebaseid = body.Text("fcmToken");
                    return Http.Json(new { });
                }
            });

            main.MapGet("protocols/user", (HttpRequest request) =>
            {
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    return Http.Ok(account.protocol);
                }
            });
        }

        static IResult Login(Store store, JsonObject body)
        {
            // The registration page's Facebook and Apple sign-in send the e-mail as password, with platformId.
            var socialId = body.Text("facebookid") ?? body.Text("platformId");
            var name = body.Text("username") ?? body.Text("email") ?? (body.Text("platformId") != null ? body.Text("password") : null);
            var account = name == null ? null : store.FindAccount(name);
            if (socialId != null)
            {
                // Facebook and Apple sign-in: the account of that e-mail linked to that id.
                if (account == null || (account.facebookId != socialId && account.appleId != socialId))
                    return Http.Fail("No hay una cuenta vinculada", 404);
                return Success(store, account);
            }

            if (account == null)
                return Refused("Usuario y/o contraseña incorrectos", true);
            if (account.blocked)
                return Refused("Tu cuenta está bloqueada", false);
            if (account.password != (body.Text("contrasena") ?? body.Text("password")))
            {
                account.failedLogins++;
                if (account.failedLogins >= store.Settings.maxFailedLogins)
                {
                    account.blocked = true;
                    return Refused("Tu cuenta ha sido bloqueada", false);
                }
                var left = store.Settings.maxFailedLogins - account.failedLogins;
                return Refused($"Usuario y/o contraseña incorrectos. Te quedan {left} {(left == 1 ? "intento" : "intentos")}.", true);
            }
            account.failedLogins = 0;
            return Success(store, account);
        }

        static IResult Success(Store store, Account account)
        {
            var offer = account.twoFactorOfferUntil > DateTime.Now ? account.twoFactorOfferUntil.Value.ToString("s") : null;
            var metadata = new JsonObject
            {
                ["access"] = new JsonObject { ["allowed"] = true, ["dateTime"] = null },
                ["2FA"] = new JsonObject { ["isUsing"] = account.twoFactor, ["dateTime"] = offer },
            };
            return Http.Json(new { success = true, message = "", data = account.Profile(store.Token(account)), metadata });
        }

        static IResult Refused(string message, bool allowed)
        {
            var metadata = new JsonObject { ["access"] = new JsonObject { ["allowed"] = allowed, ["dateTime"] = DateTime.Now.ToString("s") } };
            return Http.Json(new { success = false, message, metadata }, StatusCodes.Status409Conflict);
        }

        /// <summary>
        /// Sets the account's fields that the body names (firebaseid, fotoURL, profile fields...),
        /// the survey host's token (hr_token), and a new password that keeps the rules (profile).
        /// </summary>
        public static void Update(Account account, JsonObject body)
        {
            foreach (var property in typeof(Account).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                var field = body.FirstOrDefault(f => string.Equals(f.Key, property.Name, StringComparison.OrdinalIgnoreCase));
                if (field.Key != null && field.Value != null && property.Name != "password")
                    property.SetValue(account, field.Value.ToString());
            }
            account.hraToken = body.Text("hr_token") ?? account.hraToken;
            if (body.Text("password") != null && Security.Broken(body.Text("password")).Count == 0)
                account.password = body.Text("password");
        }
    }
}
