using Rg.Plugins.Popup.Services;
using SolnoVio.Helpers;
using SolnoVio.Pages.Family;
using Xamarin.Forms;

namespace SolnoVio.Controls
{
    /// <summary>
    /// Top bar of the home page: the logo opens the side menu, the middle shows who is signed in
    /// and as what, and the avatar opens the profile switcher.
    /// </summary>
    public static class NavigationBar
    {
        /// <summary>
        /// name and cardOrType ("Titular"/"Familiar") are the two lines in the middle. navigation
        /// is the stack the profile switcher pushes onto. The bar is returned for the caller to
        /// place; pageLayout is left as it is.
        /// </summary>
        public static View GetNavigationBar(string name, RelativeLayout pageLayout, INavigation navigation, string cardOrType)
        {
            var menuIcon = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_profile.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Mclub.Session.vmRoot.isPresentedMenu(true))
                    }
                }
            };

            var texts = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 0,
                Children =
                {
                    new Label
                    {
                        Text = name,
                        HorizontalTextAlignment = TextAlignment.Center,
                        FontAttributes = FontAttributes.Bold,
                        TextColor = ColorManager.UIKitSpaceGray
                    },
                    new Label
                    {
                        Text = cardOrType,
                        HorizontalTextAlignment = TextAlignment.Center,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                        TextColor = ColorManager.UIKitGray
                    }
                }
            };

            var photo = Mclub.Session.CurrentUser.fotoURL;
            var avatar = new Image
            {
                Source = string.IsNullOrEmpty(photo) ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_user_switch.png") : (ImageSource)photo,
                HeightRequest = 33,
                WidthRequest = 33,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(async () =>
                        {
                            PageFamilyPopup.superNavigation = navigation;
                            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance, true);
                        })
                    }
                }
            };

            // Tall iPhones get more room above the bar for the status area.
            var tall = Device.RuntimePlatform == Device.iOS && Mclub.Screen.Height >= 812;
            var bar = new StackLayout
            {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10,
                Padding = Device.RuntimePlatform == Device.iOS ? new Thickness(20, tall ? 30 : 20, 20, 0) : new Thickness(5, 20, 5, 0),
                Children = { menuIcon, texts, avatar }
            };

            return new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 0, 0, 1),
                BackgroundColor = ColorManager.UXGray,
                Spacing = 0,
                HeightRequest = tall ? 75 : 65,
                Children = { bar }
            };
        }
    }
}
