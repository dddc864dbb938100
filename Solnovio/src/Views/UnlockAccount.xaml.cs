/*
 * Content page whose layout and controls are defined in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmIdentityPage : ContentPage
    {
        public ConfirmIdentityPage()
        {
            // Builds the XAML-declared controls; they are null until this runs.
            InitializeComponent();
        }
    }
}
