/*
 * End-to-end registration and membership checks through a Phone process against a Server: sign-up
 * by e-mail with a verification code and a clinical record, the order in which the form is
 * checked, company codes, sign-in with Facebook and sign-up with Apple, activating a code as a
 * non-member, and the membership page. The helpers run in sequence. Options reaches the sign-up
 * choices with the terms ticked, Form adds the e-mail and the code read from server.LastCode, and
 * Fill completes the personal data. Results are checked on screen and in server.Store.
 */
using System;
using System.Linq;
using Xunit;

namespace Solnovio.Tests
{
    public class RegistrationTests : IDisposable
    {
        readonly Server server = new Server();

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Each start uses a fresh data folder, so the device always opens on the intro pages.
        /// </summary>
        Phone Start() => new Phone(Phone.NewDataDir(), server.Url);

        /// <summary>From the intro: the registration options, with the terms ticked.</summary>
        static void Options(Phone phone)
        {
            phone.Tap(">");
            phone.Tap(">");
            phone.Tap(">");
            phone.Tap("Comenzar");
            phone.Tap("Registrarme");
            // Ticks the terms. Tapping "Acepto" again would untick them.
            phone.Tap("Acepto");
        }

        /// <summary>Taps the code's digits on the keypad (after clearing what was typed).</summary>
        static void Keypad(Phone phone, string code)
        {
            // Four deletes clear a code of up to four digits that is already typed, such as a
            // wrong one.
            for (var i = 0; i < 4; i++) phone.Tap("deletekey");
            foreach (var digit in code)
            {
                // The digit's key is the first line ending in "] " followed by the digit, and its
                // number is read from between '[' and ']'.
                var line = phone.Screen.Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("] " + digit));
                phone.Do("tap " + line.Substring(1, line.IndexOf(']') - 1));
            }
        }

        /// <summary>From the intro to the registration form of a new e-mail.</summary>
        string Form(Phone phone, string email)
        {
            Options(phone);
            phone.Tap("Registro con e-mail");
            phone.Type("micorreo", email);
            phone.Tap("Enviar");
            phone.Tap("SIGUIENTE");
            // The code is read from the server for this e-mail, so it must be called after Enviar
            // has asked for one.
            Keypad(phone, server.LastCode(email));
            return phone.Tap("Validar");
        }

