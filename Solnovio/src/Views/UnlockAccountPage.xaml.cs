/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolnoVio.Images;
using SolnoVio.Helpers;



namespace SolnoVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnlockAccountPage : ContentPage
    {
        public UnlockAccountPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
