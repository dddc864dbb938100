// The main API's family: relatives added to a membership (free up to the family cap), signing in
// as a relative of the account, and linking an account to its clinical record.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public partial class Store
    {
        /// <summary>Relatives a membership may carry besides its owner.</summary>
        public const int MaxFamily = 2;

        /// <summary>
        /// SNV, the owner's number (5 digits), the member's place on the membership (01 the owner),
        /// then the program twice: 01 or 03 for an owner, 02 or 04 for a relative.
        /// </summary>
        public string NewMembershipId(Account owner, int programaId, bool isOwner)
        {
            var prefix = "SNV" + owner.usuarioId.ToString("D5");
            var program = programaId.ToString("D2");
            if (isOwner) return prefix + "01" + program + program;
            var place = 2;
            while (Memberships.Any(m => m.membresiaId.StartsWith(prefix + place.ToString("D2")))) place++;
            return prefix + place.ToString("D2") + program + program;
        }
    }

    public static class Family
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            main.MapPost("memberships", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var owner = Http.Caller(request, store);
                    if (owner == null) return Http.Unauthorized();
                    return AddRelative(store, owner, body);
                }
            });

            main.MapPost("account/partner/login", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var owner = Http.Caller(request, store);
                    if (owner == null) return Http.Unauthorized();
                    int.TryParse(body.Text("partnerId"), out var id);
                    var partner = owner.family.Contains(id) ? store.Account(id) : null;
                    if (partner == null) return Http.Fail("El familiar no pertenece a tu cuenta", 404);
                    return Http.Ok(partner.Profile(store.Token(partner)));
                }
            });

            main.MapPut("account/userEHT", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var caller = Http.Caller(request, store);
                    if (caller == null) return Http.Unauthorized();
                    var ehtId = body.Text("ehtId") ?? body.Text("userId");
                    var login = body.Text("email") ?? body.Text("username");
                    var account = new[] { caller }.Concat(caller.family.Select(store.Account)).FirstOrDefault(a => a != null
                        && (string.Equals(a.username, login, StringComparison.OrdinalIgnoreCase) || string.Equals(a.email, login, StringComparison.OrdinalIgnoreCase)));
                    if (account == null || string.IsNullOrEmpty(ehtId)) return Http.Fail("No encontramos la cuenta de ese usuario", 404);
                    account.ehtId = ehtId;
                    return Http.Ok(null, "Expediente vinculado");
                }
            });
        }

        /// <summary>
        /// A relative joins the owner's membership at no cost: the owner needs a membership in
        /// force (a company one, when the company still pays) and room under the family cap.
        /// </summary>
        static IResult AddRelative(Store store, Account owner, JsonObject body)
        {
            var member = body["newMember"] as JsonObject;
            var membership = owner.padreId == null ? store.Membership(owner.membresiaId) : null;
            if (membership == null || DateTime.Parse(membership.fechaFin) < DateTime.Now)
                return Http.Fail("Necesitas una membresía vigente de titular para agregar familiares", 403);
            if (membership.requisitionId != 0 && store.Companies.FirstOrDefault(c => c.requisitionId == membership.requisitionId)?.status != "SUCCESSFUL")
                return Http.Fail("Tu empresa ya no cubre la membresía", 403);
            if (owner.family.Count >= Store.MaxFamily)
                return Http.Fail($"Tu membresía ya tiene {Store.MaxFamily} familiares, el máximo", 409);
            var username = member?.Text("username");
            var password = member?.Text("password");
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(member.Text("nombre")) || string.IsNullOrEmpty(password))
                return Http.Fail("Faltan datos del familiar: nombre, usuario y contraseña");
            if (store.Accounts.Any(a => string.Equals(a.username, username, StringComparison.OrdinalIgnoreCase)))
                return Http.Fail($"el usuario {username} ya existe", 409);
            if (Security.Broken(password).Count > 0)
                return Http.Fail("la contraseña no cumple con las reglas", 409);
            var relative = new Account
            {
                usuarioId = store.Accounts.Max(a => a.usuarioId) + 1,
                username = username,
                email = member.Text("email") ?? owner.email,
                password = password,
                nombre = member.Text("nombre"),
                apPaterno = member.Text("apPaterno"),
                apMaterno = member.Text("apMaterno"),
                fechaNac = (member.Text("fechaNacimiento") ?? "1900-01-01") + "T00:00:00",
                genero = "",
                telefono = "",
                ehtId = member.Text("ehtId") ?? "",
                padreId = owner.usuarioId.ToString(),
                crmId = "",
                twoFactorOfferUntil = DateTime.Now.AddYears(1),
            };
            var program = owner.membresiaId.EndsWith("03") ? 4 : 2;
            var joined = new Membership
            {
                membresiaId = store.NewMembershipId(owner, program, false),
                fechaInicio = DateTime.Today.ToString("s"),
                fechaFin = membership.fechaFin,
                monto = 0,
                tarjeta = membership.tarjeta,
                tipoTarjeta = membership.tipoTarjeta,
                tipoMembresia = membership.tipoMembresia,
                plan = membership.plan,
                requisitionId = membership.requisitionId,
            };
            relative.membresiaId = joined.membresiaId;
            store.Accounts.Add(relative);
            store.Memberships.Add(joined);
            owner.family.Add(relative.usuarioId);
            membership.family.Add(joined.membresiaId);
            return Http.Ok(new { relative.usuarioId, relative.membresiaId }, "Familiar agregado");
        }
    }
}
