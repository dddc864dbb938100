// The clinic host: its token, and patients' clinical records (searched by e-mail, created).
// Seed data: Data/records.json.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Clinic
    {
        /// <summary>A search's answer; with no record it has no "user" at all, which is how the app tells "not found".</summary>
        public static IResult Found(IEnumerable<ClinicRecord> records)
        {
            var found = records.ToList();
            return found.Count == 0 ? Http.Json(new { data = new { } }) : Http.Json(new { data = new { user = found } });
        }

        public static void Map(RouteGroupBuilder clinic, Store store)
        {
            store.Records = Store.ReadAll<ClinicRecord>(store.DataDir, "records*.json");

            clinic.MapPost("token", async (HttpRequest request) =>
            {
                var form = await Http.Form(request);
                // Only grant_type is checked here, while an OAuth 2.0 client credentials request
                // must authenticate the client; this stub reads no client id or secret.
                if (form.Text("grant_type") != "client_credentials")
                    return Http.Json(new { error = "unsupported_grant_type" }, 400);
                lock (store)
                {
                    var token = Guid.NewGuid().ToString("N");
                    store.ClinicTokens.Add(token);
                    // Under OAuth 2.0, expires_in is the token's lifetime in seconds, but this
                    // stub never removes a token from ClinicTokens, so HasToken keeps accepting
                    // it.
                    return Http.Json(new { access_token = token, token_type = "bearer", expires_in = 3600 });
                }
            });

            clinic.MapPost("api_mc/search_user_mail", async (HttpRequest request) =>
            {
                var form = await Http.Form(request);
                var mail = request.Query["mail"].ToString();
                if (string.IsNullOrEmpty(mail)) mail = form.Text("mail");
                lock (store)
                {
                    return Found(store.Records.Where(r => string.Equals(r.email, mail, StringComparison.OrdinalIgnoreCase)));
                }
            });

            clinic.MapPost("api_mc/save_user", async (HttpRequest request) =>
            {
                var form = await Http.Form(request);
                lock (store)
                {
                    var userName = form.Text("userName");
                    if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(form.Text("name")))
                        return Http.Json(new { message = "Faltan datos del expediente" }, 400);
                    if (store.Records.Any(r => string.Equals(r.userName, userName, StringComparison.OrdinalIgnoreCase)))
                        return Http.Json(new { message = "El usuario del expediente ya existe" }, 409);
                    var record = new ClinicRecord
                    {
                        userId = (store.Records.Select(r => int.TryParse(r.userId, out var n) ? n : 0).DefaultIfEmpty(5000).Max() + 1).ToString(),
                        userName = userName,
                        password = form.Text("password"),
                        email = form.Text("email") ?? "",
                        name = form.Text("name"),
                        apPaterno = form.Text("apPaterno") ?? "",
                        apMaterno = form.Text("apMaterno") ?? "",
                        bithday = form.Text("birthday")?.Split('T')[0] ?? "",
                        sexo = form.Text("sexo") ?? "",
                        telefono = form.Text("telefono") ?? "",
                        IsFamilar = form.Text("isFamiliar") == "1",
                    };
                    store.Records.Add(record);
                    return Http.Json(new { data = new { result = new { ehtuser = record.userId } } });
                }
            });
        }
    }
}
