/*
 * Code-behind for a popup page from the Rg popup plugin; the class adds no behavior beyond loading
 * its compiled XAML layout.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Pages.Distribution
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdatePopup : PopupPage
    {
        public UpdatePopup ()
        {
            InitializeComponent ();
        }
    }
}
