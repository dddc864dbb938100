/*
 * Builds a list cell for a consulting room: a horizontal row with a grey distance label followed
 * by a bold grey name label, spaced 10 units apart. Both labels are filled from bindings against
 * the item the list assigns as the cell's binding context, so they update whenever the cell is
 * given another item.
 */
using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellConsulRoom : ViewCell
    {
        private StackLayout slRoot;
        public VCellConsulRoom()
        {
            var aRoot = new StackLayout
            {
                Orientation=StackOrientation.Horizontal,
                Spacing=10,
                HorizontalOptions=LayoutOptions.FillAndExpand,
                Padding=5
            };
            slRoot = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The distance label sets no horizontal options, so it takes only the width of its own
            // text, and the name label, set to FillAndExpand, takes the rest of the row.
            var lblDistance = new Label
            {
                TextColor=Color.Gray,
                HorizontalTextAlignment=TextAlignment.Start,
                VerticalTextAlignment=TextAlignment.Center,
                FontSize=Device.GetNamedSize(NamedSize.Small,typeof(Label))
            };
            lblDistance.SetBinding(Label.TextProperty, "distance");
            var lblName=new Label
            {
                HorizontalOptions=LayoutOptions.FillAndExpand,
                HorizontalTextAlignment=TextAlignment.Start,
                VerticalTextAlignment=TextAlignment.Center,
                TextColor=Color.Gray,
                FontSize=Device.GetNamedSize(NamedSize.Small,typeof(Label)),
                FontAttributes=FontAttributes.Bold
            };
            // The name label reads the item's description property, not a property called name.
            lblName.SetBinding(Label.TextProperty, "description");
            var lblAdress = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor=ColorManager.UXGray
            };
            lblAdress.SetBinding(Label.TextProperty, "address");
            slRoot.Children.Add(lblName);
            aRoot.Children.Add(lblDistance);
            aRoot.Children.Add(lblName);
            View = aRoot;
        }
    }
}
