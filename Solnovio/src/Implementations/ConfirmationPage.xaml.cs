/*
 * Code-behind for a popup page whose constructor loads its compiled XAML layout through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Implementations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ConfirmationPage()
        {
            InitializeComponent();
        }
    }
}
