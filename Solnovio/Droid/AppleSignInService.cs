// A plain stand-in of Apple's sign-in service (its Android SDK can't be had here), not a client of
// it: SignInAsync asks the phone's user for the account (e-mail and id) through the phone's dialog
// and hands it back as the service would.
using System;
using System.Threading.Tasks;
using SolnoVio.Droid;
using SolnoVio.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(AppleSignInService))]
namespace SolnoVio.Droid
{
    public class AppleSignInService : IPlatformSignInService
    {
        string userId;

        public bool IsAvailable => true;

        /// <summary>The account the user gives; null when the user cancels (an empty answer).</summary>
        public async Task<Account> SignInAsync()
        {
            var email = (await Stubs.Phone.Ask("Apple", "Correo de la cuenta (vacío = cancelar)", null, true))?.Trim();
            if (string.IsNullOrEmpty(email))
            {
                return null;
            }
            var id = (await Stubs.Phone.Ask("Apple", "Id de la cuenta (vacío = cancelar)", null, true))?.Trim();
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            userId = id;
            return new Account
            {
                Email = email,
                Name = email.Split('@')[0],
                Token = Guid.NewGuid().ToString("N"),
                UserId = id
            };
        }

        public Task<CredentialState> GetCredentialStateAsync()
        {
            return Task.FromResult(userId != null ? CredentialState.Authorized : CredentialState.NotFound);
        }
    }
}
