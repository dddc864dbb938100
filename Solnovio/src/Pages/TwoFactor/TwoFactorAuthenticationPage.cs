/*
 * Declares a Xamarin.Forms content page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Pages.TwoFactor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TwoFactorAuthenticationPage : ContentPage
    {
        public TwoFactorAuthenticationPage()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
