/*
 * Shows a padded two-line row: a gray "Familiar" caption above the bold full name of a User. The
 * name label is filled in its own BindingContextChanged handler. That handler runs when the cell's
 * binding context reaches the label, and it reads the cell's BindingContext rather than the event
 * sender.
 */
using SolnoVio.Models;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellFamily : ViewCell
    {
        StackLayout slRoot;

        public VCellFamily()
        {
            slRoot = new StackLayout { Padding = new Thickness(10) };

            Label lblFamilia = new Label { Text = "Familiar", HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, TextColor = ColorManager.UIKitGray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            Label lblName = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };
            // Joins nombre, apPaterno and apMaterno with single spaces, so an empty maternal
            // surname leaves a trailing space; a null context leaves the previous name in place.
            lblName.BindingContextChanged += (sender, i) =>
            {
                if (this.BindingContext != null)
                {
                    var user = this.BindingContext as User;
                    lblName.Text = user.nombre + " " + user.apPaterno + " " + user.apMaterno;
                }
            };

            slRoot.Children.Add(lblFamilia);
            slRoot.Children.Add(lblName);

            View = slRoot;
        }
    }
}
