// The rpm host: companies that give their staff memberships (candidates, branding, invite codes).
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Rpm
    {
        public static void Map(RouteGroupBuilder rpm, Store store)
        {
            rpm.MapGet("candidates/{id:int}", (int id) =>
            {
                lock (store)
                {
                    var company = store.Companies.FirstOrDefault(c => c.requisitionId == id);
                    return company == null
                        ? Http.Json(new { message = "Candidato no encontrado" }, 404)
                        : Http.Json(new { id, status = company.status });
                }
            });

            rpm.MapGet("candidates/{id:int}/branding", (int id) =>
            {
                lock (store)
                {
                    var company = store.Companies.FirstOrDefault(c => c.requisitionId == id);
                    if (company == null) return Http.Json(new { message = "Candidato no encontrado" }, 404);
                    return Http.Json(new { portal = new { name = company.name, description = company.description, brand = new { logo = company.logo } } });
                }
            });
        }
    }
}
