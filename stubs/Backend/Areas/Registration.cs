// The main API's registration: the code that confirms an e-mail, and new accounts (with a
// company's membership when they come with a company code).
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Registration
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            // {email_temp, email_real} asks for a code; {email, codigo} asks for another one.
            main.MapPost("account/validation/username", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                var email = (body.Text("email_real") ?? body.Text("email"))?.Trim();
                if (string.IsNullOrEmpty(email)) return Http.Fail("Ingresa tu correo electrónico");
                lock (store)
                {
                    var code = store.NewRegistrationCode();
                    store.Send(email, $"Tu código de registro de Solnovio es {code}");
                    return Http.Ok(new { email, codigo = code }, "Código enviado");
                }
            });

            main.MapPost("account/register", async (HttpRequest request, bool? isB2B) =>
            {
                var body = await Http.Body(request);
                lock (store) return Register(store, body, isB2B == true);
            });
        }

        static IResult Register(Store store, JsonObject body, bool isB2B)
        {
            var email = body.Text("email")?.Trim();
            var username = body.Text("username")?.Trim() ?? email;
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(body.Text("nombre")) || string.IsNullOrEmpty(body.Text("apPaterno")))
                return Http.Fail("Faltan datos del registro");
            if (store.FindAccount(email) != null || store.FindAccount(username) != null)
                return Http.Json(new { success = false, message = "Datos duplicados", data = new { email, error = "Datos duplicados" } }, StatusCodes.Status409Conflict);
            if (Security.Broken(body.Text("password")).Count > 0)
                return Http.Fail("La contraseña no cumple con las reglas", StatusCodes.Status409Conflict);

            Company company = null;
            if (isB2B)
            {
                company = store.Companies.FirstOrDefault(c => c.requisitionId == ((int?)body["requisitionId"] ?? 0));
                if (company == null || company.status != "SUCCESSFUL")
                    return Http.Fail("La empresa no tiene membresías vigentes");
            }

            var fechaNac = body.Text("fechaNac");
            var account = new Account
            {
                usuarioId = store.Accounts.Count == 0 ? 1 : store.Accounts.Max(a => a.usuarioId) + 1,
                username = username,
                email = email,
                password = body.Text("password"),
                nombre = body.Text("nombre"),
                apPaterno = body.Text("apPaterno"),
                apMaterno = body.Text("apMaterno") ?? "",
                fechaNac = fechaNac != null && !fechaNac.Contains('T') ? fechaNac + "T00:00:00" : fechaNac,
                genero = body.Text("genero"),
                telefono = body.Text("telefono") ?? "",
                ehtId = body.Text("ehtId") ?? "",
                ethToken = "",
                hraToken = "",
                fotoURL = "",
                encuestaId = "",
                facebookId = NullIfEmpty(body.Text("facebookId")),
                appleId = NullIfEmpty(body.Text("appleId")),
                firebaseid = body.Text("deviceToken"),
            };
            account.crmId = "CRM-" + account.usuarioId;
            store.Accounts.Add(account);
            if (company != null) store.JoinCompany(account, company);

            var data = new { usuarioId = account.usuarioId.ToString(), token = store.Token(account), crmId = account.crmId };
            return Http.Ok(data, "Registro exitoso");
        }

        static string NullIfEmpty(string text) => string.IsNullOrEmpty(text) ? null : text;
    }
}
