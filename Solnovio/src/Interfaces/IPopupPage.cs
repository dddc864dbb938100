/*
 * Popup callbacks for completion, for the start of loading with a LoaderDialog, and for failure,
 * where the page and an int status are passed back.
 */
using SolnoVio.AlertDialogs;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SolnoVio.Interfaces
{
    public interface IPopupPage
    {
        void OnComplete();
        Task OnStartLoad(LoaderDialog loader);
        Task OnFail(IPopupPage page, int status);
    }
}
