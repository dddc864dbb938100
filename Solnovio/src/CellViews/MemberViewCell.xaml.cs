/*
 * A list cell whose view content comes from compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.CellViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberViewCell : ViewCell
    {
        public MemberViewCell()
        {
            // Builds the cell's view from its XAML when the cell is constructed.
            InitializeComponent();
        }
    }
}
