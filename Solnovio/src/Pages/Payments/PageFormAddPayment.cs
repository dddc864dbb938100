/*
 * Builds a scrollable form for entering a payment card: a card number with a camera scan button,
 * expiry and CVV, an optional billing-address section shown by a switch, a terms link and a save
 * button. Every entry and button binds by path name to a VMAddPayFormPopup, which the page creates
 * as its BindingContext and keeps in a static field shared with the static expiry filter. All
 * three constructors go through BuildScreen, which clears the session user's service id before
 * assembling the layout. On Android, OnAppearing passes any card waiting in
 * VMAddPayFormPopup.scannedCard to the view model and then clears it, so each scanned card is
 * applied once.
 */
using SolnoVio.AlertDialogs;
using SolnoVio.CellViews;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.ViewModels.Payments;
using System;

using Xamarin.Forms;

namespace SolnoVio.Pages.Payments
{
    public class PageFormAddPayment : ContentPage
    {
        /// <summary>
        /// Root container; BuildScreen adds the card form to it and wraps it in a ScrollView that
        /// becomes the page content.
        /// </summary>
        StackLayout bgLayout = new StackLayout();
        StackLayout slCard = new StackLayout();
        /// <summary>
        /// Static so that the static KeyEspecialPressLimiter handler can reach the view model; each
        /// BuildScreen call replaces it, so the page built most recently owns it.
        /// </summary>
        static VMAddPayFormPopup bind;
        /// <summary>
        /// Passes 0 as the start value and forwards the plan and previous-status page.
        /// </summary>
        public PageFormAddPayment(Models.Plan planSelected, IPreviousStatus page)
        {
            BuildScreen(0, planSelected, page);
        }

        /// <summary>
        /// Passes 1 as the start value to BuildScreen.
        /// </summary>
        public PageFormAddPayment(Models.Plan planSelected, bool gotoFamily, IPreviousStatus page)
        {
            BuildScreen(1, planSelected, page);
        }

        /// <summary>
        /// Passes -1 and a null plan.
        /// </summary>
        public PageFormAddPayment(IPreviousStatus page)
        {
            BuildScreen(-1, null, page);
        }

        public void BuildScreen(int start, Models.Plan planSelected = null, IPreviousStatus page = null)
        {
            // Runs on every build, so opening this form always resets the current user's service
            // id.
            Melveto.Session.CurrentUser.serviceId = null;
            this.Title = "Agregar método de pago";
            this.BackgroundColor = Color.White;

            // The form is built before the BindingContext exists; its bindings are path strings
            // and resolve once the context is assigned below.
            bgLayout.Children.Add(CreateAddCard());

            bind = new VMAddPayFormPopup(Navigation, page);

            this.BindingContext = bind;


            ScrollView scrollView = new ScrollView();
            scrollView.Content = bgLayout;
            this.Content = scrollView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Closes the flyout of the root MasterDetailPage. If the navigation stack has pages,
            // this happens only when the top one is a MasterDetailPage; with an empty stack the
            // root is cast directly.
            if (Application.Current.MainPage.Navigation.NavigationStack.Count > 0)
            {
                // Index of the top page, e.g. a stack of 3 pages gives 2.
                int count = Application.Current.MainPage.Navigation.NavigationStack.Count - 1;
                if (Application.Current.MainPage.Navigation.NavigationStack[count] is MasterDetailPage)
                {
                    (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
                }
            }
            else
            {
                (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
            }

            // The scan hand-off runs only on Android and only once a view model exists.
            if (Device.RuntimePlatform == "Android" && bind!=null)
            {
                if (VMAddPayFormPopup.scannedCard != null)
                {
                    bind.setdataCardService(VMAddPayFormPopup.scannedCard);
                    // Cleared after use so that returning to the page later does not apply the
                    // same card again.
                    VMAddPayFormPopup.scannedCard = null;
                }
            }
            
       
           
        }

        /// <summary>
        /// Static and independent of bind: every control binds by property or command name, so the
        /// layout can be built before its BindingContext is set.
        /// </summary>
        public static StackLayout CreateAddCard()
        {
            StackLayout mainLayout = new StackLayout
            {
                Padding = 15,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 15,
                Margin = 0,
            };

            // Card number entry: up to 16 characters, numeric keyboard, bound to TextCardNumber;
            // its image button runs CommandScanCard.
            var tarjetInput=UI.CreateCustomImageEntry("Número de tarjeta", "SolnoVio.Images.img_solnovio_btn_camera.png", 16, "TextCardNumber", "CommandScanCard", null, Keyboard.Numeric, true, null, null);

            var tarjetNumber =UI.SetNumericPressLimiter( tarjetInput);
            mainLayout.Children.Add(tarjetNumber);

            Grid grid1 = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0,15),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15
            };
            mainLayout.Children.Add(grid1);

            // Expiry and CVV share one row in two equal-width columns.
            int[] columns1 = { 1, 1 };
            BuilderExtension.Grid_AddColums(columns1, grid1);
            BuilderExtension.Grid_AddRows(0, 1, grid1);

            // Expiry entry: up to 5 characters with the mask "##/##", e.g. "12/27".
            grid1.Children.Add(UI.CreateCustomSingleEntry("MM/AA", 5, "TextExpiration", Keyboard.Numeric,true, null,"##/##"), 0, 0);
            // Attached through UI.tempEntry right after the expiry entry is created and before any
            // other Create call.
            UI.tempEntry.TextChanged += KeyEspecialPressLimiter;

            grid1.Children.Add(UI.SetNumericPressLimiter(UI.CreateCustomSingleEntry("CVV", 4, "TextCvv", Keyboard.Numeric,true,null,"####")), 1, 0);

            StackLayout slFact = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // The switch handler and the TwoWay binding on slFact both drive the billing section's
            // visibility, keeping it in step with IsVisibleFact.
            mainLayout.Children.Add(UI.CreateCustomSwitch("Dirección de facturación", "IsVisibleFact", (sender, e) =>
            {
                if (((Switch)sender).IsToggled)
                {
                    slFact.IsVisible = true;
                }
                else
                {
                    slFact.IsVisible = false;
                }
            }));


            slFact.SetBinding(StackLayout.IsVisibleProperty, new Binding("IsVisibleFact", BindingMode.TwoWay));

            mainLayout.Children.Add(slFact);


            // RFC entry: up to 13 characters through the plain-text limiter.
            var txtRfc = UI.SetPlainPressLimiter(UI.CreateCustomSingleEntry("RFC", 13, "TextRFC", null,true));

            UI.tempEntry.Unfocused += (object sender, FocusEventArgs e) =>
            {
                CustomEntry tempEntr = (CustomEntry)sender;
                // A null Text on focus loss is left as null.
                tempEntr.Text = tempEntr.Text?.ToUpper();
            };

            
            txtRfc.Margin =new Thickness(0, 0,0,15);
            slFact.Children.Add(txtRfc);

            UI.tempLabel.FontAttributes = FontAttributes.Bold;


            Grid grid2 = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 15),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15,
            };
            slFact.Children.Add(grid2);

