/*
 * Asynchronously reports whether a network connection is available.
 */
using System.Threading.Tasks;
namespace SolnoVio.Interfaces
{
    public interface INetWorkServices
    {
        Task<bool> CheckNetworkConnection(); 

    }
}
