// The clinic host's records system as far as buying and family need it: its client token, the
// search of clinical records by e-mail and the creation of a record. (The clinic area of the
// consultations job serves the same three; keep one copy of them.)
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    /// <summary>A clinical record ("expediente") of the records system, as its searches return it.</summary>
    public class ClinicRecord
    {
        public string userId { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string apPaterno { get; set; }
        public string apMaterno { get; set; }
        public string bithday { get; set; }
        public string sexo { get; set; }
        public string telefono { get; set; }
        public bool IsFamilar { get; set; }
    }

    public partial class Store
    {
        public List<ClinicRecord> Records { get; set; } = new List<ClinicRecord>();
        /// <summary>Access tokens the clinic host gave out.</summary>
        public readonly HashSet<string> ClinicTokens = new HashSet<string>();
    }

    public static class ClinicRecords
    {
        public static void Map(RouteGroupBuilder clinic, Store store)
        {
            store.Records = Store.ReadAll<ClinicRecord>(store.DataDir, "records*.json");

            clinic.MapPost("token", async (HttpRequest request) =>
            {
                var form = await Form(request);
                if (form.GetValueOrDefault("grant_type") != "client_credentials")
                    return Http.Json(new { error = "unsupported_grant_type" }, 400);
                var token = Guid.NewGuid().ToString("N");
                lock (store) store.ClinicTokens.Add(token);
                return Http.Json(new { access_token = token, token_type = "bearer", expires_in = 3600 });
            });

            clinic.MapPost("api_mc/search_user_mail", async (HttpRequest request) =>
            {
                var form = await Form(request);
                var mail = form.GetValueOrDefault("mail") ?? request.Query["mail"].ToString();
                lock (store)
                    return Found(store.Records.Where(r => !string.IsNullOrEmpty(mail) && string.Equals(r.email, mail, StringComparison.OrdinalIgnoreCase)));
            });

            clinic.MapPost("api_mc/save_user", async (HttpRequest request) =>
            {
                var form = await Form(request);
                var userName = form.GetValueOrDefault("userName");
                lock (store)
                {
                    if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(form.GetValueOrDefault("password")))
                        return Http.Json(new { message = "Faltan userName o password" }, 400);
                    if (store.Records.Any(r => string.Equals(r.userName, userName, StringComparison.OrdinalIgnoreCase)))
                        return Http.Json(new { message = "El usuario ya tiene un expediente" }, 409);
                    var record = new ClinicRecord
                    {
                        userId = "EHT" + (90001 + store.Records.Count),
                        userName = userName,
                        password = form.GetValueOrDefault("password"),
                        email = form.GetValueOrDefault("email") ?? "",
                        name = form.GetValueOrDefault("name") ?? "",
                        apPaterno = form.GetValueOrDefault("apPaterno") ?? "",
                        apMaterno = form.GetValueOrDefault("apMaterno") ?? "",
                        bithday = form.GetValueOrDefault("birthday") ?? "",
                        sexo = form.GetValueOrDefault("sexo") ?? "",
                        telefono = form.GetValueOrDefault("telefono") ?? "",
                        IsFamilar = form.GetValueOrDefault("isFamiliar") == "1",
                    };
                    store.Records.Add(record);
                    return Http.Json(new { data = new { result = new { ehtuser = record.userId } } });
                }
            });
        }

        /// <summary>The search answer: data.user lists the records; with none, data has no user.</summary>
        public static IResult Found(IEnumerable<ClinicRecord> records)
        {
            var list = records.ToList();
            return list.Count == 0 ? Http.Json(new { data = new { } }) : Http.Json(new { data = new { user = list } });
        }

        /// <summary>The fields of a form body, url-encoded or multipart; empty for any other body.</summary>
        public static async Task<Dictionary<string, string>> Form(HttpRequest request)
        {
            if (!request.HasFormContentType) return new Dictionary<string, string>();
            var form = await request.ReadFormAsync();
            return form.ToDictionary(f => f.Key, f => f.Value.ToString());
        }
    }
}
