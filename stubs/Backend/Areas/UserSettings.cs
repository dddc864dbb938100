// The main API's notification settings: the options there are (seed data: Data/configs.json)
// and each user's choices.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class UserSettings
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            store.ConfigOptions = Store.Read<List<JsonObject>>(store.DataDir, "configs.json");

            main.MapGet("adminsys/ConfigUsuario", (HttpRequest request) =>
            {
                lock (store)
                {
                    if (Http.Caller(request, store) == null) return Http.Unauthorized();
                    return Http.Ok(new { results = store.ConfigOptions });
                }
            });

            main.MapGet("configuser", (HttpRequest request) =>
            {
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    return Http.Ok(Choices(store, account).Select(c => new { configId = c.Key, valor = c.Value }).ToList());
                }
            });

            main.MapPost("configuser", (HttpRequest request) => Save(request, store, false));
            main.MapPut("configuser", (HttpRequest request) => Save(request, store, true));
        }

        /// <summary>POST keeps the choice (a second POST replaces it); PUT changes one already kept.</summary>
        static async Task<IResult> Save(HttpRequest request, Store store, bool existing)
        {
            var body = await Http.Body(request);
            lock (store)
            {
                var account = Http.Caller(request, store);
                if (account == null) return Http.Unauthorized();
                var id = (int?)body["configId"] ?? 0;
                if (!store.ConfigOptions.Any(o => (int?)o["configId"] == id)) return Http.Fail("No existe esa opción", 404);
                var valor = body.Text("valor");
                if (valor != "true" && valor != "false") return Http.Fail("El valor debe ser true o false");
                var choices = Choices(store, account);
                if (existing && !choices.ContainsKey(id)) return Http.Fail("Aún no guardas esa opción", 404);
                choices[id] = valor;
                return Http.Ok(null, "Ajuste guardado");
            }
        }

        static Dictionary<int, string> Choices(Store store, Account account)
        {
            if (!store.UserConfigs.TryGetValue(account.usuarioId, out var choices))
                store.UserConfigs[account.usuarioId] = choices = new Dictionary<int, string>();
            return choices;
        }
    }

    public partial class Store
    {
        public List<JsonObject> ConfigOptions { get; set; }
        /// <summary>Each account's choices: configId to "true" or "false".</summary>
        public readonly Dictionary<int, Dictionary<int, string>> UserConfigs = new Dictionary<int, Dictionary<int, string>>();
    }
}
