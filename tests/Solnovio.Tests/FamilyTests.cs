/*
 * Tests adding relatives to a membership and switching the app between profiles. Each test signs
 * in, goes through the profile switcher, and then checks the result twice: on the screen text, and
 * in the accounts, clinical records and memberships held by server.Store. One test changes the
 * account's family on the server to make a later switch fail.
 */
using System;
using System.Linq;
using Xunit;

namespace Solnovio.Tests
{
    public class FamilyTests : IDisposable
    {
        readonly Server server = new Server();

        public void Dispose() => server.Dispose();

        Phone Start() => new Phone(Phone.NewDataDir(), server.Url);

        [Fact]
        public void RelativeFromAClinicalRecordJoinsTheMembershipUpToTheCap()
        {
            using var phone = Start();
            phone.SignIn("ana.lopez", "Solnovio1!");
            phone.Tap("user_switch");
            phone.Tap("Agregar Familiar");
            Assert.StartsWith("== Mi familia ==", phone.Tap("Agregar familiares"));
            // Finishing with nothing entered is refused. Accepting dismisses the message.
            Assert.Contains("Debes ingresar una autentificación", phone.Tap("Listo"));
            phone.Do("answer Aceptar");
            phone.Type("nombre de usuario o correo", "luis.lopez");
            // Fields 4 to 6 are filled by number.
            phone.Do("type 4 Luis");
            phone.Do("type 5 López");
            phone.Do("type 6 García");
            phone.Type("agrega un password", "Luis#2024x");
            phone.Type("confirma tu password", "Luis#2024x");
            // These details match a relative the account already has, so they are refused as
            // duplicates.
            Assert.Contains("Los datos del familiar estan duplicados", phone.Tap("Listo"));
            phone.Do("answer Aceptar");
            phone.Type("nombre de usuario o correo", "nadie@example.com");
            // An address with no clinical record finds nothing.
            Assert.Contains("No se encontraron expedientes con ese correo o nombre de usuario", phone.Tap("Verificar"));
            phone.Type("nombre de usuario o correo", "marta.lopez@example.com");
            var records = phone.Tap("Verificar");
            Assert.StartsWith("== popup: PickExpedientPopup ==", records);
            Assert.Contains("Marta López García", records);
            Assert.Contains("11/02/1960", records);
            // Picks the first row of list 1, the record found.
            phone.Do("row 1 0");
            Assert.Contains("Usuario agregado a la lista de compra", phone.Tap("Sincronizar"));
            phone.Tap("Guardar");
            var home = phone.Tap("Agregar");
            Assert.StartsWith("== Inicio ==", home);
            Assert.Contains("Familiar(es) registrados", home);

            var marta = server.Store.FindAccount("marta.lopez@example.com");
            // The new account is linked to the chosen record and to the owner's account.
            Assert.Equal(("EHT10021", "101"), (marta.ehtId, marta.padreId));
            // The relative's membership is listed in the owner membership's family.
            Assert.Contains(marta.membresiaId, server.Store.Membership("SNV00001010101").family);
            var switcher = phone.Tap("user_switch");
            Assert.Contains("Marta López", switcher);
            // The membership has reached its cap, so the switcher no longer offers adding a
            // relative.
            Assert.DoesNotContain("Agregar Familiar", switcher);
            phone.Do("back");
            phone.Tap("menu");
            Assert.Contains("- Marta López", phone.Do("row 1 1"));
        }

        [Fact]
        public void CompanyMemberAddsARelativeWhoGetsANewRecord()
        {
            using var phone = Start();
            phone.SignIn("raul.castro", "Solnovio1!");
            phone.Tap("user_switch");
            phone.Tap("Agregar Familiar");
            phone.Type("nombre de usuario o correo", "tomas_lopez");
            phone.Do("type 4 Sofía");
            phone.Do("type 5 Castro");
            phone.Do("type 6 Ríos");
            phone.Type("agrega un password", "Sofia#2020");
            phone.Type("confirma tu password", "Sofia#2020");
            // A user name that already exists is refused.
            Assert.Contains("El nombre de usuario ya existe en el sistema", phone.Tap("Listo"));
            phone.Type("nombre de usuario o correo", "sofia_castro");
            Assert.Contains("Usuario agregado a la lista de compra", phone.Tap("Listo"));
            Assert.StartsWith("== PageFamilyB2B ==", phone.Tap("Continuar"));
            Assert.Contains("Familiar(es) registrados", phone.Tap("Agregar"));

            var sofia = server.Store.FindAccount("sofia_castro");
            var record = server.Store.Records.Single(r => r.userName == "sofia_castro");
            // A new record is created under the new user name, and the account points to it and to
            // the signed-in owner.
            Assert.Equal((record.userId, "502"), (sofia.ehtId, sofia.padreId));
            // The relative's membership belongs to the same company requisition.
            Assert.Equal(7001, server.Store.Membership(sofia.membresiaId).requisitionId);
            phone.Tap("Habla con tu médico");
            phone.Do("answer Permitir");
            // The new relative appears among the people the chat can be for.
            Assert.Contains("Sofía Castro Ríos", phone.Do("answer Permitir"));
        }

        [Fact]
        public void SwitchingProfileShowsTheRelativesHomeAndBackTheOwners()
        {
            using var phone = Start();
            phone.SignIn("ana.lopez", "Solnovio1!");
            var luis = phone.Tap("user_switch");
            Assert.Contains("Ana López", luis);
            var home = phone.Tap("Luis López");
            Assert.StartsWith("== Inicio ==", home);
            // Carriage returns are removed so the line-break check holds with either line ending.
            Assert.Contains("Luis\nFamiliar", home.Replace("\r", ""));
            Assert.Contains("SNV00001010203", home);
            phone.Tap("user_switch");
            home = phone.Tap("Ana López");
            Assert.Contains("Ana\nTitular", home.Replace("\r", ""));
            Assert.Contains("SNV00001010101", home);

            // A relative the account no longer has can't be switched to.
            server.Store.Account(101).family.Clear();
            phone.Tap("user_switch");
            Assert.Contains("No se pudo obtener la información de su familiar", phone.Tap("Luis López"));
        }
    }
}
