/*
 * Builds a single-row list cell for a selected plan, laid out horizontally in a stack 30 units
 * high: an image loaded from the bound "imagenUrl", the bound "nombre" text, a price label and an
 * "X" label. The price label has no binding; code fills it whenever its binding context changes,
 * reading precio from the cell's BindingContext.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellPlanCar : ViewCell
    {
        /// <summary>
        /// Created at field initialization, before the constructor sets its orientation, width and
        /// height; it ends up as the cell's View.
        /// </summary>
        StackLayout slRoot = new StackLayout();
        public VCellPlanCar()
        {
            slRoot.Orientation = StackOrientation.Vertical;
            slRoot.HorizontalOptions = LayoutOptions.FillAndExpand;
            slRoot.HeightRequest = 30;

            var contentSlRoot = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0, 3, 0, 3)
            };
            // The same "error.png" image is shown both while loading and when loading fails.
            var img = new CachedImage
            {
                WidthRequest = 20,
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TransformPlaceholders = false,
                LoadingPlaceholder = "error.png",
                ErrorPlaceholder = "error.png",
                LoadingDelay = 20
            };

            img.SetBinding(CachedImage.SourceProperty, "imagenUrl");
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };
            label.SetBinding(Label.TextProperty, "nombre");
           
            var lblPlanPriceSelected = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // The label's BindingContextChanged fires when the cell's context passes down to it;
            // the handler then reads the cell's BindingContext directly instead of the label's.
            lblPlanPriceSelected.BindingContextChanged += (sender, i) =>
            {
                this.OnBindingContextChanged();
                // Explicit cast: the context must be a Plan or null, and any other type throws
                // here.
                var item = (Models.Plan)BindingContext;
                if (item != null)
                {
                    // Text is "$ " followed by precio's ToString, e.g. 150 gives "$ 150"; a null
                    // context leaves the previous text in place.
                    lblPlanPriceSelected.Text = "$ "+item.precio.ToString();
                }
            };

            var delete = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "   X"
            };

            contentSlRoot.Children.Add(img);
            contentSlRoot.Children.Add(label);
            contentSlRoot.Children.Add(lblPlanPriceSelected);
            contentSlRoot.Children.Add(delete);
            slRoot.Children.Add(contentSlRoot);
            View = slRoot;
        }

    }
}
