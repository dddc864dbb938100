/*
 * Builds a row from two grids placed side by side in a horizontal stack. The first grid holds a
 * user-type label in its wide column and a small tappable image in its narrow one. The second grid
 * holds the bold name and the cost. The texts come from bindings on the property names
 * tipoUsuario, fullName and cost, which are resolved against the cell's binding context. That
 * keeps the labels current without a manual BindingContextChanged handler.
 */
using Xamarin.Forms;
using SolnoVio.Pages;
using SolnoVio.Models;
using SolnoVio.Helpers;
using SolnoVio.Implementations;

namespace SolnoVio.CellViews
{
    public class VCellNewUser : ViewCell
    {
        StackLayout slRoot;

        public VCellNewUser()
        {
            slRoot = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = 0
            };

            Grid grdButtons = new Grid { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            slRoot.Children.Add(grdButtons);
            // Columns are indexed in array order: column 0 holds lblType and column 1 holds the
            // image stack.
            BuilderExtension.Grid_AddColums(new int[]{9,1}, grdButtons);
            BuilderExtension.Grid_AddRows(20,1, grdButtons);

            Label lblType = new Label { Text = "Default" };
            grdButtons.Children.Add(lblType, 0, 0);
            // "Default" is only the starting text; it is replaced once the tipoUsuario binding is
            // applied against a binding context.
            lblType.SetBinding(Label.TextProperty, "tipoUsuario");

            StackLayout slFrame = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand }; ;
            grdButtons.Children.Add(slFrame, 1, 0);

            Image imgFrame = new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource("SolnoVio.Images.tache10.png") };
		    slFrame.Children.Add(imgFrame);

            // Attached to the stack rather than the image, so a tap anywhere in that grid cell
            // triggers the recognizer; its command is assigned further down.
            TapGestureRecognizer tapSL = new TapGestureRecognizer();
            slFrame.GestureRecognizers.Add(tapSL);


            // Zero spacing lets the name and cost columns sit directly against each other.
            Grid grdDatos = new Grid { ColumnSpacing = 0, RowSpacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand };
		    slRoot.Children.Add(grdDatos);
            BuilderExtension.Grid_AddColums(new int[]{8,2}, grdDatos);
            BuilderExtension.Grid_AddRows(20, 1, grdDatos);

            Label lblNombre = new Label
            {
                TextColor = ColorManager.UXPurple,
                FontAttributes = FontAttributes.Bold
            };
            grdDatos.Children.Add(lblNombre, 0, 0);
            lblNombre.SetBinding(Label.TextProperty, "fullName");

            Label lblEmail = new Label();
            lblEmail.SetBinding(Label.TextProperty, "email");

            Label lblCost = new Label
            {
                TextColor = ColorManager.UIKitBlack,
                FontAttributes = FontAttributes.Bold
            };
            grdDatos.Children.Add(lblCost, 1, 0);
            // Binds to cost as a plain Text binding with no format, so it is shown as the
            // property's text form.
            lblCost.SetBinding(Label.TextProperty, "cost");


            tapSL.Command = new Command(async () =>
            {

            });

            // Both grids are FillAndExpand inside the horizontal stack, so they share the row's
            // width.
            View = slRoot;
        }
    }
}