        static string Fill(Phone phone, string password)
        {
            phone.Type("apellido paterno", "Pérez");
            phone.Type("apellido materno", "Soto");
            phone.Type("nombres", "Juan");
            phone.Type("'Contraseña'", password);
            phone.Type("Confirmar contraseña", password);
            // Entry 1 of the first picker on screen is chosen; the text "] date" then finds the
            // date element.
            phone.Do($"pick {phone.Number("picker")} 1");
            return phone.Do($"date {phone.Number("] date")} 1992-02-02");
        }

        [Fact]
        public void NewUserRegistersWithEmailFromAClinicalRecordAndSignsInLater()
        {
            using var phone = Start();
            Options(phone);
            // Options has already ticked the terms, so this tap unticks them and the next step
            // must be refused.
            phone.Tap("Acepto");
            Assert.Contains("Debe aceptar los términos y condiciones", phone.Tap("Registro con e-mail"));
            phone.Tap("Acepto");
            phone.Tap("Registro con e-mail");
            phone.Type("micorreo", "maria.torres@example.com");
            Assert.StartsWith("== Código de verificación ==", phone.Tap("Enviar"));
            phone.Tap("SIGUIENTE");
            var code = server.LastCode("maria.torres@example.com");
            Assert.Matches("^[0-9]{4}$", code);
            // Types a code that always differs from the real one: "2222" if the real code is
            // "1111", otherwise "1111".
            Keypad(phone, code == "1111" ? "2222" : "1111");
            Assert.Contains("El código ingresado no coincide", phone.Tap("Validar"));
            // Closes the mismatch alert. Keypad then clears the wrong digits before typing the
            // right ones.
            phone.Do("answer Aceptar");
            Keypad(phone, code);
            Assert.Contains("¡Correo verificado!", phone.Tap("Validar"));

            // The next screen is expected to hold a generated user name.
            Assert.Contains("maria.torres_2024315", phone.Tap("SIGUIENTE"));
            // Row 0 of list 1 selects the first record offered.
            phone.Do("row 1 0");
            // Syncing fills the form from the chosen record, so fields such as the second surname
            // and birth date arrive already set.
            var form = phone.Tap("Sincronizar");
            Assert.Contains("tu apellido materno': Vega", form);
            Assert.Contains("date 1990-04-12", form);
            // Only the password confirmation still needs typing before the form can go on.
            phone.Type("Confirmar contraseña", "Solnovio1!");
            Assert.Contains("¡Únete al club!", phone.Tap("Continuar"));
            var home = phone.Tap("Por ahora no");
            Assert.StartsWith("== Inicio ==", home);
            Assert.Contains("María", home);
            // The account is linked to the record by storing its ehtId.
            Assert.Equal("5001", server.Store.FindAccount("maria.torres@example.com").ehtId);

            phone.Tap("menu");
            phone.Tap("Cerrar Sesión");
            phone.Do("answer Aceptar");
            // Signing in again with the new e-mail leads to two-step authentication and not to
            // home.
            Assert.Contains("Autenticación de dos pasos", phone.SignIn("maria.torres@example.com", "Solnovio1!"));
        }

        [Fact]
        public void FormIsCheckedInTheCodesOrderAndARegisteredEmailIsRefused()
        {
            using var phone = Start();
            Form(phone, "ana.lopez@example.com");
            phone.Tap("SIGUIENTE");
            // Taps Continuar, keeps the screen with the refusal, then closes the alert so the next
            // field can be edited.
            string Refusal()
            {
                var screen = phone.Tap("Continuar");
                phone.Do("answer Aceptar");
                return screen;
            }
            // Each field is filled only after its own refusal is seen, which proves the order the
            // form checks things in.
            Assert.Contains("Debe ingresar su apellido paterno", Refusal());
            phone.Type("apellido paterno", "López");
            Assert.Contains("Debe ingresar su apellido materno", Refusal());
            phone.Type("apellido materno", "García");
            Assert.Contains("Debe ingresar su nombre", Refusal());
            phone.Type("nombres", "Ana");
            Assert.Contains("Debe ingresar su contraseña", Refusal());
            phone.Type("'Contraseña'", "abcdefgh");
            Assert.Contains("Debes confirmar tu contraseña", Refusal());
            phone.Type("Confirmar contraseña", "abcdefgi");
            Assert.Contains("Las contraseñas no coinciden", Refusal());
            phone.Type("Confirmar contraseña", "abcdefgh");
            // The two passwords now match but are too weak, which gives a separate refusal.
            Assert.Contains("no cumple con nuestras reglas de seguridad", Refusal());
            phone.Type("'Contraseña'", "Ana#2026x");
            phone.Type("Confirmar contraseña", "Ana#2026x");
            // "número de t" is a partial text that finds the phone entry; ten digits pass where
            // five do not.
            phone.Type("número de t", "55123");
            Assert.Contains("Ingrese un número de teléfono correcto", Refusal());
            phone.Type("número de t", "5512345678");
            Assert.Contains("Seleccione su género", Refusal());
            phone.Do($"pick {phone.Number("picker")} 2");
            Assert.Contains("Seleccione una fecha de nacimiento válida", Refusal());
            // A birth date a year in the future gets the same refusal as no date at all.
            phone.Do($"date {phone.Number("] date")} {DateTime.Now.AddYears(1):yyyy-MM-dd}");
            Assert.Contains("Seleccione una fecha de nacimiento válida", Refusal());
            phone.Do($"date {phone.Number("] date")} 1988-03-14");
            // With every field valid, the only refusal left is that this e-mail already has an
            // account.
            Assert.Contains("El correo que ingresaste, ya se encuentra registrado", Refusal());
        }

        [Fact]
        public void CompanyCodeRegistersAMemberWithTheCompanysBranding()
        {
            using var phone = Start();
            Options(phone);
            phone.Tap("Registro con e-mail");
            phone.Type("micorreo", "lucia.herrera@example.com");
            // Turning on the switch shows the company code entry.
            phone.Do($"toggle {phone.Number("switch")}");
            phone.Type("Código", "PATITO");
            Assert.Contains("El código ingresado no es válido", phone.Tap("Enviar"));
            // Closes the alert about the invalid code so a valid one can be typed.
            phone.Do("answer OK");
            phone.Type("Código", "HORIZONTE24");
            phone.Tap("Enviar");
            phone.Tap("SIGUIENTE");
            Fill(phone, "Lucia#2026");
            Assert.Contains("¡Bienvenido a Solnovio!", phone.Tap("Continuar"));
            var home = phone.Tap("Ir a Inicio");
            Assert.Contains("Membresía digital", home);
            var account = server.Store.FindAccount("lucia.herrera@example.com");
            // The account's membership is expected to be tied to requisition 7001 on the server.
            Assert.Equal(7001, server.Store.Membership(account.membresiaId).requisitionId);
            phone.Tap("menu");
            // Row 1 of list 1 opens the membership page. It shows the company's name and image.
            var membership = phone.Do("row 1 1");
            Assert.Contains("Grupo Horizonte", membership);
            Assert.Contains("image https://cdn.memberportal.example/brands/horizonte.png", membership);
        }

        [Fact]
        public void KnownFacebookAccountSignsInAndAnUnknownAppleOneRegisters()
        {
            using var phone = Start();
            phone.Tap(">");
            phone.Tap(">");
            phone.Tap(">");
            phone.Tap("Comenzar");
            phone.Tap("Acceder");
            phone.Tap("Iniciar con Facebook");
            phone.Do("answer diana.castro@example.com");
            // The second answer supplies an id that the server knows with this e-mail, so the
            // account goes straight to home.
            var home = phone.Do("answer 10001");
            Assert.StartsWith("== Inicio ==", home);
            Assert.Contains("Diana", home);

            phone.Tap("menu");
            phone.Tap("Cerrar Sesión");
            phone.Do("answer Aceptar");
            phone.Tap("Registrarme");
            phone.Tap("Acepto");
            phone.Tap("Registrarse con Apple");
            phone.Do("answer rosa.gil@example.com");
            // An unknown Apple id leads to registration with the e-mail filled in and locked.
            var form = phone.Do("answer 001234.apple");
            Assert.Contains("correo electrónico': rosa.gil@example.com (disabled)", form);
            phone.Tap("SIGUIENTE");
            Fill(phone, "Rosa#2026x");
            phone.Tap("Continuar");
            Assert.StartsWith("== Inicio ==", phone.Tap("Por ahora no"));
            // The new account keeps the Apple id, which links later Apple sign-ins to it.
            Assert.Equal("001234.apple", server.Store.FindAccount("rosa.gil@example.com").appleId);
        }

        [Fact]
        public void NonMemberSeesTheBenefitsAndActivatesACompanyCode()
        {
            using var phone = Start();
            phone.SignIn("diana.castro", "Solnovio1!");
            var benefits = phone.Tap("Beneficios");
            Assert.Contains("Por $199 al mes", benefits);
            Assert.Contains("¿Aún no eres parte de Solnovio?", benefits);
            phone.Tap("Tengo un código");
            // The field is found by its "entry" text and filled with a raw type command.
            phone.Do($"type {phone.Number("entry")} NORTE24");
            // This code is recognised but no longer valid. The valid one below activates the
            // membership at once.
            Assert.Contains("Este código ya no está vigente", phone.Tap("Activar"));
            phone.Do("answer OK");
            phone.Do($"type {phone.Number("entry")} HORIZONTE24");
            Assert.Contains("¡Bienvenido a Solnovio!", phone.Tap("Activar"));
            var home = phone.Tap("Ir a Inicio");
            Assert.Contains("Membresía digital", home);
            Assert.Contains("SNV00701010101", home);
            Assert.Contains("(menu open)", phone.Tap("img_solnovio_profile"));
            // The side menu's membership row shows it as a company membership.
            Assert.Contains("Membresía empresarial\nEmpresarial\n", phone.Do("row 1 1"));
        }

        [Fact]
        public void MemberSeesTheMembershipsDatesAndFamily()
        {
            using var phone = Start();
            phone.SignIn("ana.lopez", "Solnovio1!");
            phone.Tap("menu");
            var membership = phone.Do("row 1 1");
            Assert.StartsWith("== Mi membresía ==", membership);
            // The family member is expected in the list, along with the start and end days and the
            // monthly price.
            Assert.Contains("- Luis López", membership);
            Assert.Contains("enero 15, 2026", membership);
            Assert.Contains("15, 2027", membership);
            Assert.Contains("$199 al mes", membership);
        }
    }
}
