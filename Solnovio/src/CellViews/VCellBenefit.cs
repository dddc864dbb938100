/*
 * Builds, in code, a list cell that shows one benefit: an image bound to imgUri beside a bold
 * black title and a smaller grey description, with a thin separator line beneath. The outer
 * vertical stack holds a horizontal row and the line, and the row holds the image and an inner
 * vertical stack of the two labels. Every shown value comes from a binding against the item that
 * the list sets as the cell's binding context.
 */
using FFImageLoading.Forms;
using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellBenefit : ViewCell
    {
        private StackLayout slRoot;
        public VCellBenefit()
        {
            // The fixed height of 120 keeps every row the same size, and the separator added last
            // relies on that space, since EndAndExpand pushes it to the bottom of the stack.
            var aRoot = new StackLayout
            {
                HeightRequest = 120,
                Padding = 5,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            slRoot = new StackLayout
            {
                Padding = new Thickness(5),
                Orientation = StackOrientation.Horizontal
            };

            var imgBenefit = new Image
            {
                WidthRequest = 48.5,
                HeightRequest = 48.5,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // The image is bound by the path name imgUri. An item without that property leaves the
            // image empty instead of throwing, because Xamarin.Forms binding failures are not
            // raised as exceptions.
            imgBenefit.SetBinding(Image.SourceProperty, "imgUri");
            var innerRoot = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = 5
            };
            var lblTitle = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor=Color.Black,
                FontAttributes=FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center
            };
            lblTitle.SetBinding(Label.TextProperty, "title");
            var lblDescription = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center
            };
            lblDescription.SetBinding(Label.TextProperty, "description");
            innerRoot.Children.Add(lblTitle);
            innerRoot.Children.Add(lblDescription);
            slRoot.Children.Add(imgBenefit);
            slRoot.Children.Add(innerRoot);
            aRoot.Children.Add(slRoot);
            // A childless StackLayout with a height of 1 and a background colour draws the
            // divider, and FillAndExpand stretches it across the full width of the cell.
            var line = new StackLayout
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXGray,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            aRoot.Children.Add(line);
            View = aRoot;
        }
    }
}
