// The rpm host: companies that give their staff memberships (candidates, branding, invite codes).
using System.Text.Json.Nodes;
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

            // A company code typed while registering: the company it belongs to, if it still gives memberships.
            rpm.MapPost("anonymous/validate-code", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store) return ValidateCode(store, body, out _);
            });

            // A company code typed by a signed-in user without a membership: the company's membership.
            rpm.MapPost("candidates/validate-code", async (HttpRequest request, string access_token) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = store.AccountOf(access_token);
                    if (account == null) return Refused("Tu sesión no es válida, vuelve a iniciar sesión", 401);
                    if (!string.IsNullOrEmpty(account.membresiaId)) return Refused("Ya cuentas con una membresía", 409);
                    var answer = ValidateCode(store, body, out var company);
                    if (company != null) store.JoinCompany(account, company);
                    return answer;
                }
            });

            // The app reports what became of a candidate (event 3: registered in the app).
            rpm.MapMethods("candidates/{id:int}", new[] { "PATCH" }, async (HttpRequest request, int id) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var company = store.Companies.FirstOrDefault(c => c.requisitionId == id);
                    if (company == null) return Http.Json(new { message = "Candidato no encontrado" }, 404);
                    return Http.Json(new { id, status = company.status, eventoAuditoria = (int?)body["eventoAuditoria"], description = body.Text("description") });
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

        /// <summary>{success, requisition} for a code of a company that still gives memberships, else the refusal.</summary>
        static IResult ValidateCode(Store store, JsonObject body, out Company company)
        {
            company = store.CompanyOfCode(body.Text("code"));
            if (company == null) return Refused("El código ingresado no es válido", 404);
            if (company.status != "SUCCESSFUL")
            {
                company = null;
                return Refused("Este código ya no está vigente", 409);
            }
            return Http.Json(new { success = true, message = "", requisition = company.requisitionId });
        }

        static IResult Refused(string message, int status) =>
            Http.Json(new { success = false, message, localizedMessage = message }, status);
    }
}
