/*
 * End-to-end payment checks through a Phone process against a Server: buying the monthly plan with
 * a charge that is declined and then approved, a debit card refused for that plan, the order in
 * which the card form checks its fields, and listing, selecting and adding cards. Two helpers
 * group the repeated steps: ChooseMonthlyPlan leads from home to the card form, and AddCard fills
 * that form and saves it, returning the resulting screen. Outcomes are checked on screen and in
 * server.Store, and ApproveNextCharge decides whether the next charge succeeds.
 */
using System;
using System.Linq;
using Xunit;

namespace Solnovio.Tests
{
    public class PaymentsTests : IDisposable
    {
        readonly Server server = new Server();

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Each start uses a fresh data folder, so every test signs in from the intro.
        /// </summary>
        Phone Start() => new Phone(Phone.NewDataDir(), server.Url);

        /// <summary>From home: the monthly plan chosen and the buy button tapped.</summary>
        static string ChooseMonthlyPlan(Phone phone)
        {
            phone.Tap("Ver programas");
            // Asking to continue before a plan is chosen is expected to be refused. This also
            // checks that the button is already present.
            Assert.Contains("Debes seleccionar un paquete", phone.Tap("Agregar familiares"));
            Assert.Contains("$199", phone.Tap("Pago Mensual"));
            phone.Tap("Seleccionar");
            // Returns the screen that follows a confirmed plan, which the caller checks.
            return phone.Tap("Agregar familiares");
        }

        static string AddCard(Phone phone, string number, string expiry, string cvv)
        {
            phone.Type("Número de tarjeta", number);
            phone.Type("MM/AA", expiry);
            phone.Type("CVV", cvv);
            // Saves the card and returns the next screen. That is either an error from the form or
            // gateway, or the page that follows a saved card.
            return phone.Tap("Guardar");
        }

        [Fact]
        public void ChargeIsDeclinedUntilApprovedThenTheBuyerIsAMember()
        {
            using var phone = Start();
            phone.SignIn("elena.vargas", "Solnovio1!");
            Assert.StartsWith("== Agregar método de pago ==", ChooseMonthlyPlan(phone));
            var summary = AddCard(phone, "4242424242424242", "12/30", "123");
            Assert.StartsWith("== PageSummary ==", summary);
            Assert.Contains("**** **** **** 4242", summary);
            Assert.Contains("Diferido a 12 meses de:", summary);
            // No approval has been set yet, so this first charge is expected to be declined and no
            // membership created.
            Assert.Contains("Error al comprar:El banco emisor declinó el cargo", phone.Tap("Pagar"));
            Assert.Null(server.Store.Account(501).membresiaId);

            // Only the next charge for account 501 is approved, so tapping Pagar again succeeds.
            server.Store.ApproveNextCharge(501);
            Assert.Contains("¡Bienvenido a Solnovio!", phone.Tap("Pagar"));
            var membership = server.Store.Account(501).membresiaId;
            Assert.Equal("SNV00501010101", membership);
            Assert.Equal("Plan Titular mensual", server.Store.Membership(membership).plan);
            var home = phone.Tap("Ir a Inicio");
            Assert.StartsWith("== Inicio ==", home);
            Assert.Contains("Membresía digital", home);
            Assert.Contains(membership, home);
        }

        [Fact]
        public void DebitCardIsRefusedForTheMonthlyPlan()
        {
            using var phone = Start();
            phone.SignIn("elena.vargas", "Solnovio1!");
            ChooseMonthlyPlan(phone);
            // The number's last four digits appear masked on the summary. The store records the
            // card as debit.
            Assert.Contains("**** **** **** 0002", AddCard(phone, "4000000000000002", "12/30", "123"));
            Assert.Equal("debit", server.Store.Cards.Single().tipoTarjeta);
            // The charge is approved on purpose, so the refusal can only come from the debit rule
            // for deferred plans.
            server.Store.ApproveNextCharge(501);
            Assert.Contains("No se admite tarjeta de débito para programas diferidos", phone.Tap("Pagar"));
            Assert.Null(server.Store.Account(501).membresiaId);
        }

