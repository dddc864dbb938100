/*
 * Shows a configurable modal card: an optional title, a description, and up to two buttons plus a
 * link-style action, each built only when its text is supplied. Background taps do not close it,
 * and the lifecycle overrides defer to the base popup.
 */
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using static Xamarin.Forms.Device;

namespace SolnoVio.AlertDialogs
{
    public class InfoDualGeneralDialog : PopupPage
    {
        Xamarin.Forms.INavigation superNavigation;
        /// <summary>
        /// Each of these stays null when its text argument was null. An empty string still creates
        /// a button, since only null is checked. This class attaches no tap handlers.
        /// </summary>
        public StackLayout btn_Action1;
        public StackLayout btn_Action2;
        public StackLayout btn_SubAction;

        public InfoDualGeneralDialog(string title, string desc, string txt_Action1, string txt_Action2, string txt_SubAction, Xamarin.Forms.INavigation navigation)
        {
            superNavigation = navigation;
            InitializeComponent(title, desc, txt_Action1, txt_Action2, txt_SubAction, navigation);
            CloseWhenBackgroundIsClicked = false;
        }

        /// <summary>
        /// The title is skipped when null or empty, unlike the buttons, which are skipped only when
        /// null.
        /// </summary>
        void InitializeComponent(string title, string desc, string txt_Action1, string txt_Action2, string txt_SubAction, Xamarin.Forms.INavigation navigation)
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

            if (!string.IsNullOrEmpty(title))
            {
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
            }
            Label lblDesc = new Label()
            {
                Text = desc,
                TextColor = ColorManager.UIKitGray,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            stacklayoutContainer.Children.Add(lblDesc);

            if (txt_Action1 != null)
            {
                btn_Action1 = UI.CreateCustomOptions(txt_Action1);
                stacklayoutContainer.Children.Add(btn_Action1);
            }

            if (txt_Action2 != null)
            {
                btn_Action2 = UI.CreateCustomOptions(txt_Action2);
                stacklayoutContainer.Children.Add(btn_Action2);
            }
            if (txt_SubAction != null)
            {
                btn_SubAction = UI.CreateCustomHref(txt_SubAction);
                stacklayoutContainer.Children.Add(btn_SubAction);
            }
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
