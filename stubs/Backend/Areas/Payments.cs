// The main API's payments: each account's cards (stored as the gateway's tokens), the card chosen
// for payments, and buying memberships. Billing: every charge is answered unpaid (declined);
// only a test's own call (Store.ApproveNextCharge) lets the next charge of an account go through.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    /// <summary>A stored card of an account; seleccionado is 1 for the one payments use.</summary>
    public class Card
    {
        public int tarjetaId { get; set; }
        public int usuarioId { get; set; }
        public string token { get; set; }
        public string marca { get; set; }
        public string tipoTarjeta { get; set; }
        public string ultimosDigitos { get; set; }
        public int seleccionado { get; set; }
        public string sessionId { get; set; }
        public string calle { get; set; }
        public string colonia { get; set; }
        public string delegacionMunicipio { get; set; }
        public string estado { get; set; }
        public string CP { get; set; }
        public string RFC { get; set; }
    }

    public partial class Store
    {
        public readonly List<Card> Cards = new List<Card>();
        /// <summary>Accounts whose next charge the billing stand-in lets through, once each.</summary>
        readonly HashSet<int> approvedCharges = new HashSet<int>();

        /// <summary>For tests only: the account's next charge is paid instead of declined.</summary>
        public void ApproveNextCharge(int usuarioId)
        {
            lock (this) approvedCharges.Add(usuarioId);
        }

        /// <summary>Whether the account's charge is paid; an approval is used up by the charge.</summary>
        public bool Charge(int usuarioId) => approvedCharges.Remove(usuarioId);
    }

    public static class Payments
    {
        public static void Map(RouteGroupBuilder main, Store store)
        {
            main.MapGet("payments/credit-card", (HttpRequest request) =>
            {
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    return Http.Ok(store.Cards.Where(c => c.usuarioId == account.usuarioId).Select(Listed).ToList());
                }
            });

            main.MapPost("payments/credit-card", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    var token = body.Text("tokencard");
                    if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(body.Text("marca")))
                        return Http.Fail("Peticion incorrecta faltan los valores: tokencard, marca");
                    // The gateway's token ends with the card's last four digits.
                    var last = token.Length >= 4 ? token.Substring(token.Length - 4) : "";
                    if (!last.All(char.IsDigit)) return Http.Fail("El token de la tarjeta no es válido");
                    // The card just added is the one payments use from now on.
                    foreach (var other in store.Cards.Where(c => c.usuarioId == account.usuarioId)) other.seleccionado = 0;
                    var card = new Card
                    {
                        tarjetaId = store.Cards.Count == 0 ? 1 : store.Cards.Max(c => c.tarjetaId) + 1,
                        usuarioId = account.usuarioId,
                        token = token,
                        marca = body.Text("marca"),
                        tipoTarjeta = body.Text("type") ?? "credit",
                        ultimosDigitos = last,
                        seleccionado = 1,
                        sessionId = body.Text("session_id"),
                        calle = body.Text("calle"),
                        colonia = body.Text("colonia"),
                        delegacionMunicipio = body.Text("delegacionMunicipio"),
                        estado = body.Text("estado"),
                        CP = body.Text("CP"),
                        RFC = body.Text("RFC"),
                    };
                    store.Cards.Add(card);
                    return Http.Ok(new { card.tarjetaId }, "Tarjeta registrada");
                }
            });

            main.MapPost("payments/select-card", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    if (!int.TryParse(body.Text("tarjetaId"), out var id))
                        return Http.Fail("Peticion incorrecta faltan los valores: tarjetaId");
                    var mine = store.Cards.Where(c => c.usuarioId == account.usuarioId).ToList();
                    var card = mine.FirstOrDefault(c => c.tarjetaId == id);
                    if (card == null) return Http.Fail("La tarjeta no existe", 404);
                    foreach (var other in mine) other.seleccionado = 0;
                    card.seleccionado = 1;
                    return Http.Ok(null, "Tarjeta seleccionada");
                }
            });

            main.MapPost("payments/payment", async (HttpRequest request) =>
            {
                var items = await Items(request);
                lock (store)
                {
                    var account = Http.Caller(request, store);
                    if (account == null) return Http.Unauthorized();
                    if (items.Count == 0) return Http.Fail("Peticion incorrecta: no hay membresías que pagar");
                    var token = items[0]["cardToken"]?.ToString();
                    var card = store.Cards.FirstOrDefault(c => c.usuarioId == account.usuarioId && c.token == token);
                    if (card == null) return Http.Fail("La tarjeta no está registrada en tu cuenta");
                    if (items.Any(i => i["cardToken"]?.ToString() != token)) return Http.Fail("Todos los cargos deben ir a la misma tarjeta");
                    if (!store.Charge(account.usuarioId))
                        return Http.Fail("El banco emisor declinó el cargo, el pago no se realizó", 402);
                    var memberships = items.Select(i => Membership(store, account, card, i)).ToList();
                    return Http.Ok(new { memberships }, "Pago realizado");
                }
            });
        }

        static object Listed(Card c) => new { c.tarjetaId, c.token, c.marca, c.tipoTarjeta, c.ultimosDigitos, c.seleccionado };

        /// <summary>The body's list of payments; empty when it is not a JSON list.</summary>
        static async Task<List<JsonObject>> Items(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            try
            {
                return (JsonNode.Parse(await reader.ReadToEndAsync()) as JsonArray)?.OfType<JsonObject>().ToList() ?? new List<JsonObject>();
            }
            catch (System.Text.Json.JsonException)
            {
                return new List<JsonObject>();
            }
        }

        /// <summary>
        /// The membership a paid item buys: the owner's own (his beneficiarioId is his padreId), or
        /// a relative's, who gets an account under the owner.
        /// </summary>
        static object Membership(Store store, Account owner, Card card, JsonObject item)
        {
            int.TryParse(item["article"]?.ToString(), out var programaId);
            var plan = store.FindPlan(programaId);
            var user = item["user"] as JsonObject ?? new JsonObject();
            var isOwner = (bool?)user["isOwner"] ?? false;
            var beneficiary = owner;
            if (!isOwner)
            {
                beneficiary = new Account
                {
                    usuarioId = store.Accounts.Max(a => a.usuarioId) + 1,
                    username = user.Text("username"),
                    email = user.Text("email") ?? owner.email,
                    password = user.Text("password"),
                    nombre = user.Text("nombre"),
                    apPaterno = user.Text("apPaterno"),
                    apMaterno = user.Text("apMaterno"),
                    fechaNac = user.Text("fechaNac"),
                    genero = user.Text("genero"),
                    telefono = user.Text("telefono"),
                    ehtId = user.Text("ehtId") ?? "",
                    padreId = owner.usuarioId.ToString(),
                    crmId = "",
                    twoFactorOfferUntil = DateTime.Now.AddYears(1),
                };
                store.Accounts.Add(beneficiary);
                owner.family.Add(beneficiary.usuarioId);
            }
            var start = DateTime.Today;
            var membership = new Membership
            {
                membresiaId = store.NewMembershipId(owner, plan?.programaId ?? programaId, isOwner),
                fechaInicio = start.ToString("s"),
                fechaFin = (plan?.tipoPago == "anual" ? start.AddYears(1) : start.AddMonths(1)).ToString("s"),
                monto = (int)(plan?.precio ?? 0),
                tarjeta = card.ultimosDigitos,
                tipoTarjeta = card.tipoTarjeta,
                tipoMembresia = isOwner ? "Individual" : "Familiar",
                plan = plan?.nombre,
                requisitionId = 0,
            };
            store.Memberships.Add(membership);
            beneficiary.membresiaId = membership.membresiaId;
            if (!isOwner) store.Membership(owner.membresiaId)?.family.Add(membership.membresiaId);
            return new
            {
                membresiaId = membership.membresiaId,
                beneficiarioId = beneficiary.usuarioId.ToString(),
                padreId = owner.usuarioId.ToString(),
                membership.fechaInicio,
                membership.fechaFin,
                status = 1,
                username = beneficiary.username,
            };
        }
    }
}
