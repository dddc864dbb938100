// The main API's membership benefits: registering each use of a benefit (the pharmacy by phone,
// the dentist) for the contact centre, and the member's score of it. Seed data: Data/benefits.json.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Benefits
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            store.Benefits = Store.Read<List<Benefit>>(store.DataDir, "benefits.json");

            main.MapPost("bitrix/set-benefit", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    var error = Check(store, account, body.Text("membresiaId"), (int?)body["beneficioPaqueteMembresiaId"] ?? 0);
                    if (error != null) return error;
                    // A use registered today and not yet scored is the same use (the rating registers it again).
                    var use = Unscored(store, body.Text("membresiaId"), (int)body["beneficioPaqueteMembresiaId"]);
                    if (use == null || use.fecha.Date != DateTime.Today)
                    {
                        use = new BenefitUse
                        {
                            id = store.BenefitUses.Count + 1,
                            membresiaId = body.Text("membresiaId"),
                            beneficioPaqueteMembresiaId = (int)body["beneficioPaqueteMembresiaId"],
                            fecha = DateTime.Now,
                        };
                        store.BenefitUses.Add(use);
                    }
                    return Http.Ok(new { use.id }, "Servicio registrado");
                }
            });

            main.MapPut("benefit/score", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    var error = Check(store, account, body.Text("membresiaId"), (int?)body["beneficioPaqueteMembresiaId"] ?? 0);
                    if (error != null) return error;
                    var score = (int?)body["puntuacion"] ?? 0;
                    if (score < 1 || score > 5) return Http.Fail("La calificación va de 1 a 5");
                    var use = Unscored(store, body.Text("membresiaId"), (int)body["beneficioPaqueteMembresiaId"]);
                    if (use == null) return Http.Fail("No hay un servicio por calificar", 404);
                    use.puntuacion = score;
                    return Http.Ok(null, "Gracias por tu calificación");
                }
            });
        }

        static IResult Check(Store store, Account account, string membresiaId, int benefit)
        {
            if (string.IsNullOrEmpty(membresiaId) || membresiaId != account.membresiaId || store.Membership(membresiaId) == null)
                return Http.Fail("Necesitas una membresía activa para este beneficio", 403);
            if (!store.Benefits.Any(b => b.beneficioPaqueteMembresiaId == benefit))
                return Http.Fail("No existe ese beneficio", 404);
            return null;
        }

        static BenefitUse Unscored(Store store, string membresiaId, int benefit) =>
            store.BenefitUses.LastOrDefault(u => u.membresiaId == membresiaId && u.beneficioPaqueteMembresiaId == benefit && u.puntuacion == null);
    }

    public class Benefit
    {
        public int beneficioPaqueteMembresiaId { get; set; }
        public string nombre { get; set; }
    }

    public class BenefitUse
    {
        public int id { get; set; }
        public string membresiaId { get; set; }
        public int beneficioPaqueteMembresiaId { get; set; }
        public DateTime fecha { get; set; }
        public int? puntuacion { get; set; }
    }

    public partial class Store
    {
        public List<Benefit> Benefits { get; set; }
        public readonly List<BenefitUse> BenefitUses = new List<BenefitUse>();
    }
}
