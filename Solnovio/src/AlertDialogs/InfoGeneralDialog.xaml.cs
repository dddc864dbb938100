/*
 * Builds a popup entirely in code: a white rounded frame holding a vertical stack with an optional
 * bold title, then either one centered description or a list of separator-marked rows, then
 * optional accept and cancel controls. Both constructors set CloseWhenBackgroundIsClicked to
 * false, so tapping outside does not dismiss it. The created controls are kept in public fields so
 * code holding the dialog can reach them.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using Xamarin.Forms.Xaml;

namespace SolnoVio.AlertDialogs {
    public class InfoGeneralDialog : PopupPage {
        INavigation superNavigation;
        public StackLayout button1;
        public StackLayout button2;
        public Label descText;
        public InfoGeneralDialog(string title, string desc, string cancelar, string aceptar, INavigation navigation) {
            superNavigation = navigation;
            InitializeComponent(title, desc, cancelar,aceptar, navigation);
            CloseWhenBackgroundIsClicked = false;
        }
        public InfoGeneralDialog(string title,string[] items, string cancelar, string aceptar, INavigation navigation, string separator="*") {
            superNavigation = navigation;
            InitializeComponent(title, items, separator, cancelar, aceptar, navigation);
            CloseWhenBackgroundIsClicked = false;
        }

        /// <summary>
        /// Each item becomes a horizontal row: a 10-wide separator label, then the text label.
        /// descText ends up pointing at the last item's label, and an empty array leaves only the
        /// title and buttons. A null button text skips that button, but an empty string still
        /// creates it. Accept is added before cancel, so it sits above.
        /// </summary>
        void InitializeComponent(string title,string[] items, string separator, string cancelar, string aceptar,  INavigation navigation) {

            Frame frame = new Frame { HasShadow =false , CornerRadius = 10, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(15, 0), HorizontalOptions = LayoutOptions.Center };
            StackLayout header = new StackLayout { BackgroundColor = Color.White, Margin = new Thickness(5, 5, 5, 5), VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.CenterAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 10) };
            if (!string.IsNullOrEmpty(title))
            {
                Label labetTitle = new Label { Text = title, HorizontalTextAlignment = TextAlignment.Center };
                labetTitle.TextColor = ColorManager.UXBlueLight;
                labetTitle.FontSize = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Large, typeof(Label));

                labetTitle.HorizontalOptions = LayoutOptions.FillAndExpand;
                labetTitle.VerticalTextAlignment = TextAlignment.Center;
                labetTitle.FontAttributes = FontAttributes.Bold;
                header.Children.Add(labetTitle);
            }
            foreach (string text in items)
            {
                StackLayout layout = new StackLayout { Orientation = StackOrientation.Horizontal };
                header.Children.Add(layout);
                Label texto = new Label { Text = separator };
                texto.TextColor = ColorManager.UIKitGray;
                texto.HorizontalTextAlignment = TextAlignment.Center;
                texto.WidthRequest = 10;
                texto.VerticalTextAlignment = TextAlignment.Start;
                layout.Children.Add(texto);
                descText = new Label { Text = text };
                descText.TextColor = ColorManager.UIKitGray;
                descText.HorizontalTextAlignment = TextAlignment.Start;
                layout.Children.Add(descText);
            }

            

            if (aceptar != null) {
                button1 = UI.CreateCustomOptions(aceptar);
                header.Children.Add(button1);
            }
            if (cancelar != null) {
                button2 = UI.CreateCustomHref(cancelar);
                header.Children.Add(button2);
            }
            
            
            frame.Content = header;
            Content = frame;
        }

        /// <summary>
        /// Same layout as the list variant, but with a single centered description label that
        /// descText keeps.
        /// </summary>
        void InitializeComponent(string title, string desc, string cancelar, string aceptar, INavigation navigation) {

            Frame frame = new Frame { HasShadow = false, CornerRadius = 10, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(15, 0), HorizontalOptions = LayoutOptions.Center };
            StackLayout header = new StackLayout { BackgroundColor = Color.White, Margin = new Thickness(5, 5, 5, 5), VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.CenterAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 10) };
            if (!string.IsNullOrEmpty(title))
            {
                Label labetTitle = new Label { Text = title, HorizontalTextAlignment = TextAlignment.Center };
                labetTitle.TextColor = ColorManager.UXBlueLight;
                labetTitle.FontSize = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Large, typeof(Label));
                labetTitle.HorizontalOptions = LayoutOptions.FillAndExpand;
                labetTitle.VerticalTextAlignment = TextAlignment.Center;
                labetTitle.FontAttributes = FontAttributes.Bold;
                header.Children.Add(labetTitle);
            }
            descText = new Label { Text = desc };
            descText.TextColor = ColorManager.UIKitGray;
            descText.HorizontalTextAlignment = TextAlignment.Center;
            header.Children.Add(descText);


            if (aceptar != null)
            {
                button1 = UI.CreateCustomOptions(aceptar);
                header.Children.Add(button1);
            }
            if (cancelar != null)
            {
                button2 = UI.CreateCustomHref(cancelar);
                header.Children.Add(button2);
            }


            frame.Content = header;
            Content = frame;
        }


        protected override void OnAppearing() {

            base.OnAppearing();
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed() {
            // Return true if you don't want to close this popup page when a back button is pressed
            return base.OnBackButtonPressed();
        }

        // Invoked when background is clicked
        protected override bool OnBackgroundClicked() {
            // Return false if you don't want to close this popup page when a background of the popup page is clicked
            return base.OnBackgroundClicked();
        }

    }
}
