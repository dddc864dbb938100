/*
 * Shows a popup with a fixed heading over a scrollable add-card form built by
 * PageFormAddPayment.CreateAddCard, inside a white rounded frame centred vertically on the page.
 * Its binding context is taken from the static instance field when the constructor runs.
 */
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Pages.Benefits;
using SolnoVio.Pages.Payments;
using SolnoVio.ViewModels.Payments;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace SolnoVio.AlertDialogs
{
    public class AddPayFormPopup : PopupPage
    {
        Xamarin.Forms.INavigation superNavigation;
        public StackLayout buttonScan, buttonShowFact;
        /// <summary>
        /// Shared view model used as the binding context of each new popup; the constructor reads
        /// it only once.
        /// </summary>
        public static VMAddPayFormPopup instance;

        public static CreditCard scannedCard;

        public AddPayFormPopup(string title, Xamarin.Forms.INavigation navigation)
        {
            superNavigation = navigation;
            // The static instance must be assigned before the popup is built, because setting it
            // afterwards does not change this popup's binding context.
            BindingContext = instance;
            Frame popup = new Frame()
            {
                HasShadow = false,
                CornerRadius = 10,
                Content = new StackLayout()
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = {
                        new Label()
                        {
                            Text="Agrega una forma de pago",
                            HorizontalTextAlignment=TextAlignment.Center,
                            TextColor=ColorManager.UXBlueLight
                        },
                        new ScrollView()
                        {
                            Content=PageFormAddPayment.CreateAddCard()
                        },
                    }
                },
            };

            popup.BackgroundColor = Color.White;
            popup.VerticalOptions = LayoutOptions.CenterAndExpand;
            // Keeps 15 units of space between the frame and each side edge of the page.
            popup.Margin = new Thickness(15,0);
            popup.HorizontalOptions = LayoutOptions.Center;
            Content = popup;
        }
    }
}
