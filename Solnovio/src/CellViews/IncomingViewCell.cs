/*
 * A Xamarin.Forms list cell whose layout comes from compiled XAML.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncomingViewCell : ViewCell
    {
        public IncomingViewCell()
        {
            // Loads the XAML-declared child views; they're unavailable before this call.
            InitializeComponent();
        }
    }
}
