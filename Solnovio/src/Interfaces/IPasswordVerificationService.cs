/*
 * Checks a password string asynchronously and reports the outcome as a Verification.
 */
using SolnoVio.Models;
using System.Threading.Tasks;

namespace SolnoVio.Interfaces
{
    public interface IPasswordVerificationService
    {
        Task<Verification> Verify(string password);
    }
}
