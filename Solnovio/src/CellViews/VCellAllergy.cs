/*
 * List cell that shows one allergy as a label and offers a destructive context action to delete
 * it. The cell's binding context is expected to be a plain string. The label copies that string
 * when the context arrives, and the delete action passes the same string to the session's allergy
 * view model.
 */
using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellAllergy : ViewCell
    {
        StackLayout slRoot = new StackLayout();

        public VCellAllergy()
        {
            slRoot.Orientation = StackOrientation.Horizontal;
            slRoot.HorizontalOptions = LayoutOptions.FillAndExpand;

            var lblAllergy = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };

            lblAllergy.BindingContextChanged += (sender, i) =>
            {
                base.OnBindingContextChanged();
                // The context must be a string or null; any other type makes the cast throw.
                var al = (string)this.BindingContext;

                // On a null context the label keeps its previous text.
                if (al != null)
                {
                    lblAllergy.Text = $"{al}";
                }
            };

            slRoot.Children.Add(lblAllergy);

            MenuItem menuItem = new MenuItem { Text = "Borrar", IsDestructive = true };

            menuItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            // Reads the cell's current context as the allergy string and passes it to
            // deleteAllergy on Melveto.Session.vmAllergy.
            menuItem.Clicked += delegate
            {
                this.OnBindingContextChanged();
                string item = (string)this.BindingContext;
                Melveto.Session.vmAllergy.deleteAllergy(item);
            };

            this.ContextActions.Add(menuItem);

            View = slRoot;
        }
    }
}
