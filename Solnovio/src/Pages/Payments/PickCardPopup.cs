/*
 * Shows a popup in which the user picks one of their saved credit cards. The constructor wraps the
 * caller's IPreviousStatus in a VMPickCardPopup and sets it as BindingContext before building the
 * layout, so the card list and its container height bind to it. Picking a row stores the card in
 * Accesibility.SelectedCreditCard on a background task. Then, on the main thread, when
 * Accesibility.wasSelected is set, the card list is refreshed and the card is handed back through
 * previousStatus.OnFinishAsync.
 */
using Acr.UserDialogs;
using SolnoVio.CellViews;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.ViewModels.Payments;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace SolnoVio.Pages.Payments
{
    public class PickCardPopup : PopupPage
    {
        private INavigation superNavigation;
        private IPreviousStatus previousStatus;
        private VMPickCardPopup bind;

        /// <summary>
        /// The view model gets the same IPreviousStatus, so it and the page report to the same
        /// caller.
        /// </summary>
        public PickCardPopup(INavigation navigation, IPreviousStatus previousStatus)
        {
            this.superNavigation = navigation;
            this.previousStatus = previousStatus;
            this.bind = new VMPickCardPopup(previousStatus);
            this.BindingContext = this.bind;
            InitializeComponent();
        }

        void InitializeComponent()
        {
            var frame = new Frame
            {
                HasShadow = false,
                BackgroundColor = Color.White,
                CornerRadius = 10,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(15, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            var screenStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var labelHowToPayTitle = new Label
            {
                Text = "Elige metodo de pago",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UXBlueLight,
            };
            screenStackLayout.Children.Add(labelHowToPayTitle);
            var scrolllViewDataHowToPay = new ScrollView();
            scrolllViewDataHowToPay.Content = this.BuildScreen();
            screenStackLayout.Children.Add(scrolllViewDataHowToPay);
            frame.Content = screenStackLayout;
            this.Content = frame;
        }

        StackLayout BuildScreen()
        {
            var mainLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            var layoutDivider = new StackLayout
            {
                BackgroundColor = ColorManager.UXGray,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            var contenView = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            contenView.Padding = 2;
            // The card container's height comes from the view model's HeightList, which limits how
            // much of the popup the list takes up.
            contenView.SetBinding(StackLayout.HeightRequestProperty, "HeightList");
            var listCreditCards = new ListView();
            listCreditCards.ItemTemplate = new DataTemplate(typeof(VCellCreditCard));
            listCreditCards.SetBinding(ListView.ItemsSourceProperty, new Binding("SourceListCreditCards", BindingMode.TwoWay));
            listCreditCards.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedCreditCard", BindingMode.TwoWay));
            listCreditCards.SeparatorVisibility = SeparatorVisibility.None;
            listCreditCards.RowHeight = 70;
            // Shows a loading dialog while the selection is stored, and a toast when
            // Accesibility.wasSelected is false once the work finishes.
            listCreditCards.ItemSelected += async (sender, e) => {
                if (e.SelectedItem == null)
                    return;
                UserDialogs.Instance.ShowLoading("");
                await Task.Factory.StartNew(() =>
                {
                    Accesibility.SelectedCreditCard = (CreditCard)e.SelectedItem;
                    // This action is queued to the main thread and not awaited, so the awaited
                    // task can complete before the refresh and the OnFinishAsync call have run.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (Accesibility.wasSelected)
                        {
                            this.bind.RefreshCards();
                            this.previousStatus.OnFinishAsync(Accesibility.SelectedCreditCard);
                        }
                    });
                });
                UserDialogs.Instance.HideLoading();
                // Resetting the selection lets the same card be picked again; the null item it
                // raises is ignored by the check at the top.
                if (!Accesibility.wasSelected)
                    UserDialogs.Instance.Toast("No se pudo seleccionar el método de pago");
                ((ListView)sender).SelectedItem = null;
            };
            contenView.Children.Add(listCreditCards);
            var buttonSubmit = new Button
            {
                Text = "Revisar y pagar",
                TextColor = Color.White,
                BackgroundColor = ColorManager.UIKitAqua,
                WidthRequest = 280.5,
                HeightRequest = 49.3,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                CornerRadius = 10
            };
            buttonSubmit.SetBinding(Button.CommandProperty, "CommandToReviewAndPay");
            mainLayout.Children.Add(layoutDivider);
            mainLayout.Children.Add(contenView);
            return mainLayout;
        }
    }
}
