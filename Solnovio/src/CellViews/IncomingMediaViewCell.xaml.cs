/*
 * Code-behind for a Xamarin.Forms ViewCell whose layout comes from compiled XAML.
 */
using SolnoVio.Models;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.CellViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncomingMediaViewCell : ViewCell
    {
        public IncomingMediaViewCell()
        {
            // Builds the XAML-declared views, which do not exist before this call.
            InitializeComponent();
        }
    }
}
