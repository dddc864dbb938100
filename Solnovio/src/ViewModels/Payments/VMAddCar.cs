/*
 * Collects a payment card, an optional RFC and a billing address from bound fields, checks them
 * locally, turns the card into a token through the Openpay client held by VMAddPayFormPopup, and
 * stores that token with the back end through IOperations. The flow starts when CommandSaveCard
 * runs ExecuteCommandSaveCard, which calls validateAddress and validateRFC among its checks, then
 * tokenizes the card, then calls SetCreditCard, then navigates. The plan passed to the constructor
 * and the public status field decide which page opens after a successful save. Property setters
 * only write their backing fields, so methods that reset fields raise OnPropertyChanged
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Family;
using SolnoVio.Pages.Plans;
using SolnoVio.Pages.Registry;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json.Linq;
using Openpay.Xamarin.Abstractions;
using Xamarin.Forms;
using Console = System.Console;

namespace SolnoVio.ViewModels.Payments
{
    /// <summary>
    /// Navigation and OnPropertyChanged come from ViewModelMaster; one instance holds one form's
    /// state, and each command reads the backing fields at the moment it runs.
    /// </summary>
    public class VMAddCar : ViewModelMaster
    {
        #region contants

        private const string MerchantId = "YOUR_OPENPAY_MERCHANT_ID";
        private const string ApiKey = "YOUR_OPENPAY_API_KEY";

        #endregion

        #region Fields

        /// <summary>
        /// Back-end operations; SetCreditCard receives the tokenized card and returns an object
        /// whose success and message drive the last step of the save.
        /// </summary>
        private readonly IOperations operServices = new Operations();
        /// <summary>
        /// Used only for the connectivity check made before any Openpay or back-end call.
        /// </summary>
        private ServicesFactory sf = new ServicesFactory();
        /// <summary>
        /// Set only by the two-argument constructor; both navigation branches after a successful
        /// save read it.
        /// </summary>
        private Plan planSelected;
        private CreditCard cardSelected;
        /// <summary>
        /// Chooses the page opened after a successful save: 0 goes to the summary for the current
        /// user alone, 1 goes to the family page, and any other value stays on this page.
        /// </summary>
        public int status = 0;
        private Command commandScanCard;

        public const string CommandScanCardPropertyName = "CommandScanCard";

        
        private Command commandBack;

        public const string CommandBackPropertyName = "CommandBack";

        private Command commandConditions;

        public const string CommandConditionsPropertyName = "CommandConditions";

        private Command commandSaveCard;

        public const string CommandSaveCardPropertyName = "CommandSaveCard";


        private string textCard = null;

        public const string TextCardPropertyName = "TextCard";

        private string textRFC = null;

        public const string TextRfcPropertyName = "TextRFC";

        private bool isVisibleRFC = false;

        public const string IsVisibleRFCPropertyName = "IsVisibleRFC";

        /// <summary>
        /// Read by validateRFC and validateAddress; when false, both skip their checks and return
        /// false.
        /// </summary>
        private bool isToggledRFC;
        public readonly string IsToggledRFCPropertyName = "IsToggledRFC";

        private string textMonth = null;

        public const string TextMonthPropertyName = "TextMonth";

        private string textYear = null;

        public const string TextYearPropertyName = "TextYear";

        private string textCvv = null;

        public const string TextCvvPropertyName = "TextCvv";

        private string textStreet;
        public const string TextStreetPropertyName = "TextStreet";

        private string streetNumberText;
        public const string StreetNumberTextPropertyName = "StreetNumberText";

        private string colonyText;
        public const string ColonyTextPropertyName = "ColonyText";

        private string cpText;
        public const string CpTextPropertyName = "CpText";

        private string cityText;
        public const string CityTextPropertyName = "CityText";

        private string stateText;
        public const string StateTextPropertyName = "StateText";

        private string countryText;
        public const string CountryTextPropertyName = "CountryText";
        

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the plan so the post-save navigation can pass it on: its programaId to the summary
        /// page, or the whole plan to the family page.
        /// </summary>
        public VMAddCar(Xamarin.Forms.INavigation navigation, Plan plan) {
            Navigation = navigation;
            planSelected = plan;
            LoadDefault();
        }
        
        /// <summary>
        /// Leaves planSelected null, and the post-save navigation reads it for status 0 and 1.
        /// </summary>
        public VMAddCar(Xamarin.Forms.INavigation navigation) {
            Navigation = navigation;
            LoadDefault();
        }

        #endregion

        #region Commands
        /// <summary>
        /// Each command is built on first access and cached in its field, so every binding reads
        /// back the same instance.
        /// </summary>
        public Command CommandScanCard
        {
            get
            {
                return commandScanCard ??
                       (commandScanCard = new Command(() => ExecuteCommandScanCard()));
            }
        }

        public Command CommandBack
                {
                    get
                    {
                        return commandBack ??
                               (commandBack = new Command(async () => await ExecuteCommandBack()));
                    }
                }

                public Command CommandConditions
                {
                    get
                    {
                        return commandConditions ??
                               (commandConditions = new Command(async () => await ExecuteCommandConditions()));
                    }
                }

                public Command CommandSaveCard
                {
                    get
                    {
                        return commandSaveCard ??
                               (commandSaveCard = new Command(async () => await ExecuteCommandSaveCard()));
                    }
                }

                #endregion

                #region Properties

                /// <summary>
                /// Like every property in this region, the setter stores the value without raising
                /// OnPropertyChanged, so code that assigns a backing field and wants the view
                /// updated must notify explicitly.
                /// </summary>
                public string TextCard {
                    get { return textCard; }
                    set { textCard = value; }
                }

                public string TextRFC {
                    get { return textRFC; }
                    set { textRFC = value; }
                }

                public bool IsVisibleRFC {
                    get { return isVisibleRFC; }
                    set { isVisibleRFC = value; }
                }
                public bool IsToggledRFC {
                    get { return isToggledRFC; }
                    set { isToggledRFC = value; }
                }


                public string TextMonth {
                    get { return textMonth; }
                    set { textMonth = value; }
                }


                public string TextYear {
                    get { return textYear; }
                    set { textYear = value; }
                }


                public string TextCvv {
                    get { return textCvv; }
                    set { textCvv = value; }
                }

                public string TextStreet {
                    get { return textStreet; }
                    set { textStreet = value; }
                }

                public string StreetNumberText {
                    get { return streetNumberText; }
                    set { streetNumberText = value; }
                }

                public string ColonyText {
                    get { return colonyText; }
                    set { colonyText = value; }
                }

                public string CpText {
                    get { return cpText; }
                    set { cpText = value; }
                }

                public string CityText {
                    get { return cityText; }
                    set { cityText = value; }
                }

                public string StateText {
                    get { return stateText; }
                    set { stateText = value; }
                }

                public string CountryText {
                    get { return countryText; }
                    set { countryText = value; }
                }

                #endregion

                #region MethodsOverride

                /// <summary>
                /// Resets every card, RFC and address field to an empty string and announces each
                /// one, so both constructors start from a blank form; the RFC toggle and visibility
                /// flags are not reset here.
                /// </summary>
                public void LoadDefault() {

                    #region Credit card

                    textCard = "";
                    textMonth = "";
                    textYear = "";
                    textCvv = "";

                    #endregion

                    #region RFC

                    textRFC = "";

                    #endregion

                    #region Address

                    streetNumberText = "";
                    textStreet = "";
                    colonyText = "";
                    stateText = "";
                    cpText = "";
                    cityText = "";
                    countryText = "";

                    #endregion

                    OnPropertyChanged(TextCardPropertyName);
                    OnPropertyChanged(TextMonthPropertyName);
                    OnPropertyChanged(TextYearPropertyName);
                    OnPropertyChanged(TextCvvPropertyName);
                    OnPropertyChanged(TextRfcPropertyName);
                    OnPropertyChanged(TextStreetPropertyName);
                    OnPropertyChanged(StreetNumberTextPropertyName);
                    OnPropertyChanged(CityTextPropertyName);
                    OnPropertyChanged(CpTextPropertyName);
                    OnPropertyChanged(ColonyTextPropertyName);
                    OnPropertyChanged(StateTextPropertyName);
                    OnPropertyChanged(CountryTextPropertyName);
                }

                /// <summary>
                /// Returns true when the RFC is wrong, not when it is valid, which matches how
                /// ExecuteCommandSaveCard treats a true result as a reason to stop. With the toggle
                /// off nothing is checked and the result is false.
                /// </summary>
                public bool validateRFC()
                {
                    bool response = false;
                    if (isToggledRFC)
                    {
                        if (!Regex.IsValidRFC(TextRFC))
                        {
                            response = true;
                        }
                        else
                        {
                            // A valid RFC is stored on the session user and the user is re-cached
                            // under CacheKeys.User with 90000 as the lifetime argument; this
                            // happens during validation, before the card is tokenized, so it stays
                            // stored even if the later steps fail.
                            Session.CurrentUser.hasRFC = isToggledRFC;
                            Session.CurrentUser.rfc = textRFC;
                            Cache.SetCachedObject<User>(CacheKeys.User, Session.CurrentUser, 90000);
                            response = false;
                        }
                    }
                    
                    return response;
                }

                /// <summary>
                /// As in validateRFC, true means the form is incomplete. Only when the RFC toggle
                /// is on are the seven address fields and the RFC required; with it off the address
                /// may be left blank.
                /// </summary>
                public bool validateAddress()
                {
                    bool response = false;
                    if (IsToggledRFC)
                    {
                        // With the toggle on, a form that has every field filled except cpText
                        // returns true, and the save stops with the generic required-data toast.
                        if (string.IsNullOrEmpty(textStreet) || string.IsNullOrEmpty(streetNumberText) || string.IsNullOrEmpty(colonyText)   || 
                            string.IsNullOrEmpty(cityText) || string.IsNullOrEmpty(cpText) || string.IsNullOrEmpty(countryText) ||   
                            string.IsNullOrEmpty(stateText) || string.IsNullOrEmpty(textRFC))  
                        {
                            response = true;
                        }
                    }
                    else
                    {
                        response = false;
                    }

                    return response;
                }

                #endregion

                #region Methods

                async Task ExecuteCommandBack() {
                    await Navigation.PopAsync();
                }

                /// <summary>
                /// Clears only the four card fields, leaving the RFC and address entered earlier,
                /// and notifies each one so the bound entries empty.
                /// </summary>
                public void ExecuteCommandShowFormToAddCard() {
                    #region Credit Card

                    textCard = "";
                    textMonth = "";
                    textYear = "";
                    textCvv = "";

                    OnPropertyChanged(TextCardPropertyName);
                    OnPropertyChanged(TextMonthPropertyName);
                    OnPropertyChanged(TextYearPropertyName);
                    OnPropertyChanged(TextCvvPropertyName);

                    #endregion
                }

                async Task ExecuteCommandConditions() {
                    await Navigation.PushAsync(new PageConditions());
                }

                /// <summary>
                /// Runs the checks in a fixed order and stops at the first failure with a toast:
                /// required fields, expiry parse and date, card number, CVV, RFC, then
                /// connectivity. Only after all pass does it tokenize with Openpay and send the
                /// token to the back end.
                /// </summary>
                async Task ExecuteCommandSaveCard()
                {
                    var today = DateTime.Now;
                    // Matches every non-digit character; the fully qualified name is needed
                    // because the unqualified Regex in this class is the helper that offers
                    // IsValidRFC and IsNumeric.
                    var indexRep = new System.Text.RegularExpressions.Regex(@"[^\d]");
                    //Validations
                    if (String.IsNullOrEmpty(textCard) || String.IsNullOrEmpty(textMonth) || String.IsNullOrEmpty(textYear) || String.IsNullOrEmpty(textCvv) || validateAddress()){
                        UserDialogs.Instance.Toast("Todos los datos son necesarios");

                    }else{
                        // Expiry year is a two-digit year, compared against the current year minus
                        // 2000. In June 2025 the year is 25: year "24" is rejected, "25" with
                        // month "05" is rejected, and "25" with "06" is accepted. Month and year
                        // are parsed as integers here, before the try block begins; a value that
                        // does not parse is rejected.
                        int monthValue, yearValue;
                        if (!int.TryParse(textMonth, out monthValue) || !int.TryParse(textYear, out yearValue)){
                            UserDialogs.Instance.Toast("La fecha de expiración es incorrecta.");

                        }else if (today.Year - 2000 > yearValue  || ((today.Month > monthValue) && (today.Year - 2000 == yearValue))){
                            UserDialogs.Instance.Toast("La fecha de expiración no puede ser menor a la fecha actual.");
                        
                        }else{
                            // The card number must be at least 15 characters and pass the numeric
                            // helper; a 15-digit number is accepted, a 14-digit one is not, and no
                            // upper bound is checked here.
                            if(textCard.Length < 15 || !Regex.IsNumeric(textCard)){
                                 UserDialogs.Instance.Toast("EL número de tarjeta es incorrecto");
                           
                            }else if(indexRep.Replace(textCvv, "").Length < 3){
                                UserDialogs.Instance.Toast("EL número CVV es incorrecto");
                             
                            }else if(validateRFC()){
                                UserDialogs.Instance.Toast("Ingrese un RFC válido");
                              
                            }
                            else{
                                
                                // Checked before the loading indicator is shown, so a missing
                                // connection only shows an alert and leaves nothing to hide.
                                if(!(await sf.IsConnected())){ 
                                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Precaución", MelvetoException.NoConection.Message, "Aceptar");  
                                }else{
                                    
                                    UserDialogs.Instance.ShowLoading("");
                                    try
                                    {
                                        Console.WriteLine("Antes");
                                        // The Openpay client comes from the static accessor on
                                        // VMAddPayFormPopup, the same source used below for the
                                        // device session id.
                                        var openpay = VMAddPayFormPopup.getOpenpay().openpay;
                                    
                                        User user = Cache.GetCachedObject<User>(CacheKeys.User);
                                        // A dynamic JObject lets the fields be set by name; the
                                        // holder name joins the cached user's nombre and apPaterno
                                        // with one space.
                                        dynamic data = new JObject();
                                        
                                        data.HolderName = user.nombre + " " + user.apPaterno;
                                        data.Number = textCard;
                                        data.ExpirationMonth = textMonth;
                                        data.ExpirationYear = textYear;
                                        data.Cvv2 = textCvv;
                                        
                                        Console.WriteLine("Antes");
                                        // Sends the raw card data to Openpay and gets back a token
                                        // object whose id, card.brand and card.type are read next;
                                        // a failure raised as InvalidOperationException is handled
                                        // by the first catch below.
                                        dynamic resp = await openpay.CreateDataFromCard(data);
                                        
                                        Console.WriteLine("dataOpenPay", resp);
                                    
                                        string tokenId = (string)resp["id"];
                                        string brand = (string)resp["card"]["brand"];
                                        string cardType = (string)resp["card"]["type"];
                                        // A device session id is fetched from the same Openpay
                                        // instance and sent along with the token.
                                        string deviceSessionId = await VMAddPayFormPopup.getOpenpay().GetSession();
                                        // Only the token, not the card number or CVV, goes to the
                                        // back end. An empty card type falls back to "credit".
                                        // Street and number are concatenated with no separator, so
                                        // "Reforma" and "12" are sent as "Reforma12".
                                        var setCard = new {
                                            
                                            token = tokenId,
                                            brand = brand,
                                            device_session_id = deviceSessionId,
                                            cardType = (string.IsNullOrEmpty(cardType)) ? "credit" : cardType,
                                            colonyText = colonyText,
                                            stateText = stateText,
                                            cpText = cpText,
                                            cityText = cityText,
                                            textStreet = textStreet + streetNumberText,
                                            countryText = countryText
                                        };
                                        
                                        
                                        UserDialogs.Instance.ShowLoading("");
                                    
                                       // The response's success flag selects between storing the
                                       // new card locally and showing the returned message.
                                       var response = await operServices.SetCreditCard(setCard);

                                       UserDialogs.Instance.HideLoading();
                                
                                       if (response.success) {
                                        
                                          // The stored card keeps only the masked number from
                                          // MaskCardNumber, built from TextCard before the fields
                                          // are cleared just below.
                                          CreditCard newCreditCard = new CreditCard {
                                             token = setCard.token,
                                             marca = setCard.brand,
                                             tipoTarjeta = setCard.cardType,
                                             card_number = MaskCardNumber(TextCard),
                                             expiryMonth = TextMonth,
                                             expiryYear = TextYear,
                                             cardHolderName = data.HolderName
                                           };

                                        
                                         // All form fields are cleared only after the card object
                                         // has read them; of these, only the four card fields
                                         // raise notifications here.
                                         textCard = "";
                                         textMonth = "";
                                         textYear = "";
                                         textCvv = "";
                                         textRFC = "";
                                         streetNumberText = "";
                                         textStreet = "";
                                         colonyText = "";
                                         stateText = "";
                                         cpText = "";
                                         cityText = "";
                                         countryText = "";

                                         OnPropertyChanged(TextCardPropertyName);
                                         OnPropertyChanged(TextMonthPropertyName);
                                         OnPropertyChanged(TextYearPropertyName);
                                         OnPropertyChanged(TextCvvPropertyName);

                                        
                                         List<UserOnCar> users = new List<UserOnCar>();
                                        
                                         // The new card becomes the session user's current card
                                         // before any page is pushed.
                                         Session.CurrentUser.currentCard = newCreditCard;
                            
                                            User user2 = Session.CurrentUser;

                                            switch (status) {
                                                case 0:
                                                    // For status 0 the buyer list holds just the session
                                                    // user, copied into one UserOnCar, and the summary
                                                    // page receives it with the plan's programaId.
                                                    users.Add(new UserOnCar
                                                    {
                                                        userToBuy = Session.CurrentUser,
                                                        nombre = user2.nombre,
                                                        apPaterno = user2.apPaterno,
                                                        apMaterno = user2.apMaterno,
                                                        email = user2.email
                                                    });
                                                    await Navigation.PushAsync(new PageSummary(planSelected.programaId, users));
                                                    break;
                                                case 1:
                                                    await Navigation.PushAsync(new PageFamily(planSelected));
                                                    break;
                                            }
                                       }
                                       else {
                                         // When the back end refuses the card, the form keeps its
                                         // values so the user can correct them and retry.
                                         await UserDialogs.Instance.AlertAsync(response.message);
                                       }
                                    }
                                    catch (InvalidOperationException e) {
                                        // An InvalidOperationException is treated as carrying a
                                        // JSON error body in its Message, and the parsed code
                                        // picks the alert shown.
                                        Crashes.TrackError(e);
                                        UserDialogs.Instance.HideLoading();
                                        string error_code = "";
                                        string description = "";
                                        try {
                                            // If the message is not JSON, the empty catch leaves
                                            // error_code as "", which falls to the generic alert;
                                            // a missing error_code key also becomes "". For
                                            // example, {"error_code":2004} converts to the string
                                            // "2004" and shows the invalid-card alert.
                                            JObject objectError = JObject.Parse(e.Message);
                                            error_code = (string)objectError["error_code"] ?? "";
                                            description = (string)objectError["description"];
                                        }
                                        catch (Exception) {
                                        }

                                        // Codes 1001, 2005 and 2004 get specific messages; any
                                        // other code shows the no-connection message.
                                        if (error_code.Equals("1001")) {
                                            await UserDialogs.Instance.AlertAsync("El número de dígitos (CVV2) es incorrecto para este tipo de tarjeta");
                                        }
                                        else if (error_code.Equals("2005")) {
                                            await UserDialogs.Instance.AlertAsync("El formato de la petición no es JSON, los campos no tienen el formato correcto, o la petición no tiene campos que son requeridos");
                                        }
                                        else if (error_code.Equals("2004"))
                                        {
                                            await UserDialogs.Instance.AlertAsync("Tu número de tarjeta es inválido");
                                        
                                        }else{
                                            await UserDialogs.Instance.AlertAsync(MelvetoException.NoConection.Message);
                                        }
                                    }
                                    catch (Exception e) {
                                        // Any other failure, including one from SetCreditCard or
                                        // from navigation, is tracked, the loading indicator is
                                        // hidden and the no-connection message is shown.
                                        Crashes.TrackError(e);
                                        UserDialogs.Instance.HideLoading();
                                        await UserDialogs.Instance.AlertAsync(MelvetoException.NoConection.Message);
                                    }
                                }
                            }
                        }
                    }
                }

                // Se centraliza aqui el llamado a la navegación para mostrar 
                // la pantalla de los planes
                async Task ExecuteCommandGoPlans()
                {
                    await Navigation.PushAsync(new PagePlans());
                }
                /// <summary>
                /// Resolves the platform ICardService and passes this view model to StartCapture,
                /// so the platform code gets a reference to this form's view model.
                /// </summary>
                public void ExecuteCommandScanCard()
                {
                    DependencyService.Get<ICardService>().StartCapture(this);
                }

                /// <summary>
                /// Keeps the last four characters and replaces the rest with asterisks:
                /// "4111111111111111" becomes twelve asterisks followed by "1111". A null or empty
                /// string, or one of four or fewer characters, is returned unchanged.
                /// </summary>
                private static string MaskCardNumber(string number)
                {
                    if (string.IsNullOrEmpty(number) || number.Length <= 4)
                        return number;
                    return new string('*', number.Length - 4) + number.Substring(number.Length - 4);
                }

        #endregion
    }
}
