// The main API's health programmes (protocols): picking one from the survey's results, the
// user's programme, and the user's favourite tips. Seed data: Data/protocols.json.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Protocols
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            store.Protocols ??= Store.Read<List<ProtocolPlan>>(store.DataDir, "protocols.json");
            store.Tips ??= Store.Read<List<ProtocolTip>>(store.DataDir, "tips.json");

            main.MapPost("protocols/assignment", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    if (Http.Caller(request, store) == null) return Http.Unauthorized();
                    var plan = Assign(store.Protocols, body);
                    return Http.Ok(new { plan.monitoringPlanId, plan.nombre });
                }
            });

            main.MapPost("protocols/user", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    var plan = store.Protocols.FirstOrDefault(p => p.monitoringPlanId == body.Text("monitoringProtocol"));
                    if (plan == null) return Http.Fail("No existe ese programa de salud", 404);
                    account.protocol = new Protocol { monitoringPlanId = plan.monitoringPlanId, nombre = plan.nombre };
                    return Http.Ok(account.protocol, "Programa de salud asignado");
                }
            });

            main.MapGet("protocols/user/favorites", (HttpRequest request) =>
            {
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    return Http.Ok(Favorites(store, account).Select(step => new { step = step.ToString() }).ToList());
                }
            });

            main.MapPost("protocols/user/favorites", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    if (!int.TryParse(body.Text("monitoringProtocolStepId"), out var step) || !store.Tips.Any(t => t.step == step))
                        return Http.Fail("No existe ese consejo", 404);
                    if ((bool?)body["isFavorite"] == true) Favorites(store, account).Add(step);
                    else Favorites(store, account).Remove(step);
                    return Http.Ok(null, "Favoritos actualizados");
                }
            });
        }

        static HashSet<int> Favorites(Store store, Account account)
        {
            if (!store.FavoriteTips.TryGetValue(account.usuarioId, out var steps))
                store.FavoriteTips[account.usuarioId] = steps = new HashSet<int>();
            return steps;
        }

        /// <summary>
        /// The first programme for a declared disease, else for a high risk, else for a medium one,
        /// else for children (gender "N"), else the general one. The app sends the survey's results
        /// with either names (id_enfermedad, tipo_de_riesgo, gender or enfermedad, tipoRiesgo, genero).
        /// </summary>
        static ProtocolPlan Assign(List<ProtocolPlan> plans, JsonObject body)
        {
            int Disease(JsonObject item) => int.TryParse(item.Text("id_enfermedad") ?? item.Text("enfermedad"), out var id) ? id : 0;
            var declared = (body["enfermedades"] as JsonArray)?.OfType<JsonObject>().Select(Disease).ToList() ?? new List<int>();
            var risks = (body["riesgos"] as JsonArray)?.OfType<JsonObject>()
                .Select(r => (Disease: Disease(r), Level: (r.Text("tipo_de_riesgo") ?? r.Text("tipoRiesgo") ?? "").ToLowerInvariant())).ToList()
                ?? new List<(int, string)>();
            var gender = body.Text("gender") ?? body.Text("genero");
            return plans.FirstOrDefault(p => p.enfermedades.Any(declared.Contains))
                ?? plans.FirstOrDefault(p => p.riesgos.Any(d => risks.Contains((d, "alto"))))
                ?? plans.FirstOrDefault(p => p.riesgos.Any(d => risks.Contains((d, "intermedio"))))
                ?? plans.FirstOrDefault(p => p.genero != null && p.genero == gender)
                ?? plans.First(p => p.enfermedades.Count == 0 && p.riesgos.Count == 0 && p.genero == null);
        }
    }

    /// <summary>A health programme, what it is given for, and its tips (steps) in order.</summary>
    public class ProtocolPlan
    {
        public string monitoringPlanId { get; set; }
        public string nombre { get; set; }
        public List<int> enfermedades { get; set; } = new List<int>();
        public List<int> riesgos { get; set; } = new List<int>();
        public string genero { get; set; }
        public List<int> pasos { get; set; } = new List<int>();
    }

    public partial class Store
    {
        public List<ProtocolPlan> Protocols { get; set; }
        public List<ProtocolTip> Tips { get; set; }
        /// <summary>Each account's favourite tips (step numbers).</summary>
        public readonly Dictionary<int, HashSet<int>> FavoriteTips = new Dictionary<int, HashSet<int>>();
    }
}
