// The main API's programs: the plans a membership is bought with, from Data/plans.json.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    /// <summary>A plan as the app reads it; precio is monthly for mensual plans, yearly for anual ones.</summary>
    public class Plan
    {
        public int programaId { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public double precio { get; set; }
        public int status { get; set; }
        public string imagenUrl { get; set; }
        public string tipoPago { get; set; }
    }

    public partial class Store
    {
        public List<Plan> Programs { get; set; } = new List<Plan>();

        public Plan FindPlan(int programaId) => Programs.FirstOrDefault(p => p.programaId == programaId);
    }

    public static class Programs
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            store.Programs = Store.Read<List<Plan>>(store.DataDir, "plans.json");

            main.MapGet("programs", (HttpRequest request) =>
            {
                lock (store) return Http.Ok(store.Programs.Where(p => p.status == 1).ToList());
            });
        }
    }
}
