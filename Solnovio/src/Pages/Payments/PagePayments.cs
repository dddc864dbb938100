/*
 * Builds, entirely in code, the page where a user picks or adds a payment card and then buys or
 * cancels a plan. Every control binds by property name to a VMPayments instance, which is the
 * page's BindingContext, so visibility, card data and all actions live in the view model. The
 * constructor assembles the card list, the links, the RFC invoice form and the buy and cancel
 * buttons into a scrollable layout. When a plan is passed in, it also appends a welcome overlay.
 * OnAppearing and OnDisappearing keep the view model's card limit and its static instance in step
 * with the page's lifetime.
 */
using System; 
using System.Collections.Generic; 
using System.Net.Http;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Maps; 

using Acr.UserDialogs;
using Plugin.Media;
using Plugin.Media.Abstractions;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;


using SolnoVio.ViewModels;
using SolnoVio.Models; 
using SolnoVio.Helpers;

using SolnoVio.Implementations;
using SolnoVio.CellViews;
using SolnoVio.Components;

using SolnoVio.Pages.Family;

namespace SolnoVio.Pages.Payments
{
    public class PagePayments : ContentPage
    {
        /// <summary>
        /// Root container assigned to Content; the card screen and, with a plan, the welcome
        /// overlay are stacked inside it.
        /// </summary>
        StackLayout bgLayout = new StackLayout();
        StackLayout sLNavigation = new StackLayout();
        /// <summary>
        /// Receives the card-selection screen from ScreenBuilder, which sets its padding and fill
        /// options.
        /// </summary>
        StackLayout slRoot = new StackLayout();
        StackLayout slCard = new StackLayout(); 
        /// <summary>
        /// Receives the buy and cancel area from buildViewPay, which fills and binds it.
        /// </summary>
        StackLayout slPay = new StackLayout();

        /// <summary>
        /// The view model shared by every binding here; the item handler and the Cancel tap of the
        /// add-card form also call it directly.
        /// </summary>
        VMPayments bind;
        /// <summary>
        /// Plan variant: the view model gets the plan, and the welcome overlay is built in addition
        /// to the card screen.
        /// </summary>
        public PagePayments(Plan plan)
        { 
            this.Title = "Agregar método de pago";
            this.BackgroundColor = Color.White;
            // The page's Navigation is handed over so the view model's commands can push or pop
            // pages.
            bind = new VMPayments(this.Navigation, plan); 
            this.BindingContext = bind;

            bgLayout.Children.Add(ScreenBuilder(slRoot));
            // Added after the scroll view in the vertical bgLayout, with its visibility driven by
            // IsVisibleWelcome.
            bgLayout.Children.Add(ScreenBuilderWelcome(new StackLayout()));
            this.Content = bgLayout;
        } 
        /// <summary>
        /// Variant without a plan: same card screen and view model, but no welcome overlay is
        /// built.
        /// </summary>
        public PagePayments()
	    {
            this.Title = "Agregar método de pago";
            this.BackgroundColor = Color.White;
            bind = new VMPayments(this.Navigation);
            this.BindingContext = bind;

            bgLayout.Children.Add(ScreenBuilder(slRoot));
            this.Content = bgLayout;
        }

        /// <summary>
        /// Clears the view model's static instance every time the page leaves the screen; it stays
        /// null until something assigns it again.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            VMPayments.instance = null;
        }

        /// <summary>
        /// Re-checks the card limit on every appearance, before the base handler runs, so
        /// CanAddCard-style bindings reflect cards added elsewhere.
        /// </summary>
        protected override void OnAppearing()
        {
            bind.CheckMaxCards();
            base.OnAppearing(); 

            // The side menu is closed when the page appears; with an empty navigation stack the
            // main page is used, and only when it is a MasterDetailPage.
            if (Application.Current.MainPage.Navigation.NavigationStack.Count > 0)
            {
                // Index of the top page; for example, with three pages on the stack, last is 2.
                int last = Application.Current.MainPage.Navigation.NavigationStack.Count - 1;
                var root = Application.Current.MainPage.Navigation.NavigationStack[last];
                if (root is MasterDetailPage)
                {
                    (root as MasterDetailPage).IsPresented = false; 
                }  
            }
            else
            {
                var master = Application.Current.MainPage as MasterDetailPage;
                if (master != null)
                    master.IsPresented = false; 
            }              
        }

