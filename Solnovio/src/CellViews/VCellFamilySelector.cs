/*
 * Shows a family member as a selectable row: a frame holding a narrow purple strip, a round 40×40
 * profile picture and a column with the bold full name over a "Familiar" caption. The controls are
 * built once. A handler on the name label's BindingContextChanged reads the cell's User and sets
 * both the name and the picture. If the user has no photo URL, the bundled default picture is
 * used.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using SolnoVio.Models;
using Xamarin.Forms;
using SolnoVio.Helpers;
using SolnoVio.Implementations;

namespace SolnoVio.CellViews
{
    public class VCellFamilySelector : ViewCell
    {
        StackLayout slRoot;

        public VCellFamilySelector()
        {
            // Zero left padding keeps the purple strip flush with the frame's left edge, while the
            // other three sides get 10.
            slRoot = new StackLayout { Padding = new Thickness(0, 10, 10, 10), Spacing = 10, Orientation = StackOrientation.Horizontal };
            // Zero frame padding lets slRoot supply all inner spacing; the gray border outlines
            // each row.
            View = new Frame { Content = slRoot, HasShadow = false, BorderColor = ColorManager.UXGray, Padding = 0 };

            // Has only a width, so the horizontal stack stretches it vertically to the full row
            // height.
            var rectEspcialidad = new BoxView { BackgroundColor = ColorManager.UIKitPurple, WidthRequest = 4 };

            // Starts with the default user picture so the circle is filled before any item is
            // bound.
            var imgProfile = new CircleImage { BorderThickness = 1, BorderColor = ColorManager.UIKitPurple, HeightRequest = 40, WidthRequest = 40, Aspect = Aspect.AspectFill, HorizontalOptions = LayoutOptions.Center, Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_menu_user.png") };

            StackLayout sl = new StackLayout();

            Label lblName = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
            };
            Label lblMedico = new Label { Text = "Familiar", HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, TextColor = ColorManager.UIKitGray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };

            lblName.BindingContextChanged += (sender, i) =>
            {
                // A null context skips the update, so the name and picture of the previously bound
                // user stay visible.
                if (this.BindingContext != null)
                {
                    var user = this.BindingContext as User;
                    lblName.Text = user.nombre + " " + user.apPaterno + " " + user.apMaterno;
                    // Null or empty fotoURL falls back to the bundled picture; otherwise the
                    // string is cast to ImageSource, which Xamarin.Forms turns into a URI source
                    // for absolute web addresses and a file source otherwise.
                    imgProfile.Source = string.IsNullOrEmpty(user.fotoURL) ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_menu_user.png") : (ImageSource)user.fotoURL;
                }
            };

            sl.Children.Add(lblName);
            sl.Children.Add(lblMedico);

            slRoot.Children.Add(rectEspcialidad);
            slRoot.Children.Add(imgProfile);
            slRoot.Children.Add(sl);
        }
    }
}
