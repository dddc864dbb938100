// The stand-in server's data for registration: codes that confirm an e-mail, and the memberships
// companies give their staff.
namespace Stubs.Backend
{
    public partial class Store
    {
        /// <summary>A new four-digit code (leading zeros kept), as the app's keypad reads it.</summary>
        public string NewRegistrationCode() => random.Next(0, 10000).ToString("D4");

        public Company CompanyOfCode(string code) =>
            Companies.FirstOrDefault(c => string.Equals(c.code, code?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>Gives the account a year's membership paid by the company.</summary>
        public Membership JoinCompany(Account account, Company company)
        {
            var membership = new Membership
            {
                // SNV, the account's number, then plan digits 01 01 01: an owner, as the app reads it.
                membresiaId = "SNV" + account.usuarioId.ToString("D5") + "010101",
                fechaInicio = DateTime.Today.ToString("s"),
                fechaFin = DateTime.Today.AddYears(1).ToString("s"),
                monto = 0,
                tarjeta = "",
                tipoTarjeta = "",
                tipoMembresia = "Empresarial",
                plan = "Plan Empresarial",
                requisitionId = company.requisitionId,
            };
            Memberships.RemoveAll(m => m.membresiaId == membership.membresiaId);
            Memberships.Add(membership);
            account.membresiaId = membership.membresiaId;
            return membership;
        }
    }
}