        /// <summary>
        /// Shows the shared PageFamilyPopup.instance on the Rg popup stack.
        /// </summary>
        async void switchProfile()
        {
            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance);
        } 
        /// <summary>
        /// Fills the given layout with the card list, the hint label, the add-card link, the
        /// optional plans button and the buy area, in that order, and wraps it in a ScrollView.
        /// </summary>
        public View ScreenBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions   = LayoutOptions.FillAndExpand;
            layout.Padding           = 20;
            //---------------------------------------
            var wrapCards = new StackLayout 
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 100,
                Padding = 2
            };
            // The fixed 100 above is only a starting value; HeightList from the view model takes
            // over once the binding resolves.
            wrapCards.SetBinding(VisualElement.HeightRequestProperty, "HeightList");
            wrapCards.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleWrapCards");
            // Each card row is a VCellCreditCard cell; HasUnevenRows below lets those cells set
            // their own height.
            var sourceCredictCards = new ListView{ ItemTemplate = new DataTemplate(typeof(VCellCreditCard)) };
            // ItemsSource and SelectedItem are both TwoWay, so the view model can replace the list
            // or the selection, and taps flow back to it.
            sourceCredictCards.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("SourceLisCreditCards", BindingMode.TwoWay));
            sourceCredictCards.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedCreditCard", BindingMode.TwoWay));
            sourceCredictCards.SeparatorVisibility = SeparatorVisibility.None;
            sourceCredictCards.HasUnevenRows = true; 

            // Handles a tap on a card: it shows a loading dialog, records the card, lets the view
            // model apply it when allowed, then reports the outcome in a toast.
            sourceCredictCards.ItemSelected += async (sender, e) =>
            {
                // Clearing SelectedItem at the end of this handler raises ItemSelected again with
                // a null item, which this return ignores. The clearing also lets the same card be
                // tapped a second time.
                if (e.SelectedItem == null)
                    return;
                 
                // The loading dialog stays up while the background task below runs and is hidden
                // only after it has finished.
                UserDialogs.Instance.ShowLoading("");
                /*----Bloq processing--*/
                await Task.Factory.StartNew(() =>
                {
                    // The card is stored globally first; the view model is called only when
                    // Accesibility.wasSelected is true at that moment.
                    Accesibility.SelectedCreditCard = (CreditCard)e.SelectedItem;
                    //-------------SELECTED
                    if(Accesibility.wasSelected)
                        bind.SetCreditCard((CreditCard)e.SelectedItem);
                });

                /*-Unlock Proceesing-*/
                UserDialogs.Instance.HideLoading();

                // The toast text depends on Accesibility.wasSelected as it stands after the task
                // has finished.
                if (Accesibility.wasSelected)
                    UserDialogs.Instance.Toast("Método de pago seleccionado");
                else
                    UserDialogs.Instance.Toast("No se pudo seleccionar el método de pago");

                ((ListView)sender).SelectedItem = null;
            };

            // The list sits inside wrapCards, so HeightList and IsVisibleWrapCards control its
            // size and visibility through that wrapper.
            wrapCards.Children.Add(sourceCredictCards);
            //---------------------------------------

            var tapShowFormAddCard = new TapGestureRecognizer();  
            tapShowFormAddCard.SetBinding(TapGestureRecognizer.CommandProperty, "CommandShowFormToAddCard"); 

            //Btn See plans
            var btnPlansMembreship = new Button
            {
                Text = "Ver programas",
                TextColor = Color.White,
                BackgroundColor = ColorManager.UIKitAqua,
                CornerRadius = 5,
                HeightRequest = 35,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Whether the plans button shows also depends on IsVisiblePlans, but it is only added
            // at all when the check below passes.
            btnPlansMembreship.SetBinding(VisualElement.IsVisibleProperty, "IsVisiblePlans"); 
            btnPlansMembreship.SetBinding(Button.CommandProperty, "CommandGoPlans");
            //----



            var labelSelectCard = new Label
            {
                Text = "Selecciona cualquiera de tus tarjetas",
                FontSize = Xamarin.Forms.Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 8),
            };

            // Link-style control bound to CommandShowFormToAddCard, with a bottom margin to
            // separate it from the next item.
            var btnAddCard = SolnoVio.Implementations.UI.CreateCustomHref("Agregar Tarjeta", "CommandShowFormToAddCard", false);
            btnAddCard.Margin = new Thickness(0, 0, 0, 10);
            // CanAddCard hides this link, for example once CheckMaxCards finds the card limit
            // reached.
            btnAddCard.SetBinding(VisualElement.IsVisibleProperty, "CanAddCard");
            /*--Process view cards-----*/
            layout.Children.Add(wrapCards);
            layout.Children.Add(labelSelectCard);
            layout.Children.Add(btnAddCard);
            // This check runs once, at build time, for the current session user; the button is not
            // added or removed later when that user changes.
            if (!Accesibility.isMaxFamily(Melveto.Session.CurrentUser))
                layout.Children.Add(btnPlansMembreship);
            // The buy and cancel area, which includes the RFC form, is placed last inside the
            // scrolling layout.
            layout.Children.Add(buildViewPay(slPay));   

           return new ScrollView{Content = layout};

        }

        /// <summary>
        /// Builds the post-purchase welcome panel: a dimmed backdrop with a centred white frame
        /// offering "Ir al inicio" and a link to the membership page.
        /// </summary>
        public StackLayout ScreenBuilderWelcome(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            // Black at 0.6 alpha dims whatever shows through behind the panel.
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            // Shown only when the view model sets IsVisibleWelcome.
            layout.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleWelcome"); 

            var grilla = new StackLayout {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            }; 

            // Width is three quarters of the screen width; for example, a 400-unit-wide screen
            // gives a 300-unit frame.
            var radioFrame = new Frame {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White
            };

            /*-------*/
            var contentModal = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };


            var labelBienvenido = new Label {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };

            var welcome = new FormattedString();
            // The two spans form one centred label: an aqua medium-size heading, then smaller grey
            // body text.
            welcome.Spans.Add(new Span { Text = "¡Bienvenido al Club! \n", FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)), ForegroundColor = ColorManager.UIKitAqua });
            welcome.Spans.Add(new Span { Text = "\n Ahora eres miembro \n Disfruta de todos los beneficios que tenemos para ti\n", FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), ForegroundColor = ColorManager.UIKitGray });

            labelBienvenido.FormattedText = welcome;

            var tapGotIT = new TapGestureRecognizer();  
            // Tapping "Ir al inicio" runs CommandGoHome on the view model.
            tapGotIT.SetBinding(TapGestureRecognizer.CommandProperty, "CommandGoHome");

            var labelGotIt = new Label {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text     = "Ir al inicio",
                WidthRequest = 200,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = ColorManager.UIKitAqua,
                HeightRequest = 40,
                TextColor = Color.White
            };
            labelGotIt.GestureRecognizers.Add(tapGotIT);

            var mMerbreship = new FormattedString();
            mMerbreship.Spans.Add(new Span { Text = "\n Puedes consultar tu pago total en: \n", FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), ForegroundColor = ColorManager.UIKitGray  });
            mMerbreship.Spans.Add(new Span { Text = "\n Mi membresía \n", FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), ForegroundColor = ColorManager.UIKitSpaceGray });

            var tapMembreship = new TapGestureRecognizer(); 
            // Tapping anywhere in the membership label runs CommandMembership.
            tapMembreship.SetBinding(TapGestureRecognizer.CommandProperty, "CommandMembership");

            var labelMembershipMyCard = new Label {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                FormattedText = mMerbreship,
                TextColor = ColorManager.UIKitGray
            };
            labelMembershipMyCard.GestureRecognizers.Add(tapMembreship);

            //------------
            contentModal.Children.Add(labelBienvenido);
            contentModal.Children.Add(labelGotIt);
            contentModal.Children.Add(labelMembershipMyCard);
            
            radioFrame.Content = contentModal;
            //-------------------
            grilla.Children.Add(radioFrame);
            // The frame is nested in a centred inner stack so it stays in the middle of the dimmed
            // backdrop.
            layout.Children.Add(grilla);

           return layout;
        } 
        //Family codepayments 
        public View ScreenBuilderRFC ()
        { 
            // The invoice section starts hidden; IsVisibleRFC overrides that once the binding
            // resolves.
            var containerFormRFC = new StackLayout{ IsVisible = false, Padding = new Thickness(20) };
            containerFormRFC.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleRFC");
            //-----

            var containerSwitchRFC = new StackLayout
            {
                Orientation = StackOrientation.Horizontal 
            };

            var labelTitleCFRC = new Label{ Text = "¿Necesita una factura?", HorizontalOptions=LayoutOptions.StartAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            var switchRFC  = new Switch { HorizontalOptions=LayoutOptions.End, OnColor = ColorManager.UIKitPurple, VerticalOptions= LayoutOptions.Center };

            // TwoWay, so the view model reads the user's choice through IsToggledRFC.
            switchRFC.SetBinding(Switch.IsToggledProperty, "IsToggledRFC", BindingMode.TwoWay);

            containerSwitchRFC.Children.Add(labelTitleCFRC);
            containerSwitchRFC.Children.Add(switchRFC);
            //-------
            var containerInptuRFC = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0,5,0,0)};

            // The RFC entry starts hidden and is shown only by the switch's Toggled handler below.
            var entryRFC = new CustomEntry { Placeholder = "Escriba aquí su rfc", HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment= TextAlignment.Start, FontSize= Device.GetNamedSize(NamedSize.Medium, typeof(Entry)), IsVisible = false} ;
            var lnEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            entryRFC.SetBinding(Entry.TextProperty, "TextRFC");

            // Maximum number of characters kept in the RFC entry.
            int limit = 13;
            // Keeps the RFC within limit characters and forces it to upper case. For example,
            // typing a 14th character removes the last character, and typing "abc" becomes "ABC".
            entryRFC.TextChanged += (object sender, TextChangedEventArgs args) => { 
                var entry = (Entry) sender;
                if(entry != null && string.IsNullOrEmpty(entry.Text) == false){
                    var text = entry.Text;
                    // One character is trimmed per call, counting from the end of the text.
                    if(text.Length > limit ){
                        text = text.Remove(text.Length -1);
                        entry.Text = text;
                    }
                    // Assigning Text raises TextChanged again; the text it gets is already trimmed
                    // and in upper case.
                    entry.Text = text.ToUpper();
                }
            };

            containerInptuRFC.Children.Add(entryRFC);
            containerInptuRFC.Children.Add(lnEntry);

            // Entry visibility follows the switch, both when the user flips it and when the bound
            // IsToggledRFC changes it.
            switchRFC.Toggled += (sender, e) => {
                entryRFC.IsVisible = e.Value;
            };

            containerFormRFC.Children.Add(containerSwitchRFC);
            containerFormRFC.Children.Add(containerInptuRFC);


            return containerFormRFC;
        }
        //Family codepayments-----
        public StackLayout buildViewPay(StackLayout layout)
        {
            //BtnBuy, cancelar
            layout.BackgroundColor= Color.White;
            layout.Orientation     = StackOrientation.Vertical;
            // The whole buy area, including the RFC form, is hidden or shown through
            // IsVisibleBtnBuy.
            layout.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleBtnBuy"); 
            layout.Padding         = new Thickness(0,20,0,20); 
            layout.Spacing         = 10;

            var wrapBtns = new StackLayout {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(20, 0, 20, 0),
                Orientation = StackOrientation.Horizontal,
                Spacing = 15,
            }; 


            /*Buy*/
            var tapBuyPlan = new TapGestureRecognizer(); 
            // Tapping the buy image runs CommandBuyPlan; the image acts as the button.
            tapBuyPlan.SetBinding(TapGestureRecognizer.CommandProperty, "CommandBuyPlan"); 

            // Embedded resource image; both buttons share the 130.5 × 43.5 size so they line up
            // side by side.
            var imageBuy = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_buyaqua.png"),
                WidthRequest = 130.5,
                HeightRequest = 43.5,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };
            //-----
            imageBuy.GestureRecognizers.Add(tapBuyPlan);

            /*Canceled*/ 
            var tapCancelPLan = new TapGestureRecognizer(); 
            // Tapping the cancel image runs CommandBuyCancel.
            tapCancelPLan.SetBinding(TapGestureRecognizer.CommandProperty, "CommandBuyCancel"); 

            var imageCancel = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_cancelaqua.png"),
                WidthRequest = 130.5,
                HeightRequest = 43.5,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };

            imageCancel.GestureRecognizers.Add(tapCancelPLan);

            wrapBtns.Children.Add(imageBuy);
            wrapBtns.Children.Add(imageCancel);  

            // The RFC form goes above the two buttons inside the same bound area.
            layout.Children.Add(ScreenBuilderRFC());
            layout.Children.Add(wrapBtns);
           
            return layout;
        }

        /// <summary>
        /// Builds a dimmed overlay with a card-entry form. Number, month, year and CVV are bound to
        /// the view model, save and scan use bound commands, and Cancel calls the view model
        /// directly.
        /// </summary>
        public StackLayout buildAddCard (StackLayout layout)
        {
            layout.Padding = new Thickness(20, 50, 20, 20);
            // Same 0.6-alpha black backdrop as the welcome panel, with extra top padding to push
            // the form down.
            layout.BackgroundColor = Color.FromRgba(0.0, 0.0, 0.0, 0.6);
            // The overlay appears only while IsVisibleWrapAddCard is true.
            layout.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleWrapAddCard");
            /*--------*/
            var wrapForm = new StackLayout {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 5,
                Orientation = StackOrientation.Vertical,
            };

            var radioFrame = new Frame {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White
            };
             
            var labelDatosTarjet = new Label {
                Text = "  Datos de tarjeta  ",
                TextColor= ColorManager.UIKitAqua,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment= TextAlignment.Center,
                VerticalTextAlignment= TextAlignment.Center,
                FontSize= Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };

            var lnSelect = new StackLayout {
                HeightRequest = 1,
                WidthRequest = Melveto.Screen.Width,
                BackgroundColor = ColorManager.UXGray
            }; 

            var containerNumber = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) };
            // Numeric keyboard, with MaxLength capping the card number at 16 characters.
            var entryNumber = new CustomEntry { Placeholder = "Número de tarjeta", HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment= TextAlignment.Center, Keyboard = Keyboard.Numeric, MaxLength= 16} ;
            var lnEntryNumber = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            // The typed number reaches the view model through TextCard; the month, year and CVV
            // fields follow the same pattern below.
            entryNumber.SetBinding(Entry.TextProperty, "TextCard");

            //doing the magic
            containerNumber.Children.Add(entryNumber);
            containerNumber.Children.Add(lnEntryNumber);
            //-------
            //Container
            var containerContent = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20
            };
            //container month
            var containerMonth = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) }; 
            // Two-character month field bound to TextMonth.
            var entryMonth = new CustomEntry { Placeholder = " MM ", HorizontalTextAlignment= TextAlignment.Center, Keyboard = Keyboard.Numeric, MaxLength = 2} ;
            var lnEntryMonth = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            entryMonth.SetBinding(Entry.TextProperty, "TextMonth");

            // Clamps the month once two characters are present. For example, "13" becomes "12" and
            // "00" becomes "01"; a single digit such as "1" is left alone.
            entryMonth.TextChanged += (object sender, TextChangedEventArgs args) => { 
                var entry = (Entry) sender;
                if(string.IsNullOrEmpty(entry.Text) == false)
                {
                    int num = 0;
                    // Text that does not parse as an integer is replaced with "01".
                    if (int.TryParse(entry.Text, out num))
                    {
                        // The range check waits for two characters so a partial month such as "0"
                        // can still be typed.
                        if(entry.Text.Length == 2)
                        {
                            if (num > 12)
                                entry.Text = "12";
                            else if(num < 1)
                                entry.Text = "01";
                        }
                    }else{
                       entry.Text = "01";
                    }
                }
            };

            //doing the magic
            containerMonth.Children.Add(entryMonth);
            containerMonth.Children.Add(lnEntryMonth);
            //End
            /*-------------*/

            //container year
            var containerYear = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) }; 
            // Two-character year field bound to TextYear.
            var entryYear = new CustomEntry { Placeholder = " YY ", HorizontalTextAlignment= TextAlignment.Center, Keyboard = Keyboard.Numeric, MaxLength = 2} ;
            var lnEntryYear = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            entryYear.SetBinding(Entry.TextProperty, "TextYear");

            // Year clamping is only at the low end: "00" becomes "01", while any larger two-digit
            // value is kept. Text that does not parse also becomes "01".
            entryYear.TextChanged += (object sender, TextChangedEventArgs args) => { 
                var entry = (Entry) sender;
                if (string.IsNullOrEmpty(entry.Text) == false)
                {
                    int num = 0;
                    if (int.TryParse(entry.Text, out num))
                    {
                        if (entry.Text.Length == 2){ if (num < 1) { entry.Text = "01"; }  }
                    }else{ entry.Text = "01"; }
                }
            };

            //doing the magic
            containerYear.Children.Add(entryYear);
            containerYear.Children.Add(lnEntryYear);
            //End

            //container cvv
            var containerCvv = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) }; 
            // MaxLength 4 admits both three- and four-digit security codes.
            var entryCvv = new CustomEntry { Placeholder = " CVV ", HorizontalTextAlignment= TextAlignment.Center, Keyboard = Keyboard.Numeric, MaxLength = 4} ;
            var lnEntryCvv = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            entryCvv.SetBinding(Entry.TextProperty, "TextCvv");

            //doing the magic
            containerCvv.Children.Add(entryCvv);
            containerCvv.Children.Add(lnEntryCvv);
            //End

            containerContent.Children.Add(containerMonth);
            containerContent.Children.Add(containerYear);
            containerContent.Children.Add(containerCvv);
            //-------------
            //Contiene Leyenda de T&C.
            var containerCondition = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0,20,0,0), Spacing = 15 };
            var tapCondition = new TapGestureRecognizer(); 
            // Tapping anywhere in the terms text runs CommandConditions, not only on the aqua
            // span.
            tapCondition.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConditions");

            var labelCondition = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start };
            var msgCondition = new FormattedString();
            msgCondition.Spans.Add(new Span {Text = "Al enviar tus datos aceptas nuestros ", FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), ForegroundColor = ColorManager.UXGray });
            msgCondition.Spans.Add(new Span {Text = "Términos y condiciones.", FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) , ForegroundColor = ColorManager.UIKitAqua });
            msgCondition.Spans.Add(new Span {Text = "\nTus datos son confidenciales y estarán siempre seguros", FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), ForegroundColor = ColorManager.UXGray });
            labelCondition.FormattedText = msgCondition;
            labelCondition.GestureRecognizers.Add(tapCondition);

            containerCondition.Children.Add(labelCondition);
            //-------------
            var buttonsAddCard = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 5,
                Padding = 20
            };
            var tapSaveCard = new TapGestureRecognizer(); 
            // Saving the card is delegated to CommandSaveCard on the view model.
            tapSaveCard.SetBinding(TapGestureRecognizer.CommandProperty, "CommandSaveCard");
            var imageSaveCard = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btnsave.png"),
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            //BTN SAVE
            imageSaveCard.GestureRecognizers.Add(tapSaveCard);
            //-------
            var tapScanCard = new TapGestureRecognizer();
            // Scanning is delegated to CommandScanCard on the view model.
            tapScanCard.SetBinding(TapGestureRecognizer.CommandProperty, "CommandScanCard"); 
            var imageScanCard = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btnscan.png"),
                WidthRequest = 297 ,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            //BTN SCAN
            imageScanCard.GestureRecognizers.Add(tapScanCard);
            //-------
            var tapCancel = new TapGestureRecognizer();
 
            // Unlike the other actions in this form, Cancel is not bound to a command; it casts
            // BindingContext and calls ExecuteCommandShowFormToAddCard itself.
            tapCancel.Command = new Command(obj =>
            {
               (BindingContext as VMPayments).ExecuteCommandShowFormToAddCard();
            });
             
            var labelCancel = new Label
            {
                Text = "  Cancelar  ",
                TextColor = ColorManager.UIKitAqua,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };

            //---
            labelCancel.GestureRecognizers.Add(tapCancel);

            // Save goes above Scan in the vertical button stack.
            buttonsAddCard.Children.Add(imageSaveCard);
            buttonsAddCard.Children.Add(imageScanCard);
            /*------------*/
            wrapForm.Children.Add(labelDatosTarjet);
            wrapForm.Children.Add(lnSelect);
            wrapForm.Children.Add(containerNumber);
            wrapForm.Children.Add(containerContent);
            wrapForm.Children.Add(containerCondition);
            wrapForm.Children.Add(buttonsAddCard);
            wrapForm.Children.Add(labelCancel);
            /*GRILLA for modal center*/
            radioFrame.Content = wrapForm;
            // The whole form sits inside the rounded white frame on the dimmed overlay.
            layout.Children.Add(radioFrame);

           return layout;
        }
    }
}
