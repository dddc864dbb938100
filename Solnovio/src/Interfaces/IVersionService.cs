/*
 * Fetches a VersionResponse asynchronously; it takes no arguments, so the implementation fixes
 * what is queried.
 */
using SolnoVio.Models;
using System.Threading.Tasks;

namespace SolnoVio.Interfaces
{
    public interface IVersionService
    {
        Task<VersionResponse> Get();
    }
}
