/*
 * Async finish and cancel callbacks, each taking an optional object; cancel also takes a status
 * that defaults to zero.
 */
using System.Threading.Tasks;

namespace SolnoVio.Interfaces
{
    public interface IPreviousStatus
    {
        Task OnFinishAsync(object obj = null);
        Task OnCancelAsync(object obj = null, int status=0);
    }
}
