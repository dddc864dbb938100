/*
 * Builds a result cell from a header row, a thin gray line and a description label underneath; the
 * header holds a gray label and a 30 by 30 image loaded from an embedded resource. Two
 * constructors produce this same layout. One fills the labels with fixed title and description
 * text, and the other binds them to descripcion_enf and mensaje on the binding context, so the
 * cell can serve as a list template. Both wrap the layout in slRoot and make slRoot the cell's
 * View.
 */
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellResult : ViewCell
    {
        /// <summary>
        /// This is the outer stack set as the cell's View. Each constructor adds a single root
        /// layout to it, and because the field is public, other code can add more views below that
        /// root.
        /// </summary>
        public StackLayout slRoot;
        /// <summary>
        /// In the fixed-text form, title goes in a bold header label and desc goes in the detail
        /// label.
        /// </summary>
        public VCellResult(string title, string desc, int risk = 1)
        {
            slRoot = new StackLayout();
            var root = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };
            var headerRoot = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var lblQuestion = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray,
                FontAttributes = FontAttributes.Bold,
                Text = title
            };
            var imageCheck = ""; 
            // The header image is always this one embedded resource.
            imageCheck = "SolnoVio.Images.img_solnovio_regular.png";
            // The FFImageLoading CachedImage shows error.png while loading and again if loading
            // fails. ImageSource.FromResource looks the name up among the embedded resources, so a
            // name that does not match leaves the error placeholder in place.
            var imgCheck = new FFImageLoading.Forms.CachedImage()
            {
                WidthRequest = 30,
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TransformPlaceholders = false,
                LoadingPlaceholder = "error.png",
                ErrorPlaceholder = "error.png",
                LoadingDelay = 20,
                Source = ImageSource.FromResource(imageCheck)
            };
            headerRoot.Children.Add(lblQuestion);
            headerRoot.Children.Add(imgCheck);
            // A StackLayout with height 1 and a gray background serves as the divider between the
            // header and the details.
            var separator = new StackLayout()
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Gray
            };
            var detailsRoot = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };
            var lblForms = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray,
                Text = desc
            };
            detailsRoot.Children.Add(lblForms);
            root.Children.Add(headerRoot);
            root.Children.Add(separator);
            root.Children.Add(detailsRoot);
            slRoot.Children.Add(root);
            View = slRoot;
        }

        /// <summary>
        /// The template form is for list use: the header label binds to descripcion_enf and the
        /// detail label binds to mensaje, so each item needs those properties. Unlike the
        /// fixed-text form, its header text is not bold and its header row sets Spacing to 10.
        /// </summary>
        public VCellResult()
        {
            slRoot = new StackLayout();
            var root = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };
            var headerRoot = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            }; 
            var lblQuestion = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray
            };
            lblQuestion.SetBinding(Label.TextProperty, "descripcion_enf");
            
            // Uses the same image and placeholder settings as the fixed-text constructor, with the
            // resource name written inline.
            var imgCheck = new FFImageLoading.Forms.CachedImage()
            {
                WidthRequest = 30,
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TransformPlaceholders = false,
                LoadingPlaceholder = "error.png",
                ErrorPlaceholder = "error.png",
                LoadingDelay = 20,
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_regular.png")
            };
            
            headerRoot.Children.Add(lblQuestion);
            headerRoot.Children.Add(imgCheck);
            var separator = new StackLayout()
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Gray
            };
            var detailsRoot = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };
            var lblForms = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray
            };
            lblForms.SetBinding(Label.TextProperty, "mensaje");
            detailsRoot.Children.Add(lblForms);
            root.Children.Add(headerRoot);
            root.Children.Add(separator);
            root.Children.Add(detailsRoot);
            slRoot.Children.Add(root);
            View = slRoot;
        }
    }
}
