// The main API's plans (programs) that a membership can be bought with. Seed data: Data/plans.json.
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    /// <summary>
    /// A plan as the app reads it. programaId 1 and 2 are paid monthly (precio a month), 3 and 4
    /// once a year (precio a year); 1 and 3 are the owner's, 2 and 4 each relative's.
    /// </summary>
    public class Plan
    {
        public int programaId { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public double precio { get; set; }
        public int status { get; set; }
        public string imagenUrl { get; set; }
        /// <summary>"mensual" or "anual".</summary>
        public string tipoPago { get; set; }
    }

    public partial class Store
    {
        public List<Plan> Plans { get; set; } = new List<Plan>();
    }

    public static class Plans
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            store.Plans = Store.Read<List<Plan>>(store.DataDir, "plans.json");

            main.MapGet("programs", () =>
            {
                lock (store) return Http.Ok(store.Plans.Where(p => p.status == 1).ToList());
            });
        }
    }
}
