/*
 * Runs the plan-selection screen. It loads the user's saved credit cards and the plan list, taking
 * the plans from cache or from the service, and builds a single slide view model for either the
 * main or the additional membership. Prices and plan ids from the plan list are then copied onto
 * that slide. Slides report a pick through the MessagingCenter message "PlanSelectedEvent", which
 * stores PlanSelected and highlights the matching price block. Button and label looks are whole
 * Style objects that are swapped between two looks, and the next-page command chooses the summary
 * page, the payment modal, the add-card form or the family page from CurrentIndex, the plan name
 * and the cards on hand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using SolnoVio.Components;
using Xamarin.Forms;
using SolnoVio.Pages.Plans;
using SolnoVio.Models;
using SolnoVio.Helpers;
using Newtonsoft.Json.Linq;
using System.Linq;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;

namespace SolnoVio.ViewModels
{
	public class VMPlans: ViewModelMaster, IPreviousStatus {
        
        /// <summary>
        /// Service client used for the plan list, the card list and the card selection request.
        /// </summary>
        readonly IOperations operServices = new Implementations.Operations();

		bool isVisibleButtonLbl = true;
        /// <summary>
        /// Card used for payment. It is set by LoadCreditCards from the card the service marks with
        /// seleccionado == 1, and by the SelectedCreditCard setter.
        /// ExecuteCommandToReviewAndPayAsync and the summary path read it.
        /// </summary>
        private CreditCard cardSelected;
        /// <summary>
        /// When true, the label toggle leaves IsVisibleButtonLbl alone and instead uses this value
        /// as the message label's visibility.
        /// </summary>
        private bool preSetLabel = false;
        /// <summary>
        /// True builds the main membership slide with the "Ahora no" look. False builds the
        /// additional membership slide and keeps the family look in every toggle.
        /// </summary>
        private bool showFirstSlide;
        /// <summary>
        /// Static reference set at the start of BuildScreenAsync, so it holds the most recently
        /// constructed VMPlans.
        /// </summary>
        public static VMPlans instance;
        private int currentIndex;
		public const string CurrentIndexPropertyName = "CurrentIndex";

		private ObservableCollection<ViewModels.Plans.VMSlidePlan> items;
		public const string ItemsPropertyName = "Items";

		private System.Collections.Generic.List<Benefit> sourceListBenefits;
		public const string SourceListBenefitsPropertyName = "SourceListBenefits";

        private ObservableCollection<CreditCard> sourceLisCreditCards;
        public const string SourceLisCreditCardsPropertyName = "SourceLisCreditCards";

        private CreditCard selectedCreditCard;
        public const string SelectedCreditCardPropertyName = "SelectedCreditCard";

        private double heightList;
        public const string HeightListPropertyName = "HeightList";

        private string planTitle;
        public const string PlanTitlePropertyName = "PlanTitle";

        /// <summary>
        /// Title texts for the main and the additional plan. LoadDefault, SetPlanType and
        /// BuildScreenAsync assign them, and the last assignment wins.
        /// </summary>
        private const string TitularTitle = "Cuida tu salud con cualquiera de nuestros programas, además puedes proteger hasta 2 familiares sin costo.";
        private const string FamilyTitle = "Agrega a tus familiares para que estén protegidos.";

        private bool isVisibleWrapCards;
        public const string IsVisibleWrapCardsPropertyName = "IsVisibleWrapCards";
        public const string IsVisibleButtonLblPropertyName = "IsVisibleButtonLbl";

        private System.Collections.Generic.List<Plan> sourceListPlans;
        public const string SourceListPlansPropertyName = "SourceListPlans";

        private Plan planSelected;
        public const string PlanSelectedPropertyName = "PlanSelected";

        private string textButton;
        public const string TextButtonPropertyName = "TextButton";

        private Style styleMessageLbl;
        public const string StyleMessageLblPropertyName = "StyleMessageLbl";

        private Style styleButtonFrm;
        public const string StyleButtonFrmPropertyName = "StyleButtonFrm";

        private Style styleButtonLbl;
        public const string StyleButtonLblPropertyName = "StyleButtonLbl";

        private bool isVisibleModalPayment;
        public const string IsVisibleModalPaymentPropertyName = "IsVisibleModalPayment";

        /// <summary>
        /// Stores preSetLabel before loading starts, because ChangeTextLblCommandExecute reads it.
        /// The build is started but not awaited, so the constructor returns once the first await
        /// inside BuildScreenAsync yields.
        /// </summary>
        public VMPlans(INavigation navigation, bool showFirstSlide, bool preSetLabel) {
            this.preSetLabel = preSetLabel;
            BuildScreenAsync(navigation, showFirstSlide);
        }

        /// <summary>
        /// Same as the other constructor, with preSetLabel left false.
        /// </summary>
        public VMPlans(INavigation navigation, bool showFirstSlide = true) {
            BuildScreenAsync(navigation, showFirstSlide);
        }

        /// <summary>
        /// Prepares the screen in order: navigation and command, then the data load, then the look,
        /// then the plan-selection subscription.
        /// </summary>
        private async Task BuildScreenAsync(INavigation navigation, bool showFirstSlide = true) {
            instance = this;
            Navigation = navigation;
            this.showFirstSlide = showFirstSlide;
            // Created before the first await, so the toggle command exists as soon as the
            // constructor returns.
            ChangeTextLblCommand = new Command(ChangeTextLblCommandExecute);

            // Must finish before the look is chosen, because CreateStyle0 reads the card count for
            // its button text. It also replaces any PlanTitle that LoadDefault set.
            await LoadDefault();

            // Example: showFirstSlide true gives "Ahora no", TitularTitle and the style-0 look.
            // False gives the pricing note, FamilyTitle and the style-1 look.
            if (showFirstSlide) {
                TextButton = "Ahora no";
                PlanTitle = TitularTitle;
                CreateStyle0();
            } else {
                TextButton = "*Estos precios aplican únicamente para miembros adicionales.";
                PlanTitle = FamilyTitle;
                CreateStyle1();
            }
            // PlanTitle's setter raises no change notification, so it is raised here.
            OnPropertyChanged(PlanTitlePropertyName);

            // Each "PlanSelectedEvent" sent by a VMSlidePlan with a Plan payload is passed to
            // ExecuteCommandPlanSelected. The subscriber key is this instance.
            MessagingCenter.Subscribe<Plans.VMSlidePlan, Plan>(this, "PlanSelectedEvent", (sender, plan) => {
                ExecuteCommandPlanSelected(plan);
            });
        }



        /// <summary>
        /// Crea el estilo para el label que muestra Agregar Familiares | Pagar
        /// </summary>
        private void CreateStyle1() {
            // The family look: a small plain message label and a white frame with a light-blue
            // border whose label reads "Agregar familiares". It is used when showFirstSlide is
            // false.
            StyleMessageLbl = new Style(typeof(CustomLabel)) {
                Setters = {
                                        new Setter { Property = CustomLabel.FontSizeProperty, Value = 10 },
                                        new Setter { Property = CustomLabel.IsUnderlinedProperty, Value = false },
                                        new Setter { Property = CustomLabel.FontAttributesProperty, Value = FontAttributes.None },
                                 }
            };

            StyleButtonFrm = new Style(typeof(Frame)) {
                Setters = {
                                        new Setter { Property = Frame.BorderColorProperty, Value = ColorManager.UXBlueLight },
                                        new Setter { Property = Frame.BackgroundColorProperty, Value = Color.White },
                                 }
            };

            StyleButtonLbl = new Style(typeof(Label)) {
                Setters = {
                                        new Setter { Property = Label.TextProperty, Value = "Agregar familiares" },
                                        new Setter { Property = Label.TextColorProperty, Value = ColorManager.UXBlueLight },
                                 }
            };
        }

        /// <summary>
        /// Crea el estilo para el label que muestra Agregar familiares | Cuida tu salda etc
        /// </summary>
        private void CreateStyle0() {
            StyleMessageLbl = new Style(typeof(CustomLabel)) {
                Setters = {
                                        new Setter { Property = CustomLabel.FontSizeProperty, Value = 14 },
                                        new Setter { Property = CustomLabel.IsUnderlinedProperty, Value = true },
                                        new Setter { Property = CustomLabel.FontAttributesProperty, Value = FontAttributes.Bold },
                                 }
            };

            StyleButtonFrm = new Style(typeof(Frame)) {
                Setters = {
                                        new Setter { Property = Frame.BorderColorProperty, Value = Color.Transparent },
                                        new Setter { Property = Frame.BackgroundColorProperty, Value = ColorManager.UXBlueLight },
                                 }
            };
            // The text depends on cards already loaded: with one or more cards it reads "Revisar y
            // pagar", with null or none it reads "Aplicar pago".
            StyleButtonLbl = new Style(typeof(Label)) {
                Setters = {
                                        new Setter { Property = Label.TextProperty, Value = sourceLisCreditCards != null && sourceLisCreditCards.Count > 0 ? "Revisar y pagar" : "Aplicar pago" },
                                        new Setter { Property = Label.TextColorProperty, Value = Color.White },
                                 }
            };
        }

        /// <summary>
        /// Reloads the cards.
        /// </summary>
        public async Task NewCardReload() {
            //set new card
            await Navigation.PopAsync();
            // Picks the last card in the list as the new one. Assigning it through the setter runs
            // ReloadCards, so only that card is marked selected. The list must hold at least one
            // card and planSelected must be set.
            SelectedCreditCard = sourceLisCreditCards[sourceLisCreditCards.Count - 1];
            // On the first slide, a plan whose name contains "Personal" (case-sensitive) goes
            // straight to the summary for the current user. Every other case opens the family page
            // with the plan.
            if(CurrentIndex == 0 && planSelected.nombre.Contains("Personal")) {
                var users = setCurrentUser();
                await Navigation.PushAsync(new PageSummary(planSelected.programaId,users));
            } else {
                await Navigation.PushAsync(new Pages.Family.PageFamily(planSelected));
            } 
        }

        #region properties

        /// <summary>
        /// Read by NewCardReload, ExecuteCommandNextPage and ExecuteCommandBack to choose where
        /// navigation goes.
        /// </summary>
        public int CurrentIndex {
            get {
                return this.currentIndex;
            }
            set {
                this.currentIndex = value;
                this.OnPropertyChanged(CurrentIndexPropertyName);
            }
        }

        public ObservableCollection<ViewModels.Plans.VMSlidePlan> Items {
            get {
                return this.items;
            }
            set {
                this.items = value;
                this.OnPropertyChanged(ItemsPropertyName);
            }
        }

        /// <summary>
        /// This setter and those of SourceLisCreditCards, HeightList, PlanTitle, IsVisibleWrapCards
        /// and IsVisibleModalPayment raise no notification. The methods that change them raise it
        /// themselves.
        /// </summary>
        public List<Benefit> SourceListBenefits {
            get {
                return this.sourceListBenefits;
            }
            set {
                this.sourceListBenefits = value;
            }
        }

        public ObservableCollection<CreditCard> SourceLisCreditCards {
            get {
                return this.sourceLisCreditCards;
            }
            set {
                this.sourceLisCreditCards = value;
            }
        }

        /// <summary>
        /// Assigning null only clears the field. A non-null card also becomes cardSelected and is
        /// marked as the single selected card in the list. No change notification is raised here.
        /// </summary>
        public CreditCard SelectedCreditCard {
            get {
                return this.selectedCreditCard;
            }
            set {
                this.selectedCreditCard = value;
                if (selectedCreditCard != null) {
                    cardSelected = selectedCreditCard;
                    ReloadCards(selectedCreditCard);
                }
            }
        }


        public double HeightList {
            get {
                return this.heightList;
            }
            set {
                this.heightList = value;
            }
        }

        public string PlanTitle {
            get {
                return this.planTitle;
            }
            set {
                this.planTitle = value;
            }
        }

        public bool IsVisibleWrapCards {
            get {
                return this.isVisibleWrapCards;
            }
            set {
                this.isVisibleWrapCards = value;
            }
        }

        /// <summary>
        /// Shown or hidden by the label toggle, but only while preSetLabel is false.
        /// </summary>
        public bool IsVisibleButtonLbl {
            get {
                return this.isVisibleButtonLbl;
            }
            set {
                isVisibleButtonLbl = value;
                this.OnPropertyChanged(IsVisibleButtonLblPropertyName);
            }
        }

        public List<Plan> SourceListPlans {
            get {
                return this.sourceListPlans;
            }
            set {
                this.sourceListPlans = value;
                this.OnPropertyChanged(SourceListPlansPropertyName);
            }
        }

        public Plan PlanSelected {
            get {
                return this.planSelected;
            }
            set {
                this.planSelected = value;
                this.OnPropertyChanged(PlanSelectedPropertyName);
            }
        }

        public string TextButton {
            get {
                return this.textButton;
            }
            set {
                this.textButton = value;
                this.OnPropertyChanged(TextButtonPropertyName);
            }
        }

        public Style StyleMessageLbl {
            get {
                return this.styleMessageLbl;
            }
            set {
                this.styleMessageLbl = value;
                this.OnPropertyChanged(StyleMessageLblPropertyName);
            }
        }

        public Style StyleButtonFrm {
            get {
                return this.styleButtonFrm;
            }
            set {
                this.styleButtonFrm = value;
                this.OnPropertyChanged(StyleButtonFrmPropertyName);
            }
        }

        public Style StyleButtonLbl {
            get {
                return this.styleButtonLbl;
            }
            set {
                this.styleButtonLbl = value;
                this.OnPropertyChanged(StyleButtonLblPropertyName);
            }
        }

        /// <summary>
        /// ExecuteCommandToShowModalPayment and ExecuteCommandToReviewAndPayAsync change this and
        /// then raise the notification by its name.
        /// </summary>
        public bool IsVisibleModalPayment {
            get {
                return this.isVisibleModalPayment;
            }
            set {
                this.isVisibleModalPayment = value;
            }
        }
        #endregion

        #region commands

        public ICommand ChangeTextLblCommand { get; set; }

        private Command commandNextPage;
        public const string CommandNextPagePropertyName = "CommandNextPage";
        public Command CommandNextPage {
            get {
                // Each command is built on first read and reused after that, via ??.
                return commandNextPage ?? (commandNextPage = new Command(async () => {
                    await ExecuteCommandNextPage(); } ));
            }
        }

        private Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        public Command CommandBack {
            get {
                return commandBack ?? (commandBack = new Command(async () => {
                    await ExecuteCommandBack();}));
            }
        }

        private Command commandToShowModalPayment;
        public const string CommandToShowModalPaymentPropertyName = "CommandToShowModalPayment";
        public Command CommandToShowModalPayment {
            get {
                return commandToShowModalPayment ?? (commandToShowModalPayment = new Command(() => {
                    ExecuteCommandToShowModalPayment(); }));
            }
        }

        private Command commandToReviewAndPay;
        public const string CommandToReviewAndPayPropertyName = "CommandToReviewAndPay";
        public Command CommandToReviewAndPay {
            get {
                return commandToReviewAndPay ?? (commandToReviewAndPay = new Command(() => {
                    // The returned task is not awaited, so the command returns as soon as the
                    // method reaches its first await.
                    ExecuteCommandToReviewAndPayAsync(); }));
            }
        }
        #endregion

        #region methods 

        /// <summary>
        /// Loads cards first, then the fixed benefit list, then the plans, and then builds the one
        /// slide and fills it from the plans.
        /// </summary>
        public async Task LoadDefault() {

            await LoadCreditCards();

            sourceListBenefits = new List<Benefit>() {
                new Benefit(){ title = "Acceso a consultorios Quaterix" },
                new Benefit(){ title = "Atención médica 24/7" },
                new Benefit(){ title = "Medicamentos a domicilio con descuento" },
                new Benefit(){ title = "Programa dental (2 limpiezas al año sin costo)" },
                new Benefit(){ title = "1 servicio de ambulancia sin costo extra" },
                new Benefit(){ title = "Médico a domicilio (a costo preferencial)" },
                new Benefit(){ title = "Urgencias dentales" },
                new Benefit(){ title = "Consultas con especialistas (Costo preferente)" }
            };

			this.OnPropertyChanged(SourceListBenefitsPropertyName);

			// A cached plan list is used without a request. On a miss the service is called under
			// a loading dialog, and the result is cached only if it succeeded. On failure
			// sourceListPlans stays null.
			this.sourceListPlans = Mclub.Cache.GetCachedObject<List<Plan>>(CacheKeys.Plans);
			if (this.sourceListPlans == null) {
				var planesResult = new OperResult<List<Plan>>();
				using (var loading = UserDialogs.Instance.Loading("")) {
					planesResult = await operServices.GetAllPlans();
				}

				if (planesResult.success) {
					this.sourceListPlans = planesResult.data;
					// The lifetime argument is 25 * 60 * 60 = 90000.
					Mclub.Cache.SetCachedObject(CacheKeys.Plans, this.sourceListPlans, 25 * 60 * 60);
				}
			} else {
				this.OnPropertyChanged(SourceListPlansPropertyName);
			}


			// A new collection replaces any earlier one, so reloading never stacks slides.
			this.Items = new ObservableCollection<ViewModels.Plans.VMSlidePlan>();

            // Only one slide is ever added, and which one depends on showFirstSlide. The prices
            // set here come from Accesibility.GetPlan and can be overwritten by the plan loop
            // below.
            if (this.showFirstSlide) {
                this.Items.Add(new Plans.VMSlidePlan(this.Navigation, sourceListBenefits, sourceListPlans) {
                    ImageSource = ImageSource.FromResource("SolnoVio.Images.iconos_familiar.png"),
                    TypePlan = "Membresía familiar",
                    DescriptionPlan = "",
                    DescriptionPlanFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    Title = "Pago mensual\n ",
                    Subtitle = "",
                    Subtitle2 = "",
                    MonthsColor = Color.Transparent,
                    PricePerMonth = Accesibility.GetPlan(1).precioMensual.ToString(),
                    CashPrice = Accesibility.GetCurrencyFormat(Accesibility.GetPlan(2).precioAnual.ToString()),
                    TotalAnnualPrice = Accesibility.GetCurrencyFormat(Accesibility.GetPlan(1).precioMensual.ToString()),
                    BackGroundColorMainDeferred = Color.White,
                    BackGroundColorMainCash = Color.White,
                    TextColorDeferred = ColorManager.UXGrayStrong,
                    TextColorCash = ColorManager.UXGrayStrong,
                    LineColorDeferred = ColorManager.UXPurple,
                    LineColorCash = ColorManager.UXPurple,
                    BackGroundColorSecond = ColorManager.UXPurpleLight,
                    IsDeferredPlanSelected = false,
                    IsCashPlanSelected = false
                });
            } else {
                this.Items.Add(new Plans.VMSlidePlan(this.Navigation, sourceListBenefits, sourceListPlans) {
                    ImageSource = ImageSource.FromResource("SolnoVio.Images.iconos_familiar.png"),
                    TypePlan = "Membresía adicional",
                    DescriptionPlan = "",
                    DescriptionPlanFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) * 0.9,
                    Title = "Pago mensual\n ",
                    Subtitle = "Por membresía adicional",
                    Subtitle2 = "Por membresía adicional",
                    MonthsColor = ColorManager.UXGrayLight,
                    PricePerMonth = ((int)Accesibility.GetPlan(2).precioMensual).ToString(),
                    CashPrice = Accesibility.GetCurrencyFormat(Accesibility.GetPlan(4).precioAnual.ToString()),
                    TotalAnnualPrice = Accesibility.GetCurrencyFormat(Accesibility.GetPlan(4).precioMensual.ToString()),
                    BackGroundColorMainDeferred = Color.White,
                    BackGroundColorMainCash = Color.White,
                    TextColorDeferred = ColorManager.UXGrayStrong,
                    TextColorCash = ColorManager.UXGrayStrong,
                    LineColorDeferred = ColorManager.UXPurple,
                    LineColorCash = ColorManager.UXPurple,
                    BackGroundColorSecond = ColorManager.UXPurpleLight,
                    IsDeferredPlanSelected = false,
                    IsCashPlanSelected = false
                });
            }

            // A null plan list becomes an empty one, so the slide keeps its defaults. Every plan
            // is checked against every slide, and a later matching plan overwrites an earlier one.
            foreach (var plan in sourceListPlans ?? new List<Plan>()) {
                foreach (var slidePlan in Items) {
                    // Plans are matched by the payment type text ("mensual" or "anual", exact and
                    // case-sensitive) and by lowercase words in the slide type and the plan name.
                    if (slidePlan.TypePlan.ToLower().Contains("personal") && plan.tipoPago == "mensual") {
                        if (plan.nombre.ToLower().Contains("personal") || plan.nombre.ToLower().Contains("titular")) {
                            slidePlan.PricePerMonth = "$" + string.Format("{0:n0}", double.Parse(plan.precio.ToString()));
                            slidePlan.TotalAnnualPrice = "$" + string.Format("{0:n0}", double.Parse(plan.precioAnual.ToString()));
                            slidePlan.DeferredPlanId = plan.programaId;
                            PlanTitle = TitularTitle;
                        }
                    } else if (slidePlan.TypePlan.ToLower().Contains("personal") && plan.tipoPago == "anual") {
                        if (plan.nombre.ToLower().Contains("personal") || plan.nombre.ToLower().Contains("titular")) {
                            slidePlan.CashPrice = "$" + string.Format("{0:n0}", double.Parse(plan.precio.ToString()));
                            slidePlan.CashPlanId = plan.programaId;
                            PlanTitle = TitularTitle;
                        }
                    } else if (slidePlan.TypePlan.ToLower().Contains("adicional") && plan.tipoPago == "mensual" && plan.nombre.ToLower().Contains("familiar")) {
                        // Casting to int truncates, so precioMensual 99.9 gives "$99". CashPrice
                        // also takes the annual price here, and the "anual" plan below may replace
                        // it.
                        slidePlan.PricePerMonth = "$" + (int)plan.precioMensual;
                        slidePlan.TotalAnnualPrice = "$" + (int)plan.precioAnual;
                        slidePlan.CashPrice = "$" + (int)plan.precioAnual;
                        slidePlan.DeferredPlanId = plan.programaId;
                        PlanTitle = FamilyTitle;
                    } else if (slidePlan.TypePlan.ToLower().Contains("adicional") && plan.tipoPago == "anual" && plan.nombre.ToLower().Contains("familiar")) {
                        // "{0:n0}" rounds to a whole number with group separators from the current
                        // culture. For example, precio 1499.6 shows as "$1,500" where the comma is
                        // the separator.
                        slidePlan.CashPrice = "$" + string.Format("{0:n0}", double.Parse(plan.precio.ToString()));
                        slidePlan.CashPlanId = plan.programaId;
                        PlanTitle = FamilyTitle;
                    }

                    // Raised once per plan and slide pair, because the PlanTitle setter does not
                    // notify.
                    this.OnPropertyChanged(PlanTitlePropertyName);
                }
            }
        }

        /// <summary>
        /// Marks the card whose tarjetaId matches with seleccionado = 1 and every other card with
        /// 0. It keeps the order and puts the cards into a new collection, so bindings receive a
        /// new instance.
        /// </summary>
        public void ReloadCards(CreditCard card) {
            ObservableCollection<CreditCard> updatedList = new ObservableCollection<CreditCard>();

            // The list must not be null. An id that matches no card leaves every card at 0.
            foreach (var item in sourceLisCreditCards) {
                if (item.tarjetaId == card.tarjetaId) {
                    item.seleccionado = 1;
                    updatedList.Add(item);
                } else {
                    item.seleccionado = 0;
                    updatedList.Add(item);
                }
            }

            // Written to the backing field so the setter is skipped, and the notification follows
            // by hand.
            sourceLisCreditCards = updatedList;

            this.OnPropertyChanged(SourceLisCreditCardsPropertyName);

            // Each card row is given 70 units of height. For example, 3 cards give 210.
            heightList = updatedList.Count * 70;
            this.OnPropertyChanged(HeightListPropertyName);
        }

        /// <summary>
        /// Refills the card list from the service. The existing collection is emptied in place, so
        /// bound views see it cleared before the new cards arrive.
        /// </summary>
        public async Task LoadCreditCards() {

            if (sourceLisCreditCards != null) { 
                sourceLisCreditCards.Clear(); 

            }

            // The loading dialog covers only the service call.
            UserDialogs.Instance.ShowLoading(""); 

            var result = await operServices.GetCreditCards();
			
			UserDialogs.Instance.HideLoading();
            System.Console.WriteLine("result");
            System.Console.WriteLine(result.data);
            if (result.success && result.data.Count > 0) {
                
                // When several cards have seleccionado == 1, the last of them becomes
                // cardSelected. When none does, cardSelected keeps its previous value.
                foreach (var card in result.data) {
                    if (card.seleccionado == 1) {
                        cardSelected = card;
                    }
                    if (sourceLisCreditCards != null) {
                        this.sourceLisCreditCards.Add(card);
                    } else {
                        sourceLisCreditCards = new ObservableCollection<CreditCard>();
                        sourceLisCreditCards.Add(card);
                    }
                } 

                this.OnPropertyChanged(SourceLisCreditCardsPropertyName);
                // The wrap is made visible only when cards came back. With none, the flag and the
                // height keep their earlier values, but the notification below is still raised.
                this.isVisibleWrapCards = true;

                heightList = result.data.Count * 70;
                this.OnPropertyChanged(HeightListPropertyName);

            }

            this.OnPropertyChanged(IsVisibleWrapCardsPropertyName);
        }

        /// <summary>
        /// Stores the plan and repaints every slide. All price blocks are first reset to the
        /// unselected colours, and then at most one block per slide is highlighted.
        /// </summary>
        public void ExecuteCommandPlanSelected(Plan plan) { 
            PlanSelected = plan;

            foreach (var item in Items) {
                item.BackGroundColorMainDeferred = Color.White;
                item.TextColorDeferred = ColorManager.UXGrayStrong;
                item.LineColorDeferred = ColorManager.UXPurple;

                item.LineColorCash = ColorManager.UXPurple;
                item.BackGroundColorSecond = ColorManager.UXPurpleLight;
                item.BackGroundColorMainCash = Color.White;
                item.TextColorCash = ColorManager.UXGrayStrong;

                // A monthly plan lights the deferred block when its id equals the slide's
                // DeferredPlanId. It also does so when that id is still 0 and programaId is 1.
                if (plan.tipoPago == "mensual" && (plan.programaId == item.DeferredPlanId || (item.DeferredPlanId == 0 && plan.programaId == 1))) {
                    item.BackGroundColorMainDeferred = ColorManager.UXPurple;
                    item.TextColorDeferred = Color.White;
                    item.LineColorDeferred = ColorManager.UXGrayStrong;
                    item.BackGroundColorSecond = ColorManager.UXPurpleMid;
                } else if (plan.tipoPago == "anual" && (plan.programaId == item.CashPlanId || (item.CashPlanId == 0 && plan.programaId == 3))) {
                    item.BackGroundColorMainCash = ColorManager.UXPurple;
                    item.TextColorCash = Color.White;
                    item.LineColorCash = ColorManager.UXGrayStrong;
                    item.BackGroundColorSecond = ColorManager.UXPurpleLight;
                }
            }

        }

        /// <summary>
        /// Switches between the family look and the "Ahora no" look.
        /// </summary>
        public void ChangeTextLblCommandExecute() { 
            var labelNameButton = new string[] { "Ahora no", "*Estos precios aplican únicamente para miembros adicionales" };
            // With showFirstSlide false this branch is always taken. With true, the text flips:
            // "Ahora no" leads here and sets the text without a trailing period, so the next call
            // takes the else branch and sets "Ahora no" again.
            if (!this.showFirstSlide || this.textButton == "Ahora no") {
                this.TextButton = labelNameButton[1];
                this.StyleMessageLbl = new Style(typeof(CustomLabel)) {
                    Setters = {
                                                new Setter { Property = CustomLabel.FontSizeProperty, Value = 10 },
                                                new Setter { Property = CustomLabel.IsUnderlinedProperty, Value = false },
                                                new Setter { Property = CustomLabel.FontAttributesProperty, Value = FontAttributes.None },
                                                new Setter { Property = CustomLabel.IsVisibleProperty, Value = true },
                                         }
                };

                this.StyleButtonFrm = new Style(typeof(Frame)) {
                    Setters = {
                                                new Setter { Property = Frame.BorderColorProperty, Value = ColorManager.UXBlueLight },
                                                new Setter { Property = Frame.BackgroundColorProperty, Value = Color.White },
                                                new Setter { Property = Frame.IsVisibleProperty, Value = true },
                                         }
                };

                this.StyleButtonLbl = new Style(typeof(Label)) {
                    Setters = {
                                                new Setter { Property = Label.TextProperty, Value = "Agregar familiares" },
                                                new Setter { Property = Label.TextColorProperty, Value = ColorManager.UXBlueLight },
                                                new Setter { Property = Label.IsVisibleProperty, Value = true },
                                         }
                };

                // With preSetLabel true, IsVisibleButtonLbl is left as it was, and the style
                // setters above decide visibility.
                if (preSetLabel == false) {
                    IsVisibleButtonLbl = true;
                }

            } else {

                this.TextButton = labelNameButton[0];

                // In this look the message label is shown only when preSetLabel is true.
                this.StyleMessageLbl = new Style(typeof(CustomLabel)) {
                    Setters = {
                                                new Setter { Property = CustomLabel.FontSizeProperty, Value = 14 },
                                                new Setter { Property = CustomLabel.IsUnderlinedProperty, Value = true },
                                                new Setter { Property = CustomLabel.FontAttributesProperty, Value = FontAttributes.Bold },
                                                new Setter { Property = CustomLabel.IsVisibleProperty, Value = preSetLabel},
                                         }
                };

                this.StyleButtonFrm = new Style(typeof(Frame)) {
                    Setters = {
                                                new Setter { Property = Frame.BorderColorProperty, Value = Color.Transparent },
                                                new Setter { Property = Frame.BackgroundColorProperty, Value = ColorManager.UXBlueLight },
                                         }
                };

                this.StyleButtonLbl = new Style(typeof(Label)) {
                    Setters = {
                                                new Setter { Property = Label.TextProperty, Value = sourceLisCreditCards!=null && sourceLisCreditCards.Count > 0 ? "Revisar y pagar" : "Aplicar pago" },
                                                new Setter { Property = Label.TextColorProperty, Value = Color.White },
                                         }
                };

                if (preSetLabel == false) {
                    this.IsVisibleButtonLbl = false;
                }
            }
        }

        /// <summary>
        /// Decides where the next-page button leads. A toast is shown when no route applies.
        /// </summary>
        public async Task ExecuteCommandNextPage() {
            // On the first-slide screen a plan must be chosen. On the additional screen the method
            // goes on even with no plan.
            if (planSelected != null || !showFirstSlide) {

                System.Console.WriteLine("planSelected: {0}, showFirstSlide: {1}", planSelected, showFirstSlide);
                if (CurrentIndex == 0 && planSelected != null) {
                    if (this.planSelected.nombre.Contains("Titular") || planSelected.nombre.Contains("Personal")) {
                        // A main plan on slide 0 goes to the summary when this screen has cards
                        // and Accesibility also holds a selected card. When this screen has cards
                        // but that check fails, the payment modal is opened or closed instead.
                        // With no cards, the add-card form opens.
                        if (sourceLisCreditCards != null && sourceLisCreditCards.Count > 0) {
                            if (Accesibility.CurrentCreditCards.Count > 0 && Accesibility.SelectedCreditCard != null)
                            { 
                                Mclub.Session.CurrentUser.currentCard = cardSelected;
                                var users = setCurrentUser();
                                await Navigation.PushAsync(new PageSummary(PlanSelected.programaId, users));
                            }
                            else
                            {
                                ExecuteCommandToShowModalPayment();
                            }
                        } else {
                            // The form receives this view model, which implements IPreviousStatus.
                            await Navigation.PushAsync(new Pages.Payments.PageFormAddPayment(this.planSelected, this));
                        }
                        return;
                    }
                }
                // The family page opens on the additional screen or on slide 1, but only when
                // there is no plan or the plan's name contains "Familiar". The user list built
                // here is not passed on.
                if (!showFirstSlide || CurrentIndex == 1) {
                    if (planSelected == null || this.planSelected.nombre.Contains("Familiar")) {
                        setCurrentUser();
                        await Navigation.PushAsync(new Pages.Family.PageFamily());
                        return;
                    }
                }
                // Reached when a plan exists but matches neither route, for example a main plan
                // while CurrentIndex is 1.
                UserDialogs.Instance.Toast("Debes seleccionar un paquete");
            } else {
                UserDialogs.Instance.Toast("Debes seleccionar un paquete");
            }

        }

        /// <summary>
        /// Leaves the screen only from slide 0. On other slides the back command does nothing.
        /// </summary>
        private async Task ExecuteCommandBack() {
            if (CurrentIndex == 0) {
                await Navigation.PopAsync(); 
            }
        }

        /// <summary>
        /// A name containing "Personal" (case-sensitive) gives the main title, and any other name
        /// gives the family title. A null planType throws when Contains is called on it.
        /// </summary>
        public void SetPlanType(string planType) { 
            if (planType.Contains("Personal")) {
                PlanTitle = TitularTitle;
            } else {
                PlanTitle = FamilyTitle;
            }
            OnPropertyChanged(PlanTitlePropertyName);
        }

        /// <summary>
        /// Flips the modal's visibility and then notifies, since the setter does not.
        /// </summary>
        public void ExecuteCommandToShowModalPayment() {
            if (!isVisibleModalPayment) {
                IsVisibleModalPayment = true;
            } else {
                IsVisibleModalPayment = false;
            }
            OnPropertyChanged(IsVisibleModalPaymentPropertyName);
        }

        /// <summary>
        /// Sends the chosen card to the service and goes to the summary unless one of the two error
        /// messages comes back.
        /// </summary>
        public async Task ExecuteCommandToReviewAndPayAsync() {
            if (cardSelected == null) {
                UserDialogs.Instance.Toast("Seleccionar el metodo de pago");
            } else {
                // The card id is sent as a string inside an anonymous object.
                var objSend = new {
                    tarjetaId = cardSelected.tarjetaId.ToString()
                };

                UserDialogs.Instance.ShowLoading("");
                var result = await operServices.SelectCreditCard(objSend);
                // Success is judged only by the message not being one of these two texts, so any
                // other message, null included, counts as success.
                if (result.message != "Peticion incorrecta faltan los valores: tarjetaId" && result.message != "Error en la base de datos") {
                    IsVisibleModalPayment = false;
                    OnPropertyChanged(IsVisibleModalPaymentPropertyName);
                    Mclub.Session.CurrentUser.currentCard = cardSelected;
                    var users = setCurrentUser();
                    await Navigation.PushAsync(new PageSummary(PlanSelected.programaId, users));
                } else {
                    UserDialogs.Instance.Toast("Tarjeta no se pudo seleccionar");
                }
                // Runs after the summary page is pushed, or after the failure toast.
                UserDialogs.Instance.HideLoading();
            }
        }

        #endregion

        /// <summary>
        /// Setears la primera persona que se está comprando
        /// por el mismo
        /// </summary>
        public List<Pages.Family.UserOnCar> setCurrentUser() {
            // Builds a one-entry cart holding the session user as owner, with the currently
            // selected plan attached. The result never holds more than that one entry.
            var users = new List<Pages.Family.UserOnCar>();

            var user = Mclub.Session.CurrentUser;

            Pages.Family.UserOnCar userOnCar = new Pages.Family.UserOnCar {
                nombre = user.nombre,
                apPaterno = user.apPaterno,
                email = user.email,
                password = user.password,
                isOwner = true,
                tipoPlan = planSelected,
                userToBuy = Mclub.Session.CurrentUser
            };
            users.Add(userOnCar);
            return users;
        }

        /// <summary>
        /// Closes the top page and then opens the summary for PlanSelected, which must be set.
        /// </summary>
        public async Task OnFinishAsync(object obj = null) {
            await Navigation.PopAsync();
            var users = setCurrentUser();
            await Navigation.PushAsync(new PageSummary(PlanSelected.programaId, users));
        }

        /// <summary>
        /// Cancelling changes nothing and completes at once.
        /// </summary>
        public Task OnCancelAsync(object obj = null, int status = 0) {
            return Task.CompletedTask;
        }
    }
}
