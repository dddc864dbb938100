/*
 * Code-behind for a content page whose XAML is compiled at build time; the class adds no behavior
 * beyond loading that layout.
 */
using SolnoVio.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolnoVio.Pages.Distribution
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateAppPage : ContentPage
    {
        public UpdateAppPage ()
        {
            InitializeComponent ();
        }
    }
}
