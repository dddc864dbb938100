/*
 * Shows a popup listing existing records for a user so one can be associated with the account,
 * backed by VMPickExpedientPopup as its BindingContext. The constructor only stores its arguments
 * and creates the view model; OnComplete builds the layout by calling InitializeComponent, and
 * OnStartLoad gives the view model the loader dialog and loads the list for userSearch. Tapping a
 * row passes its UserEHT to the view model's SelectItem and clears the selection. The Sincronizar
 * and Omitir controls bind to CommandSelectExpedient and CommandIgnoreSelection, and OnFail hands
 * the status to the previous status's OnCancelAsync.
 */
using SolnoVio.ViewModels.Payments;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolnoVio.Models;
using SolnoVio.Interfaces;
using SolnoVio.AlertDialogs;
using SolnoVio.Helpers;
using SolnoVio.CellViews;
using SolnoVio.Implementations;

namespace SolnoVio.Pages.Payments
{
    public class PickExpedientPopup : PopupPage, IPopupPage
    {
        private Xamarin.Forms.INavigation superNavigation;
        private IPreviousStatus previousStatus;
        private VMPickExpedientPopup bind;
        private UserEHT userSearch;

        /// <summary>
        /// filter goes to the view model and defaults to 0.
        /// </summary>
        public PickExpedientPopup(UserEHT userSearch, Xamarin.Forms.INavigation navigation, IPreviousStatus previousStatus, int filter = 0)
        {
            this.userSearch = userSearch;
            this.superNavigation = navigation;
            this.previousStatus = previousStatus;
            this.bind = new VMPickExpedientPopup(previousStatus, filter);

            this.BindingContext = this.bind;
        }

        /// <summary>
        /// A centred white rounded frame with a title, instructions, the scrollable list from
        /// BuildScreen and two action controls.
        /// </summary>
        public void InitializeComponent()
        {
            Frame frame = new Frame
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(15, 0),
                HorizontalOptions = LayoutOptions.Center,
                HasShadow = false,
                CornerRadius = 10
            };

            StackLayout stackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            Label label1 = new Label
            {
                Text = "¡Expediente existente!",
                TextColor = ColorManager.UXBlueLight,
                HorizontalTextAlignment = TextAlignment.Center
            };

            stackLayout.Children.Add(label1);

            Label label2 = new Label
            {
                Text = "Selecciona alguno de los expedientes para asociarlo con esta cuenta solnovio",
                TextColor = ColorManager.UXGray,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            stackLayout.Children.Add(label2);

            ScrollView scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = BuildScreen()
            };

            stackLayout.Children.Add(scrollView);

            var buttonCreacion = UI.CreateCustomOptions("Sincronizar", "CommandSelectExpedient", new Color());
            stackLayout.Children.Add(buttonCreacion);
            var ignorar = UI.CreateCustomHref("Omitir", "CommandIgnoreSelection", true);
            stackLayout.Children.Add(ignorar);
            frame.Content = stackLayout;
            base.Content = frame;
        }

        StackLayout BuildScreen()
        {
            StackLayout mainlayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            StackLayout divider = new StackLayout
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXGray
            };
            mainlayout.Children.Add(divider);

            StackLayout child = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 2
            };
            // The list container's height binds to HeightList, so the view model sets how tall the
            // list is.
            child.SetBinding(StackLayout.HeightRequestProperty, "HeightList");

            ListView listView = new ListView();
            listView.ItemTemplate = new DataTemplate(typeof(VCellExpedientes));
            // Items and selection both bind TwoWay to the view model.
            listView.SetBinding(ListView.ItemsSourceProperty, new Binding("SourceListExpedientes", BindingMode.TwoWay));
            listView.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedIndexExpediente", BindingMode.TwoWay));
            listView.SeparatorVisibility = SeparatorVisibility.None;
            listView.RowHeight = VCellExpedientes.RowHeight;

            listView.ItemSelected += async (sender, e) =>
            {
                // Clearing SelectedItem below raises ItemSelected again with null, which this
                // check ignores; the reset lets the same row be tapped again.
                if (e.SelectedItem == null)
                    return;

                bind.SelectItem((UserEHT)e.SelectedItem);
                ((ListView)sender).SelectedItem = null;
            };

            child.Children.Add(listView);
            mainlayout.Children.Add(child);

            Button button = new Button
            {
                Text = "Seleccionar expediente",
                TextColor = Color.White,
                BackgroundColor = ColorManager.UIKitAqua,
                WidthRequest = 280.50,
                HeightRequest = 49.30,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                CornerRadius = 10,
            };
            button.SetBinding(Button.CommandProperty, "CommandSelectExpedient");

            return mainlayout;
        }

        public void OnComplete()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The loader dialog is stored on the view model before LoadDefault so that the load has it
        /// available.
        /// </summary>
        public async Task OnStartLoad(LoaderDialog loaderDialog)
        {
            this.bind.loaderDialog = loaderDialog;
            await this.bind.LoadDefault(this.userSearch);
        }

        /// <summary>
        /// Calls OnCancelAsync with a null first argument and the same status code.
        /// </summary>
        public Task OnFail(IPopupPage page, int status)
        {
            return this.previousStatus.OnCancelAsync(null, status);
        }

        /// <summary>
        /// Same steps as the ItemSelected handler in BuildScreen: ignore null, forward the item,
        /// clear the selection.
        /// </summary>
        private async void OnExpedientSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            this.bind.SelectItem((UserEHT)e.SelectedItem);
            ((ListView)sender).SelectedItem = null;
        }
    }
}
