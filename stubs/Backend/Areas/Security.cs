// The main API's security: one-time codes, password rules, new passwords and the app's version.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Security
    {
        /// <summary>The password rules and their codes, as the app names them.</summary>
        static readonly (string Code, string Message, Func<string, bool> Passes)[] Rules =
        {
            ("SOLNOVIO.PWD.01", "La contraseña debe tener al menos 8 caracteres", p => p.Length >= 8),
            ("SOLNOVIO.PWD.02", "La contraseña debe tener al menos un número", p => p.Any(char.IsDigit)),
            ("SOLNOVIO.PWD.03", "La contraseña debe tener al menos un carácter especial", p => p.Any(c => !char.IsLetterOrDigit(c))),
            ("SOLNOVIO.PWD.04", "La contraseña debe tener mayúsculas y minúsculas", p => p.Any(char.IsUpper) && p.Any(char.IsLower)),
        };

        public static List<object> Broken(string password) =>
            Rules.Where(r => !r.Passes(password ?? "")).Select(r => (object)new { code = r.Code, message = r.Message }).ToList();

        public static void Map(RouteGroupBuilder main, Store store)
        {
            main.MapPost("otp", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = store.FindAccount(body.Text("key") ?? "");
                    if (account == null)
                        return Http.Json(new { messages = "No encontramos una cuenta con ese usuario o correo" }, 404);
                    var code = store.NewOtp(account, body.Text("action"));
                    store.Send(account.email, $"Tu código de verificación de Solnovio es {code}");
                    return Results.NoContent();
                }
            });

            main.MapPost("otp/verify", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var code = body.Text("code");
                    var otp = store.Otps.FirstOrDefault(o => o.code == code && o.action == body.Text("action") && o.expires > DateTime.UtcNow);
                    if (otp == null)
                        return Http.Json(new { code = "SOLNOVIO.OTP.01", message = "El código no es válido o ya expiró" }, 400);
                    store.Otps.Remove(otp);
                    if (otp.action == "PASSWORD_RECOVERY") store.Recovering.Add(otp.usuarioId);
                    return Http.Json(new { userId = otp.usuarioId });
                }
            });

            main.MapPost("password/verify", async (HttpRequest request) =>
            {
                var broken = Broken((await Http.Body(request)).Text("password"));
                return broken.Count == 0 ? Results.NoContent() : Http.Json(broken, StatusCodes.Status409Conflict);
            });

            main.MapPut("security/password", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (!Http.HasApiKey(request, store)) return Http.Fail("Llave no válida", 401);
                    var userId = (int?)body["userId"] ?? 0;
                    var account = store.Account(userId);
                    if (account == null || !store.Recovering.Contains(userId))
                        return Http.Fail("Primero verifica tu identidad con el código", 403);
                    var password = body.Text("password");
                    if (password != body.Text("confirmPassword")) return Http.Fail("Las contraseñas no coinciden", 409);
                    if (Broken(password).Count > 0) return Http.Fail("La contraseña no cumple con las reglas", 409);
                    account.password = password;
                    account.blocked = false;
                    account.failedLogins = 0;
                    store.Recovering.Remove(userId);
                    return Results.NoContent();
                }
            });

            main.MapGet("app/version", (HttpRequest request) =>
            {
                if (!Http.HasApiKey(request, store)) return Http.Fail("Llave no válida", 401);
                lock (store) return Http.Json(new { data = store.Version });
            });
        }
    }
}
