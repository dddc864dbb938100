/*
 * Fixed-content popup with a title, a description, a "Ver programas" option button and a
 * "Continuar gratis" link, both exposed as public fields. The autoClose flag decides whether
 * tapping the background dismisses it.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using Xamarin.Forms.Xaml;

namespace SolnoVio.AlertDialogs
{
    public class JoinSolnovioPopup : PopupPage
    {
        INavigation superNavigation;
        public StackLayout button1;
        public StackLayout button2;
        bool autoClose;
        public JoinSolnovioPopup(string title, string desc,INavigation navigation, bool autoClose = true)
        {
            this.autoClose = autoClose;
            superNavigation = navigation;
            InitializeComponent (title, desc, navigation);
        }

        /// <summary>
        /// Unlike InfoGeneralDialog, the title label is always added, even when title is null or
        /// empty.
        /// </summary>
        void InitializeComponent(string title, string desc, INavigation navigation)
        {
            Frame frame = new Frame { HasShadow = false,CornerRadius = 10, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(15, 0), HorizontalOptions = LayoutOptions.Center };
            StackLayout header = new StackLayout { BackgroundColor = Color.White, Margin = new Thickness(5, 5, 5, 5), VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.CenterAndExpand, Orientation = StackOrientation.Vertical,  };
            Label labetTitle = new Label { Text = title, HorizontalTextAlignment = TextAlignment.Center };
            labetTitle.TextColor = ColorManager.UXBlueLight;
            header.Children.Add(labetTitle);

            Label labetDesc = new Label { Text=desc, HorizontalTextAlignment = TextAlignment.Center };
            labetDesc.TextColor = ColorManager.UXGray;
            header.Children.Add(labetDesc);

            button1 = UI.CreateCustomOptions("Ver programas",null, ColorManager.UXBlueLight);
            button1.Padding = new Thickness(30, 5);
            header.Children.Add(button1);
            button2 = UI.CreateCustomHref("Continuar gratis");
            header.Children.Add(button2);

            frame.Content = header;
            Content = frame;
        }

        protected override void OnAppearing()
        {

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // Return true if you don't want to close this popup page when a back button is pressed
            return base.OnBackButtonPressed();
        }

        // Invoked when background is clicked
        protected override bool OnBackgroundClicked()
        {
            // Return false if you don't want to close this popup page when a background of the popup page is clicked
            if(!autoClose) return false;
            return base.OnBackgroundClicked();
        }

    }
}