            // Street and colony take 6 of 10 width units, number and postal code take 4.
            int[] columns2 = {6, 4};
            BuilderExtension.Grid_AddColums(columns2, grid2);
            BuilderExtension.Grid_AddRows(0, 2, grid2);

            grid2.Children.Add(UI.CreateCustomSingleEntry("Calle", 30, "TextCalle", null, true), 0, 0);
            grid2.Children.Add(UI.CreateCustomSingleEntry("Número", 15, "TextNum", null, true), 1, 0);

            grid2.Children.Add(UI.CreateCustomSingleEntry("Colonia", 30, "TextColony", null, true), 0, 1);
            // Postal code: up to 5 characters, numeric keyboard.
            grid2.Children.Add(UI.CreateCustomSingleEntry("C.P.", 5, "TextCP", Keyboard.Numeric, true), 1, 1);

            Grid grid3 = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 10,
                Margin = new Thickness(0, 0, 0, 15),
                RowSpacing = 15,
                VerticalOptions = LayoutOptions.FillAndExpand
            }; slFact.Children.Add(grid3);

            int[] columns3 = { 5, 5 };
            BuilderExtension.Grid_AddColums(columns3, grid3);
            BuilderExtension.Grid_AddRows(0, 1, grid3);

            grid3.Children.Add(UI.CreateCustomSingleEntry("Alcaldía/Municipio",30, "TextDelega", null, true), 0, 0);
            grid3.Children.Add(UI.CreateCustomSingleEntry("Estado",30, "TextEstado", null, true), 1, 0);

            StackLayout stack = new StackLayout
            {
                Padding = new Thickness(0, 20,0,0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 15
            }; mainLayout.Children.Add(stack);

 
            var tapGestureRecognizer = new TapGestureRecognizer();
            // The recognizer sits on the whole label, so tapping any of its text, not only the
            // terms span, runs CommandConditions.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConditions");

            Label label2 = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = "Al enviar tus datos aceptas nuestros ", ForegroundColor = ColorManager.UXGray, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))},
                        new Span { Text = "Términos y condiciones.", ForegroundColor = ColorManager.UIKitAqua , FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))},
                        new Span { Text = "\nTus datos son confidenciales y estarán siempre seguros.", ForegroundColor = ColorManager.UXGray, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))}
                    }
                }
                
            };
            label2.GestureRecognizers.Add(tapGestureRecognizer);
            stack.Children.Add(label2);

            // Save button bound to CommandSave.
            var addBtn = UI.CreateCustomOptions("Guardar", "CommandSave", ColorManager.UXBlueLight);

            addBtn.Margin = 15;
            mainLayout.Children.Add(addBtn);

            return mainLayout;
        }

        /// <summary>
        /// Strips every character other than digits and '/' from the expiry text, e.g. "12a/2"
        /// becomes "12/2", and writes the result to the view model's TextExpiration so the bound
        /// entry shows it. When the length is unchanged nothing was removed and nothing is written
        /// back.
        /// </summary>
        static void KeyEspecialPressLimiter(object sender, TextChangedEventArgs e)
        {
            var regexPattern = new System.Text.RegularExpressions.Regex(@"[^0-9/]");
            var entry = sender as Entry;
            // Captured before any write-back and put back afterwards.
            int pos = entry.CursorPosition;
            if (entry.Text == null)
                return;
            var txt = System.Text.RegularExpressions.Regex.Replace (entry.Text, regexPattern.ToString(), String.Empty);
            if (txt.Length != entry.Text.Length)
            {
                bind.TextExpiration = txt;
            }
            entry.CursorPosition = pos;
        }
    }
}
