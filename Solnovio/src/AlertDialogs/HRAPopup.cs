/*
 * Shows a modal card with a title, a description, a filled button and a link-style button.
 * Background taps do not close it, and the lifecycle and back-button overrides defer to the base
 * popup.
 */
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace SolnoVio.AlertDialogs
{
    public class HRAPopup : PopupPage
    {
        Xamarin.Forms.INavigation superNavigation;
        /// <summary>
        /// Both buttons are public fields, and this class attaches no tap handlers to them.
        /// </summary>
        public StackLayout button1;//Go My Health Program
        public StackLayout button2;//Go My Results
        public HRAPopup(string title, string desc, Xamarin.Forms.INavigation navigation)
        {
            superNavigation = navigation;
            InitializeComponent(title, desc, navigation);
            CloseWhenBackgroundIsClicked = false;
        }

        void InitializeComponent(string title, string desc, Xamarin.Forms.INavigation navigation)
        {
            #region [ scrollViewMain Init ]
            var frame = new Frame
            {
                HasShadow = false,
                CornerRadius = 10,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(15, 0),
                HorizontalOptions = LayoutOptions.Center,
            };
            var stacklayoutContainer = new StackLayout
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(5, 5, 5, 5),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 10)
            };
            frame.Content = stacklayoutContainer;

            Label lblTitle = new Label()
            {
                Text = title,
                TextColor = ColorManager.UXBlueLight,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            stacklayoutContainer.Children.Add(lblTitle);
            Label lblDesc = new Label()
            {
                Text = desc,
                TextColor = ColorManager.UIKitGray,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            stacklayoutContainer.Children.Add(lblDesc);
            button1 = UI.CreateCustomOptions("Ir a mi programa de Salud", null, ColorManager.UXBlueLight, 35);
            button1.Padding = new Thickness(30, 5);
            stacklayoutContainer.Children.Add(button1);
            button2 = UI.CreateCustomHref("Ir a mis resultados");
            stacklayoutContainer.Children.Add(button2);
            this.Content = frame;
            #endregion
        }

        protected override void OnAppearing()
        {
            // Invoked before an animation appearing
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // Invoked before an animation disappearing
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // You can use return false to disable back button.
            // Invoked when the hardware back button is pressed. 
            return base.OnBackButtonPressed();
        }

        // Invoked when background is clicked
        protected override bool OnBackgroundClicked()
        {
            // You can use return false to disable background clicked close. 
            return base.OnBackgroundClicked();
        }
    }
}
