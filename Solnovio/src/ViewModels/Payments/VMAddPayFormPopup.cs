/*
 * Validates a card form and, when billing is shown, a set of billing address fields. It then has
 * the Openpay SDK turn the card into a token and registers that token with the server through
 * SetCreditCard. On success it stores the card as the session's current card and passes it to the
 * parent IPreviousStatus. ExecuteCommandSave drives the flow: checks run in a fixed order, stop at
 * the first failure and report it by toast, and the network is used only after every check and a
 * connectivity test pass. The SDK wrapper is created lazily in a static field and shared by all
 * instances. setdataCard and setdataCardService fill the form from an existing card;
 * ExecuteCommandScanCard starts capture through ICardService with this view model as its target.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages;
using SolnoVio.Pages.Registry;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Openpay.Xamarin.Abstractions;

namespace SolnoVio.ViewModels.Payments
{
    public class VMAddPayFormPopup : ViewModelMaster
    {
        /// <summary>
        /// Created on the first getOpenpay call and reused after that, so the SDK's Initialize runs
        /// when the wrapper is built rather than on every save.
        /// </summary>
        static OpenPay _openPay;
        public static OpenPay getOpenpay()
        {
            if (_openPay == null)
            {
                _openPay = new OpenPay();
            }
            return _openPay;
        }

        /// <summary>
        /// Static, so one value is shared by every instance of this view model.
        /// </summary>
        public static CreditCard scannedCard;

        /// <summary>
        /// Receives the newly saved card through OnFinishAsync at the end of finishCreation.
        /// </summary>
        IPreviousStatus parentBehavior;

        /// <summary>
        /// Holds the SDK instance resolved from the Xamarin DependencyService together with the
        /// last device session id it fetched.
        /// </summary>
        public class OpenPay
        {
            public Openpay.Xamarin.Abstractions.IOpenpay openpay;
            public string session;

            public OpenPay()
            {
                // If no IOpenpay is registered for the platform, Get returns null and the
                // Initialize call on the next line throws.
                openpay = DependencyService.Get<Openpay.Xamarin.Abstractions.IOpenpay>();
                openpay.Initialize(MerchantId, ApiKey, true);

            }

            /// <summary>
            /// Each call requests a new device session id from the SDK and overwrites session with
            /// it. ExecuteCommandSave calls it once per registration attempt.
            /// </summary>
            public async Task<string> GetSession()
            {
                session = await openpay.CreateDeviceSessionId();
                return session;
            }
        }

        /// <summary>
        /// These two values are passed to the SDK's Initialize when the shared wrapper is
        /// constructed.
        /// </summary>
        private const string MerchantId = "YOUR_MERCHANT_ID";
        private const string ApiKey = "YOUR_API_KEY";

        #region Commands
        public Command endCommand;

        Command _commandConditions;
        public const string CommandConditionsPropertyName = "CommandConditions";
        /// <summary>
        /// Like the other commands, it is created on first read and cached, so bindings always get
        /// the same Command instance.
        /// </summary>
        public Command CommandConditions
        {
            get
            {
                return _commandConditions ??
                       (_commandConditions = new Command(() =>
                       {
                           ExecuteCommandConditions();
                       }));
            }
        }

        Command _commandSave;
        public const string CommandSavePropertyName = "CommandSave";
        /// <summary>
        /// ExecuteCommandSave is async void, so the command returns before validation, tokenizing
        /// and registration have finished.
        /// </summary>
        public Command CommandSave
        {
            get
            {
                return _commandSave ??
                       (_commandSave = new Command(() =>
                       {
                           ExecuteCommandSave();
                       }));
            }
        }

        Command _commandScanCard;
        public const string CommandScanCardPropertyName = "CommandScanCard";
        public Command CommandScanCard
        {
            get
            {
                return _commandScanCard ??
                       (_commandScanCard = new Command(() =>
                       {
                           ExecuteCommandScanCard();
                       }));
            }
        }
        #endregion
         /// <summary>
         /// These two fields hold the expiration month and year that finishCreation copies into
         /// the new card.
         /// </summary>
         String textMonth;
         
         String textYear;

        /// <summary>
        /// Expected as month and year separated by '/', for example "07/31". ExecuteCommandSave
        /// splits it and compares the second part as a two-digit year.
        /// </summary>
        String textExpiration;
        public const string TextExpirationPropertyName = "TextExpiration";
        public string TextExpiration
        {
            get { return textExpiration; }
            set
            {
                textExpiration = value;
                OnPropertyChanged(TextExpirationPropertyName);
            }
        }

        /// <summary>
        /// Only the length is checked. Fewer than 15 characters is rejected, and a length of 15 or
        /// 16 sets the required CVV length.
        /// </summary>
        String textCardNumber;
        public const string TextCardNumberPropertyName = "TextCardNumber";
        public string TextCardNumber
        {
            get { return textCardNumber; }
            set
            {
                textCardNumber = value;
                OnPropertyChanged(TextCardNumberPropertyName);
            }
        }


        String textCvv;
        public const string TextCvvPropertyName = "TextCvv";
        public string TextCvv
        {
            get { return textCvv; }
            set
            {
                textCvv = value;
                OnPropertyChanged(TextCvvPropertyName);
            }
        }

        String textRFC;
        public const string TextRFCPropertyName = "TextRFC";
        public string TextRFC
        {
            get { return textRFC; }
            set
            {
                textRFC = value;
                OnPropertyChanged(TextRFCPropertyName);
            }
        }

        String textCalle;
        public const string TextCallePropertyName = "TextCalle";
        public string TextCalle
        {
            get { return textCalle; }
            set
            {
                textCalle = value;
                OnPropertyChanged(TextCallePropertyName);
            }
        }

        String textNum;
        public const string TextNumPropertyName = "TextNum";
        public string TextNum
        {
            get { return textNum; }
            set
            {
                textNum = value;
                OnPropertyChanged(TextNumPropertyName);
            }
        }

        String textColony;
        public const string TextColonyPropertyName = "TextColony";
        public string TextColony
        {
            get { return textColony; }
            set
            {
                textColony = value;
                OnPropertyChanged(TextColonyPropertyName);
            }
        }

        String textCP;
        public const string TextCPPropertyName = "TextCP";
        public string TextCP
        {
            get { return textCP; }
            set
            {
                textCP = value;
                OnPropertyChanged(TextCPPropertyName);
            }
        }

        String textDelega;
        public const string TextDelegaPropertyName = "TextDelega";
        public string TextDelega
        {
            get { return textDelega; }
            set
            {
                textDelega = value;
                OnPropertyChanged(TextDelegaPropertyName);
            }
        }

        String textEstado;
        public const string TextEstadoPropertyName = "TextEstado";
        public string TextEstado
        {
            get { return textEstado; }
            set
            {
                textEstado = value;
                OnPropertyChanged(TextEstadoPropertyName);
            }
        }

        /// <summary>
        /// When true, ExecuteCommandSave also requires a valid RFC and every address field before
        /// it contacts the server.
        /// </summary>
        bool isVisibleFact;
        public const string IsVisibleFactPropertyName = "IsVisibleFact";
        public bool IsVisibleFact
        {
            get { return isVisibleFact; }
            set
            {
                isVisibleFact = value;
                OnPropertyChanged(IsVisibleFactPropertyName);
            }
        }

        /// <summary>
        /// SetCreditCard sends the tokenized card, and the billing data when present, to the
        /// server.
        /// </summary>
        private readonly IOperations operServices = new Operations();
        /// <summary>
        /// In this class it is only used for the connectivity check made before any network call.
        /// </summary>
        private readonly ServicesFactory sf = new ServicesFactory();

        public VMAddPayFormPopup(INavigation navigation, IPreviousStatus parentBehavior)
        {
            this.parentBehavior = parentBehavior;
            Navigation = navigation;

            LoadDefault();

        }

        void LoadDefault()
        {

        }

        async void ExecuteCommandConditions()
        {
            await Navigation.PushAsync(new PageConditions());
        }

        /// <summary>
        /// Each failing rule shows one toast and ends validation. card_valid failing returns at
        /// once, while fact_valid failing skips the network block.
        /// </summary>
        async void ExecuteCommandSave()
        {
            var card_valid = false;
            var fact_valid = false;
            string[] expiration = null;

            // expiration stays null when TextExpiration is empty. That case is caught by the empty
            // check below before expiration is indexed.
            if (!String.IsNullOrEmpty(TextExpiration))
            {
                expiration = TextExpiration.Split('/');
            }

            DateTime dateTime = DateTime.Now;
            if (String.IsNullOrEmpty(TextCardNumber))
            {
                UserDialogs.Instance.Toast("Debes ingresar tu número de tarjeta");
            }
            else if (TextCardNumber.Length < 15)
            {
                UserDialogs.Instance.Toast("Debes ingresar un número de tarjeta válido");
            }
            else if (String.IsNullOrEmpty(TextExpiration))
            {
                UserDialogs.Instance.Toast("Debes ingresar la fecha de vencimiento de tu tarjeta");
            }
            else if (expiration.Length < 2)
            {
                UserDialogs.Instance.Toast("Debes ingresar mes y año de vencimiento de tu tarjeta");
            }
            else if (!int.TryParse(expiration[0], out int expMonth) || !int.TryParse(expiration[1], out int expYear) || expMonth < 1 || expMonth > 12)
            {
                UserDialogs.Instance.Toast("Debes ingresar mes de vencimiento válido para tu tarjeta");
            }
            else if (expYear < (dateTime.Year - 2000) || (expMonth < dateTime.Month && expYear == dateTime.Year - 2000))
            {
                UserDialogs.Instance.Toast("Debes ingresar una tarjeta vigente");
            }
            else if (String.IsNullOrEmpty(TextCvv))
            {
                UserDialogs.Instance.Toast("Debes ingresar tu cvv de tu tarjeta");
            }
            else if ((TextCvv.Length != 4 && TextCardNumber.Length == 15) || (TextCvv.Length != 3 && TextCardNumber.Length == 16))
            {

                UserDialogs.Instance.Toast("Debes ingresar tu cvv válido");
            }
            else
                card_valid = true;

            if (card_valid == false)
                return;

            if (IsVisibleFact)
            {
                // This reads the backing field, while the following checks read the properties.
                // Both refer to the same value.
                if (String.IsNullOrEmpty(textRFC))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu RFC");

                }
                else if (!Regex.IsValidRFC(TextRFC))
                {
                    UserDialogs.Instance.Toast("Debes ingresar un RFC válido");
                }
                else if (String.IsNullOrEmpty(TextCalle))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu calle");
                }
                else if (String.IsNullOrEmpty(TextNum))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu número de calle");
                }
                else if (String.IsNullOrEmpty(TextColony))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu colonia");
                }
                else if (String.IsNullOrEmpty(TextCP))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu codigo postal");
                }
                else if (String.IsNullOrEmpty(TextDelega))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu delegación");
                }
                else if (String.IsNullOrEmpty(TextEstado))
                {
                    UserDialogs.Instance.Toast("Debes ingresar tu estado");
                }
                else
                    fact_valid = true;
            }
            else
                fact_valid = true;

            // A failing billing check leaves fact_valid false, so the method ends here without
            // contacting the network.
            if (fact_valid && card_valid)
            {
                if (!await sf.IsConnected())
                {
                    UserDialogs.Instance.Toast(MelvetoException.NoConection.Message);
                    return;
                }

                try
                {
                    // The finally below hides the loading dialog on every path out of the try,
                    // including the branches that only show a toast.
                    UserDialogs.Instance.ShowLoading("");

                    var _openpay = getOpenpay().openpay;

                    // If the cache holds no user, the NullReferenceException on the next statement
                    // is caught by the general catch and reported with the no-connection message.
                    User _user = Cache.GetCachedObject<User>(CacheKeys.User);

                    DataFromCard dataFromCard = new DataFromCard
                    {
                        HolderName = _user.nombre + " " + _user.apPaterno,
                        Number = textCardNumber,
                        ExpirationMonth = expiration[0],
                        ExpirationYear = expiration[1],
                        Cvv2 = textCvv
                    };
                    // Kept for finishCreation, which builds the local CreditCard after the server
                    // call has returned.
                    textMonth = expiration[0];
                    textYear = expiration[1];

                    // create the token from the card
                    JObject dataOpenpay = await _openpay.CreateDataFromCard(dataFromCard);
                    Console.WriteLine("dataOpenPay", dataOpenpay);
                    // From the SDK response, id is the token and card.brand and card.type describe
                    // the card. An empty type is sent and stored as "credit".
                    var token = (string)dataOpenpay["id"];
                    var brand = (string)dataOpenpay["card"]["brand"];
                    var type = (string)dataOpenpay["card"]["type"];
                    // The payload is chosen by textRFC != null, not by IsVisibleFact. An empty
                    // string, as finishCreation leaves it, still selects the address payload.
                    if (textRFC != null)
                    {
                        var info = new
                        {
                            tokencard = token,
                            marca = brand,
                            session_id = await getOpenpay().GetSession(),
                            type = string.IsNullOrEmpty(type) ? "credit" : type,
                            colonia = textColony,
                            estado = textEstado,
                            CP = textCP,
                            delegacionMunicipio = textDelega,
                            calle = textCalle + " " + textNum,
                            referencia = textColony,
                            RFC = textRFC
                        };

                        OperResult<JObject> result = await operServices.SetCreditCard(info);

                        // Only success moves on to finishCreation. On failure the server's message
                        // is shown and the form keeps its values.
                        if (result.success)
                        {
                            await finishCreation(token, brand, type, dataFromCard.HolderName);
                        }
                        else
                        {
                            UserDialogs.Instance.Toast(result.message);
                        }
                    }
                    else
                    {
                        var info = new
                        {
                            tokencard = token,
                            marca = brand,
                            session_id = await getOpenpay().GetSession(),
                            type = string.IsNullOrEmpty(type) ? "credit" : type
                        };

                        OperResult<JObject> result = await operServices.SetCreditCard(info);
                        if (result.success)
                        {
                            await finishCreation(token, brand, type, dataFromCard.HolderName);
                        }
                        else
                        {
                            UserDialogs.Instance.Toast(result.message);
                        }
                    }

                }
                catch (InvalidOperationException e)
                {
                    // The SDK's failures are read here as a JSON message. error_code picks a
                    // specific toast, for example "2004" gives the invalid-card-number text, and
                    // any other or missing code falls back to the no-connection message.
                    Crashes.TrackError(e);
                    // If the message is not JSON, no error code is read and the generic toast is
                    // shown; the finally still hides the loading dialog.
                    JObject getMensaje = null;
                    try { getMensaje = JObject.Parse(e.Message); } catch (Newtonsoft.Json.JsonException) { }
                    var errorCode = (string)getMensaje?["error_code"] ?? "";
                    var description = (string)getMensaje?["description"];

                    if (errorCode.Equals("1001"))
                    {
                        UserDialogs.Instance.Toast("El número de dígitos (CVV2) es incorrecto para este tipo de tarjeta");
                    }
                    else if (errorCode.Equals("2005"))
                    {
                        UserDialogs.Instance.Toast("El formato de la petición no es JSON, los campos no tienen el formato correcto, o la petición no tiene campos que son requeridos");
                    }
                    else if (errorCode.Equals("2004"))
                    {
                        UserDialogs.Instance.Toast("Tu número de tarjeta es inválido");
                    }
                    else
                    {
                        UserDialogs.Instance.Toast(MelvetoException.NoConection.Message);
                    }

                }
                catch (Exception e)
                {
                    // Every other exception, including failures in SetCreditCard or
                    // finishCreation, is logged to App Center and shown as the no-connection
                    // message.
                    Crashes.TrackError(e);
                    UserDialogs.Instance.Toast(MelvetoException.NoConection.Message);
                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            }
        }

        /// <summary>
        /// The card must be built before the fields are cleared, because it reads TextCvv,
        /// textCardNumber and the stored month and year.
        /// </summary>
        async Task finishCreation(string token, string brand, string type, string holderName)
        {
            CreditCard card = new CreditCard
            {
                token = token,
                marca = brand,
                tipoTarjeta = string.IsNullOrEmpty(type) ? "credit" : type,
                cvv = TextCvv,
                card_number = textCardNumber,
                expiryMonth = textMonth,
                expiryYear = textYear,
                cardHolderName = holderName
            };

            // These fields are reset directly, without the setters. Bindings are told about the
            // change only for card number, expiration and CVV, through the three notifications
            // below.
            textCardNumber = "";
            textExpiration = "";
            textCvv = "";
            textRFC = "";
            textNum = "";
            textCalle = "";
            textColony = "";
            textEstado = "";
            textCP = "";
            textDelega = "";

            OnPropertyChanged(TextCardNumberPropertyName);
            OnPropertyChanged(TextExpirationPropertyName);
            OnPropertyChanged(TextCvvPropertyName);
            // Order: the session's current card is set, Accesibility reloads its card list, and
            // then the parent's OnFinishAsync is awaited with the new card.
            Melveto.Session.CurrentUser.currentCard = card;
            UserDialogs.Instance.Toast("Tarjeta agregada");
            Accesibility.ReloadCreditCards();
            await parentBehavior.OnFinishAsync(card);
        }

        /// <summary>
        /// Only expiryMonth is copied into TextExpiration. A value without '/' will fail the
        /// month-and-year check on save.
        /// </summary>
        public void setdataCard(CreditCard card)
        {
            TextCvv = card.cvv;
            TextCardNumber = card.card_number;
            TextExpiration = card.expiryMonth;
        }

        /// <summary>
        /// Builds MM/YY. A one-character month or year gets a leading zero, a four-character year
        /// keeps its last two characters, and any other year is used as is. For example, month "7"
        /// and year "2031" give "07/31", and year "5" gives "05".
        /// </summary>
        public void setdataCardService(CreditCard card)
        {
            TextCvv = card.cvv;
            TextCardNumber = card.card_number;
            TextExpiration = (card.expiryMonth.Length > 1 ? card.expiryMonth : "0" + card.expiryMonth) + "/" + (card.expiryYear.Length > 1 ? card.expiryYear.Length == 4 ? card.expiryYear.Substring(2, 2) : card.expiryYear : "0" + card.expiryYear);
        }

        /// <summary>
        /// A new VMPayments built on this view model's Navigation is stored in the session before
        /// capture starts. The platform ICardService is then given this view model.
        /// </summary>
        public void ExecuteCommandScanCard()
        {
            Melveto.Session.vmPayments = new VMPayments(Navigation);
            DependencyService.Get<ICardService>().StartCapture(this);
        }
    }
}
