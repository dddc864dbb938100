/*
 * Builds the row template for a menu entry: an icon and a gray title side by side, above a
 * one-unit gray divider. Both the divider and the whole row show or hide from values on the bound
 * item.
 */
using Xamarin.Forms;
using SolnoVio.Helpers;

namespace SolnoVio.MasterDetail
{
    public class MenuCellAfter : ViewCell
    {
        public MenuCellAfter()
        {
            StackLayout LayoutBar = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(10, 0, 10, 0), Orientation = StackOrientation.Vertical };
            StackLayout Layout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Horizontal, Spacing = 20 };
            Image imgIcono = new Image { HorizontalOptions = LayoutOptions.Start };
            imgIcono.SetBinding(Image.SourceProperty, "IconSource");
            Label lbltitle = new Label {  TextColor = Color.Gray, VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Start };
            lbltitle.SetBinding(Label.TextProperty, "Title");
            // Requesting the full screen width makes the title claim all the width the row can
            // give it, not just the width of its text.
            lbltitle.WidthRequest = Mclub.Screen.Width;
            Layout.Children.Add(imgIcono);
            Layout.Children.Add(lbltitle);
            StackLayout LayoutBorderBottom = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1 };
            LayoutBorderBottom.BackgroundColor = ColorManager.UXGray;
            // A one-unit-high stack with a background color acts as the divider line, shown only
            // while the item's IsVisibleSeparator is true.
            LayoutBorderBottom.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleSeparator");
            LayoutBar.Children.Add(Layout);
            LayoutBar.Children.Add(LayoutBorderBottom);
            // Bound on the outer bar, so a false Enable hides the icon, title and divider
            // together.
            LayoutBar.SetBinding(StackLayout.IsVisibleProperty, "Enable");
            View = LayoutBar;
        }
    }
}
