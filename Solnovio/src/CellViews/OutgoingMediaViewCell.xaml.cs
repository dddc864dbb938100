/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from its compiled XAML.
 */
using SolnoVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.CellViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutgoingMediaViewCell : ViewCell
    {
        public OutgoingMediaViewCell()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();

        }
    }
}
