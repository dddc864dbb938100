/*
 * Backs the payment screens: it holds the user's stored credit cards, a form for adding a card,
 * and the purchase of a selected main plan plus any pending family plans. Each constructor calls
 * LoadDefault, which resets the form fields and fills SourceLisCreditCards from
 * Accesibility.CurrentCreditCards. SetCreditCard and OnFinishAsync reload that list after a card
 * changes. Saving a card validates the form, tokenizes the card, and posts the token through
 * operServices. Buying charges the card held in cardSelected for planSelected and then for each
 * entry of Melveto.Session.PlansFam, and writes the returned membership ids into the cached user
 * and Melveto.Session; because property setters raise no notifications, methods call
 * OnPropertyChanged themselves after assigning fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.MasterDetail;
using SolnoVio.Pages.Membership;
using SolnoVio.Pages.Payments;
using SolnoVio.Pages.Plans;
using SolnoVio.Pages.Registry;
using SolnoVio.ViewModels.Payments;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    /// <summary>
    /// Implements IPreviousStatus through OnFinishAsync and OnCancelAsync, which another screen can
    /// call when it finishes or is cancelled.
    /// </summary>
    public class VMPayments : ViewModelMaster, IPreviousStatus
    {
        private const string MerchantId = "YOUR_MERCHANT_ID";
        private const string ApiKey = "YOUR_API_KEY";
        /// <summary>
        /// The plan being bought; only the constructor that takes a Plan assigns it, and
        /// ExecuteCommandBuyPlan reads its nombre, descripcion and precio.
        /// </summary>
        private Plan planSelected;
        /// <summary>
        /// Mirror of SelectedCreditCard; the payment methods take the card token and tipoTarjeta
        /// from here, so it must be set before a purchase runs.
        /// </summary>
        private CreditCard cardSelected;
        public INavigation navigation;
        /// <summary>
        /// Set in LoadDefault, so it always refers to the most recently constructed instance of
        /// this view model.
        /// </summary>
        public static VMPayments instance;
        readonly IOperations operServices = new Operations();
        ServicesFactory sf = new ServicesFactory();

        /// <summary>
        /// Assigns both the public navigation field and the inherited Navigation property; the
        /// commands navigate through Navigation.
        /// </summary>
        public VMPayments(INavigation navigation, Plan plan)
        {
            this.navigation = navigation;
            this.Navigation = navigation;
            planSelected = plan;
            LoadDefault();
        }

        /// <summary>
        /// Only Navigation is assigned here, so the public navigation field stays null for
        /// instances built this way.
        /// </summary>
        public VMPayments(INavigation navigation)
        {
            this.Navigation = navigation;
            LoadDefault();
        }

        public VMPayments()
        {
            this.Navigation = navigation;
            LoadDefault();
        }

        private Command commandScanCard;

        public Command CommandScanCard
        {
            get
            {
                // Each command is created on first read and cached in its backing field, so
                // bindings always receive the same Command instance.
                return commandScanCard ?? (commandScanCard = new Command(() => ExecuteCommandScanCard()));
            }
        }

        public const string CommandScanCardPropertyName = "CommandScanCard";

        private Command commandGoPlans;

        public Command CommandGoPlans
        {
            get
            {
                return commandGoPlans ?? (commandGoPlans = new Command(async () => await ExecuteCommandGoPlans()));
            }
        }

        public const string CommandGoPlansPropertyName = "CommandGoPlans";

        /// <summary>
        /// Starts true and becomes false once three or more cards are loaded; no code in this class
        /// sets it back to true.
        /// </summary>
        bool canAddCard=true;
        public const string CanAddCardsPropertyName = "CanAddCard";
        public bool CanAddCard
        {
            get { return canAddCard; }
            set { canAddCard = value;}
        }

        /// <summary>
        /// Setters in this class only assign the field; the view is notified when a method calls
        /// OnPropertyChanged with the matching name constant.
        /// </summary>
        bool isVisiblePlans = false;
        public const string IsVisiblePlansPropertyName = "IsVisiblePlans";
        public bool IsVisiblePlans
        {
            get { return isVisiblePlans; }
            set { isVisiblePlans = value; }
        }

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        public Command CommandBack
        {
            get
            {
                return commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack()));
            }
        }

        /// <summary>
        /// Sets and gets the SourceLisCreditCards property value
        /// </summary>
        private ObservableCollection<CreditCard> sourceLisCreditCards;
        /// <summary>
        /// The string constants in this class are the names passed to OnPropertyChanged; each must
        /// match its property name for the binding to refresh.
        /// </summary>
        public const string SourceLisCreditCardsPropertyName = "SourceLisCreditCards";
        public ObservableCollection<CreditCard> SourceLisCreditCards
        {
            get
            {
                return sourceLisCreditCards;
            }
            set
            {
                sourceLisCreditCards = value;
            }
        }

        private CreditCard selectedCreditCard;
        public const string SelectedCreditCardPropertyName = "SelectedCreditCard";
        /// <summary>
        /// Also copies the value into cardSelected, so the payment methods charge whichever card
        /// was selected last, whether through the view or through SetCreditCard and OnFinishAsync.
        /// </summary>
        public CreditCard SelectedCreditCard
        {
            get { return selectedCreditCard; }
            set
            {
                selectedCreditCard = value;
                cardSelected = value;
            }
        }

        private bool isVisibleWelcome;
        public const string IsVisibleWelcomePropertyName = "IsVisibleWelcome";
        public bool IsVisibleWelcome
        {
            get { return isVisibleWelcome; }
            set { isVisibleWelcome = value; }
        }
        private bool isVisibleWrapCards;
        public const string IsVisibleWrapCardsPropertyName = "IsVisibleWrapCards";
        public bool IsVisibleWrapCards
        {
            get { return isVisibleWrapCards; }
            set { isVisibleWrapCards = value; }
        }

        private Command commandShowFormToAddCard;

        public Command CommandShowFormToAddCard
        {
            get
            {
                return commandShowFormToAddCard ?? (commandShowFormToAddCard = new Command(async () => await ExecuteCommandShowFormToAddCard()));
            }
        }

        public const string CommandShowFormToAddCardPropertyName = "CommandShowFormToAddCard";

        private bool isVisibleWrapAddCard;
        public const string IsVisibleWrapAddCardPropertyName = "IsVisibleWrapAddCard";
        public bool IsVisibleWrapAddCard
        {
            get { return isVisibleWrapAddCard; }
            set { isVisibleWrapAddCard = value; }
        }

        private Command commandConditions;

        public Command CommandConditions
        {
            get
            {
                return commandConditions ?? (commandConditions = new Command(async () => await ExecuteCommandConditions()));
            }
        }

        public const string CommandConditionsPropertyName = "CommandConditions";

        private Command commandSaveCard;

        public Command CommandSaveCard
        {
            get
            {
                return commandSaveCard ?? (commandSaveCard = new Command(async () => await ExecuteCommandSaveCard()));
            }
        }

        public const string CommandSaveCardPropertyName = "CommandSaveCard";

        private Command commandGoHome;

        public Command CommandGoHome
        {
            get
            {
                return commandGoHome ?? (commandGoHome = new Command(async () => await ExecuteCommandGoHome()));
            }
        }

        public const string CommandGoHomePropertyName = "CommandGoHome";

        private string textCard;	
        public const string TextCardPropertyName = "TextCard";
        public string TextCard
        {
            get { return textCard;}
            set { textCard = value; }	
        }

        private string textRFC;	
        public const string TextRfcPropertyName = "TextRFC";
        public string TextRFC
        {
            get { return textRFC;}
            set { textRFC = value; }	
        }

        private bool isVisibleRFC;	
        public const string IsVisibleRFCPropertyName = "IsVisibleRFC";
        public bool IsVisibleRFC
        {
            get { return isVisibleRFC;}
            set { isVisibleRFC = value; }	
        }

        bool isToggledRFC;
        public readonly string IsToggledRFCPropertyName = "IsToggledRFC";
        public bool IsToggledRFC
        {
            get { return isToggledRFC; }
            set { isToggledRFC = value; }
        }
        

        private string textMonth;	
        public const string TextMonthPropertyName = "TextMonth";
        public string TextMonth
        {
            get { return textMonth;}
            set { textMonth = value; }	
        }

        private string textYear;	
        public const string TextYearPropertyName = "TextYear";
        public string TextYear
        {
            get { return textYear;}
            set { textYear = value; }	
        }

        private string textCvv;	
        public const string TextCvvPropertyName = "TextCvv";
        public string TextCvv
        {
            get { return textCvv;}
            set { textCvv = value; }	
        }

        private string textStreet;	
        public const string TextStreetPropertyName = "TextStreet";
        public string TextStreet
        {
            get { return textStreet;}
            set { textStreet = value; }	
        }

        private string streetNumberText;	
        public const string StreetNumberTextPropertyName = "StreetNumberText";
        public string StreetNumberText
        {
            get { return streetNumberText;}
            set { streetNumberText = value; }	
        }

        private string colonyText;	
        public const string ColonyTextPropertyName = "ColonyText";
        public string ColonyText
        {
            get { return colonyText;}
            set { colonyText = value; }	
        }

        private string cpText;	
        public const string CpTextPropertyName = "CpText";
        public string CpText
        {
            get { return cpText;}
            set { cpText = value; }	
        }

        private string cityText;	
        public const string CityTextPropertyName = "CityText";
        public string CityText
        {
            get { return cityText;}
            set { cityText = value; }	
        }

        private string stateText;	
        public const string StateTextPropertyName = "StateText";
        public string StateText
        {
            get { return stateText;}
            set { stateText = value; }	
        }

        private bool isVisibleBtnBuy;
        public const string IsVisibleBtnBuyPropertyName = "IsVisibleBtnBuy";
        public bool IsVisibleBtnBuy
        {
            get { return isVisibleBtnBuy; }
            set { isVisibleBtnBuy = value; }
        }

        private Command commandBuyPlan;

        public Command CommandBuyPlan
        {
            get
            {
                return commandBuyPlan ?? (commandBuyPlan = new Command(async () => await ExecuteCommandBuyPlan()));
            }
        }

        public const string CommandBuyPlanPropertyName = "CommandBuyPlan";

        Command commandMembership;

        public Command CommandMembership
        {
            get
            {
                return commandMembership ?? (commandMembership = new Command(async () => await ExecuteCommandMembership()));

            }
        }

        public const string CommandMembershipPlanPropertyName = "CommandMembership";

        double heightList;

        public double HeightList
        {
            get { return heightList; }
            set { heightList = value; }
        }

        public const string HeightListPropertyName = "HeightList";

        Command commandBuyCancel;

        public Command CommandBuyCancel
        {
            get
            {
                return commandBuyCancel ?? (commandBuyCancel = new Command(async () => await ExecuteCommandBuyCancel()));
            }
        }

        public const string CommandBuyCancelPropertyName = "CommandBuyCancel";

        /// <summary>
        /// Applies the same limit as LoadCreditCards: more than two cards disables adding, so a
        /// third card is the last one accepted. A list with fewer cards leaves the flag as it is.
        /// </summary>
        public void CheckMaxCards(){
            if (sourceLisCreditCards.Count > 2)
            {
                this.canAddCard = false;
            }

            OnPropertyChanged(CanAddCardsPropertyName);
        }

        /// <summary>
        /// Resets the card form and visibility flags, then loads the card list. Called from every
        /// constructor, so each new instance starts with an empty form and the current cards.
        /// </summary>
        public async void LoadDefault()
        {
            instance = this;
            textCard = "";
            textMonth = "";
            textYear = "";
            textCvv = "";
            textRFC = "";
            textStreet = "";
            colonyText = "";
            OnPropertyChanged(TextCardPropertyName);
            OnPropertyChanged(TextMonthPropertyName);
            OnPropertyChanged(TextYearPropertyName);
            OnPropertyChanged(TextCvvPropertyName);
            OnPropertyChanged(TextStreetPropertyName);
            // Set false here but LoadCreditCards at the end of this method sets it true again, so
            // after construction the card wrap ends up visible.
            isVisibleWrapCards = false;
            IsVisibleWrapAddCard = false;
            OnPropertyChanged(IsVisibleWrapAddCardPropertyName);
            this.isVisibleBtnBuy = false;
            OnPropertyChanged(IsVisibleBtnBuyPropertyName);
            LoadCreditCards();
        }

        /// <summary>
        /// Selects a card and reloads the list so the view shows the current contents of
        /// Accesibility.CurrentCreditCards.
        /// </summary>
        public void SetCreditCard(CreditCard card)
        {
            SelectedCreditCard = card;
            OnPropertyChanged(SelectedCreditCardPropertyName);
            LoadCreditCards();
        }

        public void LoadCreditCards()
        {
            // Builds a new collection copied from Accesibility.CurrentCreditCards instead of
            // editing the old one, so the view must be told of the swap through the notification
            // that follows.
            SourceLisCreditCards = new ObservableCollection<CreditCard>(Accesibility.CurrentCreditCards);
            OnPropertyChanged(SourceLisCreditCardsPropertyName);
            isVisibleWrapCards = true;
            if(sourceLisCreditCards.Count > 2)
            {
                this.canAddCard = false;
            }

            OnPropertyChanged(CanAddCardsPropertyName);
            // Gives each card 100 units of list height: three cards make HeightList 300, and an
            // empty list makes it 0.
            this.heightList = sourceLisCreditCards.Count * 100;
            OnPropertyChanged(HeightListPropertyName);
            isVisiblePlans = true;
            OnPropertyChanged(IsVisiblePlansPropertyName);
            OnPropertyChanged(IsVisibleWrapCardsPropertyName);
        }

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }

        async public Task ExecuteCommandShowFormToAddCard()
        {
            // Hands this same view model to the form page, so the card form and the save command
            // work on the fields of this instance.
            await Navigation.PushAsync(new PageFormAddPayment(this));
        }

        async Task ExecuteCommandConditions()
        {
            await Navigation.PushAsync(new PageConditions());
        }

        /// <summary>
        /// Checks run in order and the first failure shows a toast and stops: empty fields,
        /// non-numeric month or year, expired date, card number, CVV, then connectivity. Only after
        /// all pass is the card tokenized and sent to the backend.
        /// </summary>
        async Task ExecuteCommandSaveCard()
        {
            DateTime today = DateTime.Now;
            // Matches every non-digit character; used to strip the CVV before its length is
            // counted.
            Regex regex = new Regex(@"[^\d]");


            // All four card fields are required; the address and RFC fields are not checked here.
            if (string.IsNullOrEmpty(textCard) || string.IsNullOrEmpty(textMonth) || string.IsNullOrEmpty(textYear) || string.IsNullOrEmpty(textCvv))
            {
                UserDialogs.Instance.Toast("Todos los datos son necesarios");
                return;
            }

            // True when the card has already expired. The year is compared as two digits, so
            // today.Year - 2000 turns 2025 into 25. In March 2025, year "25" with month "02" is
            // rejected, but "25" with "03" is accepted because the month test is strict.
            // Non-numeric month or year text is rejected first.
            if (!int.TryParse(textYear, out int year) || !int.TryParse(textMonth, out int month))
            {
                UserDialogs.Instance.Toast("La fecha de expiración es incorrecta.");
                return;
            }
            var validExpirationDate = (today.Year - 2000 > year || ((today.Month > month) && (today.Year - 2000) == year));
            if (validExpirationDate)
            {
                UserDialogs.Instance.Toast("La fecha de expiración no puede ser menor a la fecha actual.");
                return;
            }

            // The number must have at least 15 characters and pass Melveto.Regex.IsNumeric; for
            // example "123456789012345" has 15 characters and meets the length rule.
            var isNumberInvalid = textCard.Length < 15 || !Melveto.Regex.IsNumeric(textCard);

            if (isNumberInvalid)
            {
                UserDialogs.Instance.Toast("EL número de tarjeta es incorrecto");
                return;
            }

            // Only digits count: "1 2 3" becomes "123" and passes, while "12" or "ab1" leaves
            // fewer than three digits and is rejected.
            if (regex.Replace(textCvv, "").Length < 3)
            {
                UserDialogs.Instance.Toast("EL número CVV es incorrecto");
                return;
            }

            if (!await sf.IsConnected())
            {
                await Application.Current.MainPage.DisplayAlert("Precaución", MelvetoException.NoConection.Message, "Aceptar");
                return;
            }

            UserDialogs.Instance.ShowLoading();
            try
            {
                // The holder name joins the cached user's nombre and apPaterno with a space. If no
                // user is cached, the null access throws and the general catch below shows the
                // connection message.
                User cachedUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
                dynamic tokenizeCardRequest = new JObject();
                tokenizeCardRequest.HolderName = cachedUser.nombre + " " + cachedUser.apPaterno;
                tokenizeCardRequest.Number = this.textCard;
                tokenizeCardRequest.ExpirationMonth = this.textMonth;
                tokenizeCardRequest.ExpirationYear = this.textYear;
                tokenizeCardRequest.Cvv2 = this.textCvv;
                // Tokenization sends the raw card data and returns an id plus card brand and type;
                // only that id, not the card number or CVV, is sent to the backend in newCard.
                var tokenizeResult = await VMAddPayFormPopup.getOpenpay().openpay.CreateDataFromCard(tokenizeCardRequest);
                string cardUid = tokenizeResult["id"];
                string brand = tokenizeResult["card"]["brand"];
                string card_type = tokenizeResult["card"]["type"];
                var sessionId = await VMAddPayFormPopup.getOpenpay().GetSession();
                // An empty or missing card type from tokenization is stored as "credit".
                var newCard = new { cardUid, brand, sessionId, cardType = string.IsNullOrEmpty(card_type) ? "credit" : card_type };
                UserDialogs.Instance.ShowLoading();
                OperResult<JObject> resp = await operServices.SetCreditCard(newCard);
                UserDialogs.Instance.HideLoading();
                // On success the form is cleared, the card list is rebuilt from
                // Accesibility.CurrentCreditCards, and the add-card wrap is hidden. On failure the
                // form keeps its values and the server message is shown.
                if (resp.success)
                {
                    this.textCard = "";
                    this.textMonth = "";
                    this.textYear = "";
                    this.textCvv = "";
                    OnPropertyChanged(TextCardPropertyName);
                    OnPropertyChanged(TextMonthPropertyName);
                    OnPropertyChanged(TextYearPropertyName);
                    OnPropertyChanged(TextCvvPropertyName);
                    // Empties the collection the view is currently bound to before LoadCreditCards
                    // replaces it with a new one.
                    if (SourceLisCreditCards != null)
                    {
                        SourceLisCreditCards.Clear();
                    }
                    LoadCreditCards();
                    this.IsVisibleWrapAddCard = false;
                    OnPropertyChanged(IsVisibleWrapAddCardPropertyName);
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(resp.message, null);
                }
            }
            catch (InvalidOperationException ex)
            {
                // Tokenization errors arrive as an InvalidOperationException whose message is
                // expected to hold a JSON body with an error_code field.
                Crashes.TrackError(ex);
                UserDialogs.Instance.HideLoading();
                string str1 = "";
                try
                {
                    // If the message is not JSON or has no error_code, str1 stays empty and the
                    // generic connection alert is shown below.
                    JObject jObject = JObject.Parse(ex.Message);
                    str1 = (string)jObject["error_code"] ?? "";
                }
                catch (Exception)
                {
                }
                // Three error codes get their own alerts: 1001 for a CVV length that does not fit
                // the card type, 2005 for a malformed request, and 2004 for an invalid card
                // number. Any other code uses the connection message.
                if (str1.Equals("1001"))
                {
                    await UserDialogs.Instance.AlertAsync("El número de dígitos (CVV2) es incorrecto para este tipo de tarjeta", null);
                }
                else if (str1.Equals("2005"))
                {
                    await UserDialogs.Instance.AlertAsync("El formato de la petición no es JSON, los campos no tienen el formato correcto, o la petición no tiene campos que son requeridos", null);
                }
                else if (str1.Equals("2004"))
                {
                    await UserDialogs.Instance.AlertAsync("Tu número de tarjeta es inválido", null);
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(MelvetoException.NoConection.Message, null);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including a failed backend call or a missing cached user,
                // hides the loader and shows the generic connection message.
                Crashes.TrackError(ex);
                UserDialogs.Instance.HideLoading();
                await UserDialogs.Instance.AlertAsync(MelvetoException.NoConection.Message, null);
            }
        }
			
		/// <summary>
		/// Replaces the whole main page with a new RootPage, so the current navigation stack is
		/// discarded.
		/// </summary>
		async Task ExecuteCommandGoHome()
        {
            IsVisibleWelcome = false;
            OnPropertyChanged(IsVisibleWelcomePropertyName);
            Application.Current.MainPage = new RootPage();
        }
		
		/// <summary>
		/// Validates the RFC when the toggle is on, blocks debit cards for monthly plans, then
		/// charges either the main plan and the family plans or the family plans alone. A
		/// successful purchase hides the buy button, refreshes session data and shows the welcome
		/// view.
		/// </summary>
		async Task ExecuteCommandBuyPlan()
        {
            // With the toggle on, the RFC must be present and pass Melveto.Regex.IsValidRFC; it is
            // then saved on the session user and in the cache so later screens see it.
            if (isToggledRFC)
            {
                if (string.IsNullOrEmpty(textRFC))
                {
                    UserDialogs.Instance.Toast("Ingrese un RFC");
                    return;
                }
                if (!Melveto.Regex.IsValidRFC(this.TextRFC))
                {
                    UserDialogs.Instance.Toast("Ingrese un RFC válido");
                    return;
                }
                Melveto.Session.CurrentUser.hasRFC = isToggledRFC;
                Melveto.Session.CurrentUser.rfc = textRFC;
                Melveto.Cache.SetCachedObject<User>(CacheKeys.User, Melveto.Session.CurrentUser, 90000);
            }
            else
            {
                // With the toggle off the RFC is cleared, so every charge request below sends a
                // null rfc.
                textRFC = null;
            }

            bool plan_is_mensual = false;

            // A main plan whose name contains "mensual" in any letter case counts as monthly; a
            // null name counts as not monthly.
            if(planSelected.nombre != null)
                plan_is_mensual = planSelected.nombre.ToLower().Contains("mensual");


            // True when any pending family plan is monthly; with no family plans it is false.
            var plan_fam_is_mensual = Melveto.Session.PlansFam.Any(plan => plan.nombre.ToLower().Contains("mensual"));

            // Monthly plans are charged as deferred payments, so a debit card is refused if the
            // main plan or any family plan is monthly, and nothing is charged. For example, a
            // debit card with only annual plans proceeds.
            if (cardSelected.tipoTarjeta.Equals("debit") && ((plan_is_mensual) || (plan_fam_is_mensual)))
            {
                string content = "Para pagos a meses, debe elegir una tarjeta de crédito";
                await Application.Current.MainPage.DisplayAlert("¡Atención!", content, "Aceptar");
            }
            else
            {
                // Default result; it is replaced by the result of one of the main-plan payment
                // methods before being checked.
                Tuple<bool, string> tuple = new Tuple<bool, string>(false, "");
                // A non-null descripcion marks that a main plan is being bought; otherwise only
                // family plans are charged.
                if (planSelected.descripcion != null)
                {
                    // Only a plan named exactly "Personal anual" is charged as annual; every other
                    // name goes to the monthly path with twelve deferred payments.
                    if (planSelected.nombre.Equals("Personal anual"))
                    {
                        tuple = await payMainAnnualPlan(planSelected);
                    }
                    else
                    {
                        tuple = await payMainMonthlyPlan(planSelected);
                    }
                    // A failed main charge stops here, so no family plan is charged and the buy
                    // button stays visible.
                    if (!tuple.Item1)
                    {
                        await Application.Current.MainPage.DisplayAlert("¡Atención!", tuple.Item2 + ". Problemas durante el pago", "Aceptar");
                        return;
                    }

                    // Family plans are charged only after the main plan succeeds. The list is
                    // cleared once the loop has run, whatever payFamPlan returned.
                    if (Melveto.Session.PlansFam.Count > 0)
                    {
                        await payFamPlan();
                        Melveto.Session.PlansFam.Clear();
                    }

                    this.isVisibleBtnBuy = false;
                    OnPropertyChanged(IsVisibleBtnBuyPropertyName);
                    // Not awaited, so the welcome view below is shown while the family list is
                    // still being fetched.
                    initSession();
                    IsVisibleWelcome = true;
                    OnPropertyChanged(IsVisibleWelcomePropertyName);
                }
                else
                {
                    // Without a main plan, the welcome view is shown only when every family charge
                    // succeeds. With no pending family plans this branch does nothing.
                    if (Melveto.Session.PlansFam.Count > 0)
                    {
                        if (!(await payFamPlan()))
                            return;
                        Melveto.Session.PlansFam.Clear();
                        this.isVisibleBtnBuy = false;

                        OnPropertyChanged(IsVisibleBtnBuyPropertyName);
                        initSession();
                        IsVisibleWelcome = true;
                        OnPropertyChanged(IsVisibleWelcomePropertyName);
                    }
                }

            }
        }

        /// <summary>
        /// Makes the cached user the session's current user and marks the session as owner, then
        /// fetches the family. A failed call or null data leaves an empty family list, and the user
        /// is cached again with that family.
        /// </summary>
        async void initSession()
        {
            var user = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            Melveto.Session.CurrentUser = user;
            Melveto.Session.IsOwner = true;
            UserDialogs.Instance.ShowLoading();
            var result = await this.operServices.GetFamily();
            UserDialogs.Instance.HideLoading();

            if (result.data != null && result.success)
            {
                user.family = Melveto.Session.Family = result.data;
            }
            else
            {
                user.family = Melveto.Session.Family = new List<User>();
            }
            Melveto.Cache.SetCachedObject<User>(CacheKeys.User, user, 90000);
        }


        /// <summary>
        /// Charges the annual price once, with the plan's descripcion as description. On success
        /// the returned membresiaId and padreId are stored on the cached user, which also becomes
        /// the session's current user.
        /// </summary>
        async Task<Tuple<bool, string>> payMainAnnualPlan(Plan plan)
        {
            var openpay = VMAddPayFormPopup.getOpenpay().openpay;
            var sessionId = await VMAddPayFormPopup.getOpenpay().GetSession();
            // The plan parameter is not read; the amount and description come from planSelected,
            // and the card token from cardSelected.
            var a_p = new { token = cardSelected.token, amount = planSelected.precio, description = planSelected.descripcion, sessionId, rfc = this.TextRFC };
            UserDialogs.Instance.ShowLoading();
            OperResult<JObject> result = await operServices.PayPaymentPlan(a_p);
            UserDialogs.Instance.HideLoading();
            if (result.success)
            {
                User user = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
                // The response data must contain membresiaId and padreId; the cached user is
                // updated first and then assigned to the session so both hold the same object.
                user.membresiaId = (string)result.data["membresiaId"];
                user.membresiaPadre = (string)result.data["padreId"];
                Melveto.Cache.SetCachedObject<User>(CacheKeys.User, user, 90000);
                Melveto.Session.CurrentUser = user;
                return Tuple.Create<bool, string>(true, "Success");
            }
            return Tuple.Create<bool, string>(false, result.message);
        }

        /// <summary>
        /// Charges twelve times the plan price as one amount split into twelve deferred payments,
        /// with the plan's nombre as description; success handling matches payMainAnnualPlan.
        /// </summary>
        async Task<Tuple<bool, string>> payMainMonthlyPlan(Plan plan)
        {
            var openpay = VMAddPayFormPopup.getOpenpay().openpay;
            var sessionId = await VMAddPayFormPopup.getOpenpay().GetSession();
            // For example, a precio of 150 sends an amount of 1800 with deferred payments "12".
            var m_p = new { token = cardSelected.token, amount = planSelected.precio * 12, description = planSelected.nombre, sessionId, rfc = this.TextRFC, deferred = new { payments = "12" } };
            UserDialogs.Instance.ShowLoading();
            OperResult<JObject> result = await operServices.PayPaymentPlan(m_p);
            UserDialogs.Instance.HideLoading();
            if (result.success)
            {
                User user = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
                user.membresiaId = (string)result.data["membresiaId"];
                user.membresiaPadre = (string)result.data["padreId"];
                Melveto.Cache.SetCachedObject<User>(CacheKeys.User, user, 90000);
                Melveto.Session.CurrentUser = user;
                return Tuple.Create<bool, string>(true, "Success");
            }
            return Tuple.Create<bool, string>(false, result.message);
        }

        /// <summary>
        /// Charges each pending family plan in turn and records the returned membership ids on that
        /// family member. A failure shows an alert but the loop continues with the next plan.
        /// </summary>
        async Task<bool> payFamPlan()
        {
            var openpay = VMAddPayFormPopup.getOpenpay().openpay;
            bool payIsSuccess = false;
            bool anyPayFailed = false;

            foreach (Plan plan in Melveto.Session.PlansFam)
            {
                // A new session id is requested before each charge, so every request carries its
                // own session.
                var sessionId = await VMAddPayFormPopup.getOpenpay().GetSession();
                OperResult<JObject> result;
                // The using block keeps a loading indicator up only while each charge request
                // runs, so alerts for a failed charge appear after it is dismissed.
                using (UserDialogs.Instance.Loading())
                {
                    // Only the exact name "Familiar agregado anual" is charged once at the listed
                    // price; any other name is charged at twelve times the price over twelve
                    // deferred payments.
                    if (plan.nombre.Equals("Familiar agregado anual"))
                    {
                        // userId ties the charge to the family member in plan.fam, so the
                        // membership is created for that member rather than for the buyer.
                        result = await operServices.PayPaymentPlan(new { token = cardSelected.token, amount = plan.precio, description = plan.nombre, sessionId, userId = plan.fam.usuarioId, rfc = this.TextRFC });
                    }
                    else
                    {
                        result = await operServices.PayPaymentPlan(new { token = cardSelected.token, amount = plan.precio * 12, description = plan.nombre, sessionId, userId = plan.fam.usuarioId, rfc = this.TextRFC, deferred = new { payments = "12" } });
                    }
                }
                if (result.success)
                {
                    plan.fam.membresiaId = (string)result.data["membresiaId"];
                    plan.fam.membresiaPadre = (string)result.data["padreId"];
                    payIsSuccess = true;
                }
                else
                {
                    // This server message means the card type cannot take deferred payments, so it
                    // is replaced by the same advice shown for debit cards.
                    if (result.message.Equals(@"OP : Invalid promotion for such card type"))
                    {
                        await Application.Current.MainPage.DisplayAlert("¡Atención!", "Para pagos a meses, debe elegir una tarjeta de crédito", "Aceptar");
                    }
                    else
                    {
                        await Application.Current.MainPage.DisplayAlert("¡Atención!", result.message, "Aceptar");
                    }
                    payIsSuccess = false;
                    anyPayFailed = true;
                }
            }
            // True only if at least one charge succeeded and none failed: two successes give true,
            // a success and a failure give false, and an empty list gives false.
            return payIsSuccess && !anyPayFailed;
        }

        /// <summary>
        /// Hides the welcome view and replaces the main page with a RootPage opened on
        /// PageMembership, discarding the current navigation stack.
        /// </summary>
        async Task ExecuteCommandMembership()
        {
            IsVisibleWelcome = false;
            OnPropertyChanged(IsVisibleWelcomePropertyName);
			Application.Current.MainPage = new RootPage(new PageMembership());
        }

		async Task ExecuteCommandGoPlans()
        {
			// A user with no membership id, or with the literal text "NULL", gets the default
			// plans page; any other id opens PagePlans with false.
			if (string.IsNullOrEmpty(Melveto.Session.CurrentUser.membresiaId) || Melveto.Session.CurrentUser.membresiaId == "NULL")
            {
                await Navigation.PushAsync(new PagePlans());
            }
            else
            {
                await Navigation.PushAsync(new PagePlans(false));
            }
        }

        async Task ExecuteCommandBuyCancel()
        {
            // Hides the buy button without charging anything or clearing the selected plan or
            // card.
            this.isVisibleBtnBuy = false;
            OnPropertyChanged(IsVisibleBtnBuyPropertyName);
        }
			
        public void ExecuteCommandScanCard()
        {
            // Starts card capture through the platform ICardService and passes this view model to
            // it; setdataCard is the method here that takes a captured card and fills the form.
            DependencyService.Get<ICardService>().StartCapture(this);
        }

        /// <summary>
        /// Copies a captured card into the form fields and raises change notifications so the form
        /// shows them.
        /// </summary>
        public void setdataCard(CreditCard card)
        {
            this.textCard = card.card_number;

            List<char> chars = new List<char>();
            chars.AddRange(card.expiryMonth);
            // A one-character month gets a leading zero: "3" becomes "03", while "11" is kept as
            // is.
            this.textMonth = chars.Count > 1 ? card.expiryMonth :string.Format("0{0}",card.expiryMonth);
            // Keeps the last two characters of the year, so "2027" becomes "27"; a year shorter
            // than two characters makes Substring throw.
            this.textYear = card.expiryYear.Substring(card.expiryYear.Length - 2);
            this.textCvv = card.cvv;
            OnPropertyChanged(TextCardPropertyName);
            OnPropertyChanged(TextMonthPropertyName);
            OnPropertyChanged(TextYearPropertyName);
            OnPropertyChanged(TextCvvPropertyName);
        }

        /// <summary>
        /// Rebuilds the card list, leaves the current page, and selects the last card of the
        /// reloaded list. If that list is empty, indexing at Count - 1 throws.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
            SourceLisCreditCards.Clear();
            LoadCreditCards();
            await Navigation.PopAsync();
            this.SelectedCreditCard = this.sourceLisCreditCards[this.sourceLisCreditCards.Count - 1];
            this.CheckMaxCards();
        }

        public Task OnCancelAsync(object obj = null, int status = 0)
        {
            return null;
        }
    }
}