        [Fact]
        public void CardFormChecksEachFieldInTurnAndTheGatewayRefusesABadNumber()
        {
            using var phone = Start();
            phone.SignIn("elena.vargas", "Solnovio1!");
            phone.Tap("menu");
            // Opens row 2 of the menu list, the cards screen.
            phone.Do("row 1 2");
            phone.Tap("Agregar Tarjeta");
            // One field is broken per attempt, in the order the form checks them: length, month,
            // expiry in the past, then CVV length against the card's brand.
            Assert.Contains("Debes ingresar un número de tarjeta válido", AddCard(phone, "42424242", "12/30", "123"));
            Assert.Contains("Debes ingresar mes de vencimiento válido", AddCard(phone, "4242424242424241", "13/30", "123"));
            Assert.Contains("Debes ingresar una tarjeta vigente", AddCard(phone, "4242424242424241", "12/20", "123"));
            // A 15-digit number with a 3-digit CVV is refused, and a 16-digit number with a
            // 4-digit CVV is refused below. Each brand needs its own CVV length.
            Assert.Contains("Debes ingresar tu cvv válido", AddCard(phone, "378282246310005", "12/30", "123"));
            Assert.Contains("Debes ingresar tu cvv válido", AddCard(phone, "4242424242424241", "12/30", "1234"));
            // With every form check passing, this number is refused with a different message.
            Assert.Contains("Tu número de tarjeta es inválido", AddCard(phone, "4242424242424241", "12/30", "123"));
            // Turning on the switch brings in the RFC and address fields, which then become
            // required.
            phone.Do("toggle " + phone.Number("switch"));
            phone.Type("RFC", "XYZ");
            Assert.Contains("Debes ingresar un RFC válido", phone.Tap("Guardar"));
            phone.Type("RFC", "VANE900422AB1");
            Assert.Contains("Debes ingresar tu calle", phone.Tap("Guardar"));
            // The quotes around Calle and Número match just the field labels, not other lines that
            // contain those words.
            phone.Type("'Calle'", "Av Chapultepec");
            phone.Type("'Número'", "55");
            phone.Type("Colonia", "Americana");
            phone.Type("C.P.", "44160");
            phone.Type("Alcaldía", "Guadalajara");
            phone.Type("Estado", "Jalisco");
            // The 15-digit number with a 4-digit CVV now passes every check, so the card is saved.
            var list = AddCard(phone, "378282246310005", "12/30", "1234");
            Assert.Contains("Tarjeta agregada", list);
            Assert.Contains("**** **** **** 0005", list);
            var card = server.Store.Cards.Single();
            // Compares four stored fields at once as a tuple. The street is the street and number
            // joined with a space.
            Assert.Equal(("american_express", "credit", "VANE900422AB1", "Av Chapultepec 55"), (card.marca, card.tipoTarjeta, card.RFC, card.calle));
        }

        [Fact]
        public void PagoListsTheCardsSelectsOneAndAddsAScannedCardUpToThree()
        {
            // Seeds two credit cards for account 501. tarjetaId takes Count + 1, giving 1 and 2.
            // ultimosDigitos is the token from index 5, so "kaaaa4242" gives "4242". Only the
            // first card starts as the selected one.
            foreach (var (token, brand) in new[] { ("kaaaa4242", "visa"), ("kbbbb4444", "mastercard") })
                server.Store.Cards.Add(new Stubs.Backend.Card { tarjetaId = server.Store.Cards.Count + 1, usuarioId = 501, token = token, marca = brand, tipoTarjeta = "credit", ultimosDigitos = token.Substring(5), seleccionado = token == "kaaaa4242" ? 1 : 0 });
            using var phone = Start();
            phone.SignIn("elena.vargas", "Solnovio1!");
            phone.Tap("menu");
            var cards = phone.Do("row 1 2");
            Assert.Contains("**** **** **** 4242", cards);
            Assert.Contains("**** **** **** 4444", cards);
            // Tapping row 1, the second card, should make it the selected one on the server.
            Assert.Contains("Método de pago seleccionado", phone.Do($"row {phone.Number("list")} 1"));
            Assert.Equal(1, server.Store.Cards.Single(c => c.token == "kbbbb4444").seleccionado);
            phone.Tap("Agregar Tarjeta");
            Assert.Contains("Número de la tarjeta que lee la cámara", phone.Tap("camera"));
            // The number answered for the camera has spaces. It is expected back in the field
            // without them.
            Assert.Contains("'Número de tarjeta': 5105105105105100", phone.Do("answer 5105 1051 0510 5100"));
            var list = AddCard(phone, "5105105105105100", "12/30", "123");
            Assert.Contains("**** **** **** 5100", list);
            // With the third card saved, the add button is gone, so three cards is the limit.
            Assert.DoesNotContain("Agregar Tarjeta", list);
            Assert.Equal(3, server.Store.Cards.Count(c => c.usuarioId == 501));
        }
    }
}
