/*
 * Runs the purchase summary screen: it shows the selected credit card, lets the user switch or add
 * a card, and pays a membership plan for everyone in the cart. Paying builds one UserPayment per
 * cart entry from that entry's plan and the current card token, and sends them all in a single
 * PayPaymentPlan call. For each membership returned, it matches a cart entry by username and
 * registers that person through saveUserEHT and then UpdateUserEHT. Card pages and popups are
 * given this instance, and OnFinishAsync swaps the card used by later payments. After a successful
 * payment, credentials are refreshed and the root page is replaced, with a welcome popup when the
 * cart held the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolnoVio.Pages.Family;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using System.Net.Http;
using Acr.UserDialogs;
using Xamarin.Forms;
using SolnoVio.AlertDialogs;
using Rg.Plugins.Popup.Pages;
using SolnoVio.Interfaces;
using Xamarin.Essentials;
using SolnoVio.Models;
using SolnoVio.Pages.Payments;
using SolnoVio.Implementations;
using SolnoVio.ViewModels.Payments;
using Rg.Plugins.Popup.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace SolnoVio.ViewModels
{
    /// <summary>
    /// OnFinishAsync is the IPreviousStatus callback that takes a chosen card; the add-card page
    /// and the card picker popup both receive this instance.
    /// </summary>
    public class VMSummary : ViewModelMaster, IPreviousStatus
    {
        /// <summary>
        /// Shape of each element in the memberships array of a successful payment response;
        /// ToObject binds these public fields by their names, so they must match the JSON keys.
        /// </summary>
        public struct MembreshipResponse {
            public string membresiaId;
            public string beneficiarioId;
            public string padreId;
            public string fechaInicio;
            public string fechaFin;
            public int status;
            public string username;
        }
        
        /// <summary>
        /// Per-person data inside each payment item; isFamiliar mirrors isOwner, 0 for the owner
        /// and 1 for anyone else.
        /// </summary>
        private struct UserOnPayment {
            public string ehtId;
            public string email;
            public string username;
            public string nombre;
            public string apPaterno;
            public string apMaterno;
            public bool isOwner;
            public int isFamiliar;
            public string password;
            public string fechaNac;
            public string genero;
            public string telefono;
        }
       
        /// <summary>
        /// One element of the PayPaymentPlan request: cardToken and session are the same for every
        /// item, while amount, description and article come from that person's plan.
        /// </summary>
        private struct UserPayment {
            public string cardToken;
            public string amount;
            public string description;
            public string session;
            public string article;
            public UserOnPayment user;
            public string beneficiarioId;
        }
        /// <summary>
        /// The constructor overwrites this, so it points to whichever summary was created last.
        /// </summary>
        public static VMSummary instance;

        private readonly IOperations operServices = new Operations();
        /// <summary>
        /// Cart entries being paid for; the constructor defaults this to null, but CommandPayAsync
        /// iterates it without a check, so callers must pass a list.
        /// </summary>
        private IList<UserOnCar> lUsersToBuy;

        /// <summary>
        /// Card whose token is charged; it starts as Accesibility.SelectedCreditCard and is
        /// replaced by OnFinishAsync.
        /// </summary>
        private CreditCard card;
        /// <summary>
        /// Plan id passed to Accesibility.GetPlan for each cart entry; values 1 and 2 reject debit
        /// cards in CommandPayAsync.
        /// </summary>
        private int idPlan;

        private Command commandPay;
        public const string PayPropertyName = "CommandPay";

        /// <summary>
        /// Reset at the start of each payment and set when any cart entry is the owner; it chooses
        /// between the welcome popup and AddedFamiliar.
        /// </summary>
        private bool isBuyingTitular;

        /// <summary>
        /// This class only ever turns this to false, once more than two cards are stored.
        /// </summary>
        private bool canAddCard = true;
        public const string CanAddCardsPropertyName = "CanAddCard";

        /// <summary>
        /// Requires Accesibility.SelectedCreditCard to be set before construction; a card with
        /// ultimosDigitos 1234 shows as **** **** **** 1234.
        /// </summary>
        public VMSummary(INavigation navigation, int idPlan, IList<UserOnCar> lUsersToBuy = null)
        {
            instance = this;
            Mclub.Session.CurrentUser.currentCard = Accesibility.SelectedCreditCard;
            card = Accesibility.SelectedCreditCard;
            TextCardNumber = "**** **** **** " + Accesibility.SelectedCreditCard.ultimosDigitos;
            SetCard(card);
            Navigation = navigation;
            this.lUsersToBuy = lUsersToBuy;
            this.idPlan = idPlan;
            // More than two stored cards means three or more, so adding another is disabled.
            if (Accesibility.CurrentCreditCards.Count > 2)
            {
                canAddCard = false;
            }
            OnPropertyChanged(CanAddCardsPropertyName);
        }
        public bool CanAddCard
        {
            get { return canAddCard; }
            set { canAddCard = value; }
        }
        /// <summary>
        /// Created on first access and cached, so every read returns the same Command.
        /// </summary>
        public Command CommandPay => commandPay ?? (commandPay = new Command(async () => await CommandPayAsync()));

        private Command commandAddPayForm;
        public Command CommandAddPayForm => commandAddPayForm ?? (commandAddPayForm = new Command(async () => await CommandAddPayFormAsync()));
        public const string AddPayFormPropertyName = "CommandAddPayForm";


        private Command commandModPayForm;
        public Command CommandModPayForm => commandModPayForm ?? (commandModPayForm = new Command (async ()=> await CommandModPayFormAsync()));
        public const string CommandModPayFormPropertyName = "CommandModPayForm";

        private string textCardNumber;
        public string TextCardNumber
        {
            get { return textCardNumber; }
            set
            {
                textCardNumber = value;
                OnPropertyChanged(TextCardNumberPropertyName);
            }
        }
        public const string TextCardNumberPropertyName = "TextCardNumber";

        private ImageSource sourceCardImage;

        public ImageSource SourceCardImage
        {
            get { return sourceCardImage; }
            set
            {
                sourceCardImage = value;
                OnPropertyChanged(SourceCardImagePropertyName);
            }
        }
        public const string SourceCardImagePropertyName = "SourceCardImage";

        /// <summary>
        /// Pushes the add-card page and hands it this view model as the target for the chosen card.
        /// </summary>
        private async Task CommandAddPayFormAsync()
        {
            await this.Navigation.PushAsync(new PageFormAddPayment(this));
        }
        /// <summary>
        /// Shows the card picker as a popup; OnFinishAsync pops it when the returned card has
        /// ultimosDigitos.
        /// </summary>
        private async Task CommandModPayFormAsync()
        {
            await PopupNavigation.Instance.PushAsync(new PickCardPopup(this.Navigation, this));
        }

        /// <summary>
        /// Repeats the constructor's limit check after a card is chosen; it never sets the flag
        /// back to true.
        /// </summary>
        public void CheckMaxCards()
        {
            if (Accesibility.CurrentCreditCards.Count > 2)
            {
                canAddCard = false;
            }
            OnPropertyChanged(CanAddCardsPropertyName);
        }
        /// <summary>
        /// Runs the whole purchase: a debit check, one batched payment, per-member account
        /// registration, a credential refresh, then navigation. It returns early on a debit card
        /// with plan 1 or 2, and on a failed payment after hiding the loader.
        /// </summary>
        private async Task CommandPayAsync()
        {
            isBuyingTitular = false;
            // ToLower makes the match case-insensitive; this check runs before the loader is
            // shown, so the toast appears on its own.
            if (card.tipoTarjeta.ToLower() == "debit")
            {
                if (idPlan == 2 || idPlan == 1)
                {
                    UserDialogs.Instance.Toast("  No se admite tarjeta de débito para programas diferidos");
                    return;
                }
            }

            var openpay = VMAddPayFormPopup.getOpenpay().openpay;
            // The session id is fetched once, before the loader, and copied into every payment
            // item.
            var session = await VMAddPayFormPopup.getOpenpay().GetSession();
            var usuario = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

            UserDialogs.Instance.ShowLoading("");

            var lUsuariosErrors = new List<User>();
            var dErrors = new Dictionary<string, string>();

            lUsersToBuy.Where(userBuy => userBuy.isOwner).FirstOrDefault();

            // Each cart entry becomes one UserPayment priced by its own plan, so a mixed cart of
            // owner and relatives is paid in one request.
            var listUsers = new List<UserPayment>();
            foreach (var item in lUsersToBuy)
            {
                Plan plan = Accesibility.GetPlan(idPlan, item, false);
                if (item.isOwner)
                {
                    isBuyingTitular = true;
                }
                listUsers.Add(this.CreateUserElement(plan, item, session, usuario));
            }

            // A single success flag covers the whole list; there is no per-item result.
            var response = await operServices.PayPaymentPlan(listUsers);

            if (response.success)
            {
                // Assumes data holds a memberships array; if the key is missing, the cast yields
                // null and ToObject fails.
                var ojbMembershipsResponse = (JArray)response.data["memberships"];
                List<MembreshipResponse> memberships = ((JToken)ojbMembershipsResponse).ToObject<List<MembreshipResponse>>();
                for (int i = 0; i < memberships.Count; i++)
                {
                    MembreshipResponse newMember = memberships[i];
                    // A membership whose beneficiarioId equals its padreId is the buyer's own; its
                    // id is stored on both the cached user and the session user.
                    if (newMember.beneficiarioId == newMember.padreId)
                    {
                        usuario.membresiaId = newMember.membresiaId;
                        Mclub.Session.CurrentUser.membresiaId = usuario.membresiaId;
                    }
                    UserOnCar user = null;

                    // First throws when no cart entry has the returned username; the catch logs it
                    // and leaves user null, so that membership is skipped.
                    try
                    {
                        user = lUsersToBuy.Where(x => x.username == newMember.username).First();
                    }catch(Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                    
                    if(user != null)
                    {
                        // Birth dates are parsed with the es-ES culture, day first: 05/03/1990
                        // reads as 5 March and is sent as 1990-03-05T00:00:00.
                        DateTime date = new DateTime();
                        if (!string.IsNullOrEmpty(user.userToBuy.fechaNac))
                        {
                            CultureInfo provider = new CultureInfo("es-ES");
                            date = Convert.ToDateTime(user.userToBuy.fechaNac, provider);
                        }
                        // Registers the member. The login falls back from username to email when
                        // username is null, and an invalid email is sent as null. Missing
                        // apMaterno, birth date, genero or telefono get the same defaults as in
                        // CreateUserElement.
                        OperResult<JObject> responseNewPartner = await operServices.saveUserEHT(
                                        (user.userToBuy.username != null) ? user.userToBuy.username : user.userToBuy.email,
                                        user.userToBuy.password,
                                        (!Mclub.Regex.IsValidEmail(user.userToBuy.email)) ? null : user.userToBuy.email,
                                        "1",
                                        user.userToBuy.nombre,
                                        user.userToBuy.apPaterno,
                                        (user.userToBuy.apMaterno != null) ? user.userToBuy.apMaterno : "",
                                        (string.IsNullOrEmpty(user.userToBuy.fechaNac)) ? "1900-01-01T00:00:00" : date.ToString("yyyy-MM-dd") + "T00:00:00",
                                        (string.IsNullOrEmpty(user.userToBuy.genero)) ? null : user.userToBuy.genero,
                                        (string.IsNullOrEmpty(user.userToBuy.telefono)) ? "" : user.userToBuy.telefono
                                    );

                        if (responseNewPartner.success)
                        {
                            // The new id is read from data.data.result.ehtuser and written onto
                            // the cart entry. UpdateUserEHT then sends it with username, or with
                            // email when username is null or empty.
                            user.userToBuy.ehtId = (string)responseNewPartner.data["data"]["result"]["ehtuser"];
                            var parameters = new
                            {
                                ehtId = user.userToBuy.ehtId,
                                email = string.IsNullOrEmpty(user.userToBuy.username) ? user.userToBuy.email : user.userToBuy.username
                            };
                            await operServices.UpdateUserEHT(parameters);
                        }
                    }
                }
            }
            else
            {
                // Failure path: the loader is hidden before the toast, and no registration or
                // credential refresh happens.
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Toast("Error al comprar:" + ((response.message != null) ? response.message : "verifique la información"));
                return;
            }

            // Reached only after a successful payment; credentials are refreshed before the loader
            // is hidden.
            ServicesFactory sf = new ServicesFactory();
            await sf.RefreshCredentials();

            UserDialogs.Instance.HideLoading();
            String messagge = "";
            // Each listed user adds a line keyed by email, or by username when email is empty;
            // both lookups expect that key to exist in dErrors.
            if (lUsuariosErrors.Count > 0)
            {
                foreach (User u in lUsuariosErrors)
                {
                    if (!string.IsNullOrEmpty(u.email))
                    {
                        messagge += "Error al comprar " + u.email + "," + dErrors[u.email] + "\n";
                    }
                    else
                        if (!string.IsNullOrEmpty(u.username)) messagge += "Error al comprar " + u.username + " ," + dErrors[u.username] + "\n";
                }
                UserDialogs.Instance.Toast(messagge);
            }
            else
            {
                UserDialogs.Instance.Toast("¡Bienvenido al Club!");
                // Sets onSession on the user object the cache returns.
                Mclub.Cache.GetCachedObject<User>(CacheKeys.User).onSession = true;

                // With the owner in the cart, the welcome popup's button resets the root page;
                // otherwise AddedFamiliar resets it at once.
                if (isBuyingTitular)
                {
                    await WelcomeToSolnovio();
                } 
                else
                {
                    AddedFamiliar();
                }
                    
            }

        }

        /// <summary>
        /// Shows the welcome dialog and attaches a tap handler to its button1. The handler closes
        /// the popup and replaces MainPage with a new RootPage, which discards the current
        /// navigation stack.
        /// </summary>
        public async Task WelcomeToSolnovio()
        {
            InfoGeneralDialog jic = new InfoGeneralDialog("¡Bienvenido a Solnovio!", "Pago procesado correctamente, Ahora como miembro, disfruta de todos los beneficios que tenemos para ti", null, "Ir a Inicio", this.Navigation);
            await PopupNavigation.Instance.PushAsync(jic);

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Command = new Command(async () =>{
                await PopupNavigation.Instance.PopAsync();
                Application.Current.MainPage = new MasterDetail.RootPage();
            });
            jic.button1.GestureRecognizers.Add(tapGestureRecognizer);

        }

        /// <summary>
        /// Builds one payment item from the plan and the cart entry; usuario only affects
        /// beneficiarioId.
        /// </summary>
        private UserPayment CreateUserElement(Plan pn, UserOnCar user, string sessionId, User usuario)
        {
            // Left at the DateTime default when there is no birth date; the fixed 1900-01-01
            // string is used then, so the default never reaches the request.
            DateTime date = new DateTime();
            if (!string.IsNullOrEmpty(user.userToBuy.fechaNac))
            {
                CultureInfo provider = new CultureInfo("es-ES");
                date = Convert.ToDateTime(user.userToBuy.fechaNac, provider);
            }

            // article pads programaId to two digits: 7 becomes 07 and 12 stays 12. The username
            // falls back to email only when it is null. beneficiarioId carries the buyer's
            // usuarioId only for a non-owner when the buyer already has a membershipId; otherwise
            // it is empty.
            var item = new UserPayment
            {
                cardToken = card.token,
                amount = pn.precioBase(),
                description = pn.descripcion,
                session = sessionId,
                article = (pn.programaId >= 10) ? pn.programaId.ToString() : "0" + pn.programaId.ToString(),
                user = new UserOnPayment
                {
                    ehtId = user.userToBuy.ehtId,
                    email = (!Mclub.Regex.IsValidEmail(user.userToBuy.email)) ? null : user.userToBuy.email,
                    username = (user.userToBuy.username == null) ? user.userToBuy.email : user.userToBuy.username,
                    nombre = user.userToBuy.nombre,
                    apPaterno = user.userToBuy.apPaterno,
                    apMaterno = user.userToBuy.apMaterno,
                    isOwner = user.isOwner,
                    isFamiliar = user.isOwner ? 0 : 1,
                    password = user.userToBuy.password,
                    fechaNac = (string.IsNullOrEmpty(user.userToBuy.fechaNac)) ? "1900-01-01T00:00:00" : date.ToString("yyyy-MM-dd") + "T00:00:00",
                    genero = (string.IsNullOrEmpty(user.userToBuy.genero)) ? null : user.userToBuy.genero,
                    telefono = (string.IsNullOrEmpty(user.userToBuy.telefono)) ? "" : user.userToBuy.telefono
                },
                beneficiarioId = (!string.IsNullOrEmpty(usuario.membresiaId) && !user.isOwner) ? usuario.usuarioId : ""
            };
            return item;
        }

        /// <summary>
        /// Resets MainPage to a new RootPage, then shows the confirmation toast.
        /// </summary>
        public void AddedFamiliar()
        {
            Application.Current.MainPage = new MasterDetail.RootPage();
            UserDialogs.Instance.Toast("Familiar(es) registrados");
        }
        #region IPreviousStatus implementation

        /// <summary>
        /// obj must be a CreditCard. A card with ultimosDigitos closes the popup and rechecks the
        /// card limit; otherwise the last four characters of card_number are shown, so
        /// 4111111111111111 gives 1111, and the pushed page is popped. card_number must then have
        /// at least four characters.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
            var cc = (SolnoVio.Models.CreditCard)obj;
            SetCard(cc);
            if (!string.IsNullOrEmpty(cc.ultimosDigitos))
            {
                TextCardNumber = "**** **** **** " + cc.ultimosDigitos;
                await PopupNavigation.Instance.PopAsync();
                UserDialogs.Instance.Toast("Método de pago seleccionado");
                CheckMaxCards();
            }
            else
            {
                TextCardNumber = "**** **** **** " + cc.card_number.Substring(cc.card_number.Length - 4, 4);
                await this.Navigation.PopAsync();
            }
            // The card is swapped last, so the next payment charges the new token.
            card = cc;
        }
        /// <summary>
        /// Matches marca exactly and in lowercase; any other value, including null or an unknown
        /// brand, gets the mastercard image.
        /// </summary>
        private void SetCard(SolnoVio.Models.CreditCard card){
            switch (card.marca)
            {
                case @"visa":
                    SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_visa.png");
                    break;

                case @"american_express":
                    SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_amex.png");
                    break;

                default:
                    SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_mastercard.png");
                    break;
            }
        }
        
        public Task OnCancelAsync(object obj = null, int status = 0)
        {
            return null;
        }

        #endregion
    }
}
