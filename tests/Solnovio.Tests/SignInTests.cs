/*
 * Drives the app's sign-in flows end to end against a backend started fresh for each test. xUnit
 * builds a new class instance per test, so each test gets its own Server, and Dispose stops it.
 * Start opens a Phone on a data directory, pointed at that server's URL. Tests assert on the
 * screen text that SignIn, Tap, Type and Do return. Some tests reach into server.Store between
 * phone sessions to change seeded accounts or version settings, or to read the last code sent to
 * an address. Reusing one data directory across several Phone instances checks what survives an
 * app restart.
 */
using System;
using Xunit;

namespace Solnovio.Tests
{
    public class SignInTests : IDisposable
    {
        readonly Server server = new Server();

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Passing a data directory lets a test restart the app on the same saved state; with null
        /// each start gets a new directory and so begins from scratch.
        /// </summary>
        Phone Start(string data = null) => new Phone(data ?? Phone.NewDataDir(), server.Url);

        [Fact]
        public void MemberSignsInToHomeStaysSignedInAndSignsOut()
        {
            // Shared by the three starts below, so the session saved by the first is seen by the
            // second and the sign-out done in the second is seen by the third.
            var data = Phone.NewDataDir();
            using (var phone = Start(data))
            {
                var home = phone.SignIn("ana.lopez", "Solnovio1!");
                Assert.StartsWith("== Inicio ==", home);
                Assert.Contains("Membresía digital", home);
                Assert.Contains("SNV00001010101", home);
                Assert.Contains("Habla con tu médico", home);
                Assert.Contains("Ana", phone.Tap("menu"));
            }
            // No SignIn call here: the app must open on home from the saved session alone.
            using (var phone = Start(data))
            {
                Assert.StartsWith("== Inicio ==", phone.Screen);
                phone.Tap("menu");
                Assert.Contains("¿Deseas cerrar sesión?", phone.Tap("Cerrar Sesión"));
                Assert.StartsWith("== PageInitSession ==", phone.Do("answer Aceptar"));
            }
            // After the sign-out in the previous start, a restart lands back on the start page.
            using (var phone = Start(data))
                Assert.StartsWith("== PageInitSession ==", phone.Screen);
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessageUntilTheAccountIsBlocked()
        {
            using var phone = Start();
            // Each failed attempt shows the server's text counting down the tries left, 2 and then
            // 1, and the third wrong attempt blocks the account.
            Assert.Contains("Te quedan 2 intentos", phone.SignIn("ana.lopez", "wrong"));
            phone.Do("answer Aceptar");
            Assert.Contains("Te quedan 1 intento.", phone.Tap("Iniciar Sesión"));
            phone.Do("answer Aceptar");
            Assert.Contains("Cuenta bloqueada", phone.Tap("Iniciar Sesión"));
            // Dismissing the blocked dialog leaves a page that offers to unlock the account.
            Assert.Contains("Desbloquear cuenta", phone.Do("answer Aceptar"));
            // Blocked: the right password no longer opens the account.
            phone.Type("Contraseña", "Solnovio1!");
            Assert.Contains("Cuenta bloqueada", phone.Tap("Iniciar Sesión"));
        }

        [Fact]
        public void NonMemberPutsOffTwoStepSignInThenTurnsItOn()
        {
            var data = Phone.NewDataDir();
            using (var phone = Start(data))
            {
                Assert.Contains("Autenticación de dos pasos", phone.SignIn("carlos.ruiz", "Solnovio1!"));
                var home = phone.Tap("Después");
                Assert.StartsWith("== Inicio ==", home);
                Assert.Contains("Ver programas y promociones", home);
                Assert.DoesNotContain("Membresía digital", home);
            }
            // Clears the stored put-off so the next sign-in, on a new data directory, offers
            // two-step sign-in again and the test can accept it this time.
            server.Store.Accounts.Find(a => a.username == "carlos.ruiz").twoFactorOfferUntil = null;
            using (var phone = Start(Phone.NewDataDir()))
            {
                phone.SignIn("carlos.ruiz", "Solnovio1!");
                var codePage = phone.Tap("Actívalo ahora");
                Assert.StartsWith("== Autenticación de dos factores ==", codePage);
                // Accepting already switches two-step on in the stored account, before any code is
                // typed.
                Assert.True(server.Store.Account(201).twoFactor);
                // LastCode takes the last word of the last message the server sent to that
                // address.
                phone.Type("código de verificación", server.LastCode("carlos.ruiz@example.com"));
                Assert.StartsWith("== Inicio ==", phone.Tap("Continuar"));
            }
        }

        [Fact]
        public void TwoStepUserTypesTheCodeTheServerSent()
        {
            using var phone = Start();
            Assert.StartsWith("== Autenticación de dos factores ==", phone.SignIn("sofia.mendez", "Solnovio1!"));
            // A made-up code is refused first; only the code the server really sent opens home,
            // whose text includes the membership number.
            phone.Type("código de verificación", "111111");
            Assert.Contains("Código incorrecto", phone.Tap("Continuar"));
            phone.Do("answer Aceptar");
            phone.Type("código de verificación", server.LastCode("sofia.mendez@example.com"));
            Assert.Contains("SNV00003010101", phone.Tap("Continuar"));
        }

        [Fact]
        public void ForgottenPasswordIsReplacedWithACodeAndTheNewOneSignsIn()
        {
            using var phone = Start();
            // A wrong password is only a way to reach the sign-in page; its error dialog is
            // dismissed before the forgot-password link is tapped.
            phone.SignIn("luis.lopez", "x");
            phone.Do("answer Aceptar");
            Assert.Contains("te enviaremos un código de verificación", phone.Tap("Olvidé mi contraseña"));
            phone.Type("Usuario o correo", "luis.lopez");
            phone.Tap("Enviar");
            phone.Type("código de verificación", "000001");
            Assert.Contains("Código incorrecto", phone.Tap("Continuar"));
            phone.Do("answer Aceptar");
            phone.Type("código de verificación", server.LastCode("luis.lopez@example.com"));
            Assert.Contains("define una nueva contraseña", phone.Tap("Continuar"));
            phone.Type("'Contraseña'", "Nueva#2026");
            phone.Type("Confirma tu contraseña", "Nueva#2026");
            Assert.StartsWith("== Acceder ==", phone.Tap("Continuar"));
            phone.Type("Usuario o correo", "luis.lopez");
            // The old password is refused after the reset, and only the new one reaches home.
            phone.Type("Contraseña", "Solnovio1!");
            Assert.Contains("incorrectos", phone.Tap("Iniciar Sesión"));
            phone.Do("answer Aceptar");
            phone.Type("Contraseña", "Nueva#2026");
            Assert.StartsWith("== Inicio ==", phone.Tap("Iniciar Sesión"));
        }

        [Fact]
        public void EachPasswordRuleTheServerChecksShowsOnTheNewPasswordPage()
        {
            using var phone = Start();
            phone.SignIn("ana.lopez", "x");
            phone.Do("answer Aceptar");
            phone.Tap("Olvidé mi contraseña");
            phone.Type("Usuario o correo", "ana.lopez@example.com");
            phone.Tap("Enviar");
            phone.Type("código de verificación", server.LastCode("ana.lopez@example.com"));
            phone.Tap("Continuar");
            // Each password breaks exactly one rule. "Ab#1" is too short but has an uppercase
            // letter, a digit and a special character, and the next three each lack one kind of
            // character.
            var broken = new[]
            {
                ("Ab#1", "8 o más"),
                ("abcdefg#1", "Letras mayúsculas"),
                ("Abcdefg#h", "Al menos un número"),
                ("Abcdefgh1", "Al menos un carácter especial"),
            };
            foreach (var (password, rule) in broken)
            {
                // Carriage returns are removed so the checkbox marker and its rule label can be
                // matched across a plain newline.
                var page = phone.Type("'Contraseña'", password).Replace("\r", "");
                Assert.Contains("[ ] (disabled)\n" + rule, page);
                // Splitting on the ticked marker gives one piece more than there are ticks, so 3
                // means three rules are met besides the one left unticked.
                Assert.Equal(3, page.Split("[x] (disabled)").Length - 1);
            }
            // Confirming with "Abcdefgh1", which has no special character, gets the server's
            // rejection on Continuar.
            phone.Type("Confirma tu contraseña", "Abcdefgh1");
            Assert.Contains("no cumple con nuestras reglas", phone.Tap("Continuar"));
        }

        [Fact]
        public void NewerVersionIsOfferedAndAForcedOneReplacesTheApp()
        {
            // A newer version with upgrade recommended makes the first start show an update popup
            // that can be dismissed, after which the slider follows.
            server.Store.Version.version = "1.2.0";
            server.Store.Version.recommendUpgrade = true;
            using (var phone = Start())
            {
                Assert.StartsWith("== popup: UpdatePopup ==", phone.Screen);
                Assert.Contains("opens https://play.google.com/store/apps/details?id=com.solnovio.SolnoVio", phone.Tap("Actualizar"));
                Assert.StartsWith("== PageSlider ==", phone.Tap("En otro momento"));
            }
            // With forceUpgrade also set, the start shows a new-version page that has no "later"
            // option.
            server.Store.Version.forceUpgrade = true;
            using (var phone = Start())
            {
                Assert.StartsWith("== Nueva versión disponible ==", phone.Screen);
                Assert.DoesNotContain("En otro momento", phone.Screen);
            }
        }

        [Fact]
        public void CompanyThatRevokedItsMembershipLeavesTheUserWithout()
        {
            using var phone = Start();
            // Signed in, this account sees the non-member home, and its stored membership id is
            // null.
            var home = phone.SignIn("jorge.diaz", "Solnovio1!");
            Assert.Contains("Ver programas y promociones", home);
            Assert.Null(server.Store.Account(401).membresiaId);
        }
    }
}
