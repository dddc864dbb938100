/*
 * Shows the user's digital membership: a card picture, a brand logo next to a masked card number,
 * a barcode image fetched for the cached user's membership id, and an info text. The constructor
 * stores the card digits and brand resource name, builds the layout inside a ScrollView, then sets
 * a VMMembershipDetail as binding context. ScreenBuilder sets no bindings, so everything shown is
 * fixed when the page is built.
 */
using SolnoVio.Helpers;
using SolnoVio.Models;
using Xamarin.Forms;

namespace SolnoVio.Pages.Membership
{
    public class PageMembershipDetail : ContentPage
    {
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout();
        StackLayout sLRoot = new StackLayout();
        StackLayout sLSuccess = new StackLayout();
        string numberCard;
        string brandCard;
        /// <summary>
        /// card holds the digits shown after the mask; urlBrand is used as an embedded resource
        /// name for the logo.
        /// </summary>
        public PageMembershipDetail(string card, string urlBrand)
        {
            Title = "Mi membresía";
            // Both fields must be set before ScreenBuilder runs, since it reads them while
            // building.
            numberCard = card;
            brandCard = urlBrand;
            BackgroundColor = Color.White;
            // The scroll area spans the screen width and screen height minus 80, so content taller
            // than that scrolls.
            bgLayout.Children.Add(new ScrollView { Content = ScreenBuilder(sLRoot)}, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 80));
            BindingContext = new ViewModels.Membership.VMMembershipDetail(Navigation);
            Content = bgLayout;
            Content = Content;

        }
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            // Left padding is 20 and right padding 0.
            layout.Padding = new Thickness(20, 20, 0, 20);
            layout.Spacing = 20;
           

            Image imageCard = new Image{
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_codecard.png"),
                WidthRequest = 194,
                HeightRequest = 194,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            StackLayout Slcont = new StackLayout{
                Orientation = StackOrientation.Horizontal,
                Padding = 0,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            // brandCard is passed to ImageSource.FromResource, so it must name an embedded
            // resource, not a web address.
            Image imageBrand = new Image{
                Source = ImageSource.FromResource(brandCard),
                WidthRequest = 32,
                HeightRequest = 20,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            // The given digits are appended to a fixed mask, so "1234" shows as "**** **** ****
            // 1234"; no length check is made.
            Label labelNumberCard = new Label{
                Text = "**** **** **** " + numberCard,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray
            };

            Slcont.Children.Add(imageBrand);
            Slcont.Children.Add(labelNumberCard);
           
            StackLayout cont = new StackLayout{
                Padding = 20,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            // The user is read from the cache under CacheKeys.User when the page is built, and its
            // membresiaId is placed into the endpoint template with string.Format to form the
            // barcode address.
            Image imageCode = new Image{
                Source = ImageSourceDownloader.download(string.Format(Endpoints.membershipCodeBarUri, Melveto.Cache.GetCachedObject<User>(CacheKeys.User).membresiaId)),
                WidthRequest = 172.40,
                HeightRequest = 68.40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            cont.Children.Add(imageCode);

            StackLayout slLabel = new StackLayout{
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0, 0, 0, 20)
            };

            Label label = new Label{
                Text = "Con tu membresía digital puedes obtener descuentos al comprar en cualquier farmacia o WalMart cerca de ti",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = ColorManager.UXGray
            };

            slLabel.Children.Add(label);

            // Children appear top to bottom in this order: card picture, brand and number row,
            // barcode, info text.
            layout.Children.Add(imageCard);
            layout.Children.Add(Slcont);
            layout.Children.Add(imageCode);
            layout.Children.Add(slLabel);

            return layout;
        }
    }
}
