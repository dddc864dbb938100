/*
 * Exposes whether platform sign-in exists, a sign-in call yielding an Account, and a
 * credential-state lookup.
 */
using System.Threading.Tasks;

namespace SolnoVio.Interfaces
{
    public interface IPlatformSignInService
    {
        bool IsAvailable { get; }
        Task<Account> SignInAsync();
        Task<CredentialState> GetCredentialStateAsync();
    }
}
