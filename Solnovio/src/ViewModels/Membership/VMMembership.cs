/*
 * Fills a membership summary screen for the session user and sends one command to a follow-up
 * page. The constructor stores the navigation and starts LoadDefault. Under a loading dialog,
 * LoadDefault first pulls company branding when the user has a nonzero requisitionId, then fetches
 * the membership by membresiaId and formats dates, type, plan lines, amount and card. The bound
 * properties do not notify on set, so LoadDefault writes the backing fields and raises every
 * change notification together once loading ends. CommandFamPlan reads the cached user and picks
 * the family page or the plans page by that same requisitionId test.
 */
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Family;
using SolnoVio.Pages.Plans;
using Newtonsoft.Json.Linq;
using System;
using Xamarin.Forms;
using SolnoVio.Implementations;

using Acr.UserDialogs;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Microsoft.AppCenter.Analytics;
using System.Net.Http;

namespace SolnoVio.ViewModels.Membership
{
    public class VMMembership : ViewModelMaster
    {
        private string numberCard;
        private User cacheUser;  
        /// <summary>
        /// Service wrapper used for both remote calls in LoadDefault, created once per view model
        /// instance.
        /// </summary>
        private readonly IOperations operServices = new Operations();
        string brandCard;

        #region Atributos

        Command commandFamPlan;
        public Command CommandFamPlan
        {
            get
            {
                // The ?? creates the command on first read and returns the same instance on every
                // later read, so repeated bindings share it.
                return this.commandFamPlan ?? (this.commandFamPlan = new Command(async () => await ExecuteCommandFamPlan()));
            }
        }
        public const string CommandBenefitsPropertyName = "CommandFamPlan";

        /// <summary>
        /// These setters only store the value; views learn of changes only through the
        /// OnPropertyChanged calls at the end of LoadDefault, so assigning one of these properties
        /// from outside does not refresh its binding.
        /// </summary>
        string textDesde;
        public string TextDesde
        {
            get { return this.textDesde; }
            set { this.textDesde = value; }
        }
        public const string TextDesdePropertyName = "TextDesde";


        string textTipo;
        public string TextTipo
        {
            get { return this.textTipo; }
            set { this.textTipo = value; }
        }
        public const string TextTipoPropertyName = "TextTipo";


        string textHasta;
        public string TextHasta
        {
            get { return this.textHasta; }
            set { this.textHasta = value; }
        }
        public const string TextHastaPropertyName = "TextHasta";

        string textPlan;
        public string TextPlan
        {
            get { return this.textPlan; }
            set { this.textPlan = value; }
        }
        public const string TextPlanPropertyName = "TextPlan";

        ImageSource cardSource;
        public ImageSource CardSource
        {
            get { return this.cardSource; }
            set { this.cardSource = value; }
        }
        public const string CardSourcePropertyName = "CardSource";

        string textMonto;
        public string TextMonto
        {
            get { return this.textMonto; }
            set { this.textMonto = value; }
        }
        public const string TextMontoPropertyName = "TextMonto";

        string textCard;
        public string TextCard
        {
            get { return this.textCard; }
            set { this.textCard = value; }
        }
        public const string TextCardPropertyName = "TextCard";

        
        ImageSource logoBrandSource;
        public ImageSource LogoBrandSource
        {
            get { return this.logoBrandSource; }
            set { this.logoBrandSource = value; }
        }
        public const string LogoBrandSourcePropertyName = "LogoBrandSource";

        string textTitleBrand;
        public string TextTitleBrand
        {
            get { return this.textTitleBrand; }
            set { this.textTitleBrand= value; }
        }
        public const string TextTitleBrandPropertyName = "TextTitleBrand";

        string textDescriptionBrand;
        public string TextDescriptionBrand
        {
            get { return this.textDescriptionBrand; }
            set { this.textDescriptionBrand = value; }
        }
        public const string TextDescriptionBrandPropertyName = "TextDescriptionBrand";

        #endregion

        #region Constructor

        /// <summary>
        /// LoadDefault is async void, so the constructor returns at its first await and the
        /// properties are filled later, when the notifications at its end fire.
        /// </summary>
        public VMMembership(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
        }

        #endregion

        #region
        /// <summary>
        /// Reads the session user, loads optional branding and the membership record, and then
        /// raises change events for all ten display properties whether or not either fetch produced
        /// data.
        /// </summary>
        public async void LoadDefault()
        {
            User user = Helpers.Melveto.Session.CurrentUser;

            OperResult<Models.Membership> operResult = new OperResult<Models.Membership>();
            // The loading dialog is disposed when this block ends, before the change notifications
            // below are raised.
            using (UserDialogs.Instance.Loading(""))
            {
                // Branding is requested only for users with a nonzero requisitionId; for other
                // users the title, description and logo fields keep their previous values.
                if (user.requisitionId != 0)
                {
                    OperResult<JObject> operImagesB2B = await operServices.GetImageB2B(user.requisitionId);
                    if (operImagesB2B.data != null )
                    {
                        // With no portal object the branding fields are left untouched; with one,
                        // each missing or empty value falls back to placeholder text or the
                        // embedded image.
                        if(operImagesB2B.data["portal"] != null)
                        {
                            textTitleBrand= (string.IsNullOrEmpty((string)operImagesB2B.data["portal"]["name"])) ? "Titulo empresa" : (string)operImagesB2B.data["portal"]["name"];

                            if (operImagesB2B.data["portal"]["brand"] != null)
                            {
                                // A missing or empty logo string uses the embedded image; any
                                // other value is loaded through ImageSourceDownloader.
                                logoBrandSource= (string.IsNullOrEmpty((string)operImagesB2B.data["portal"]["brand"]["logo"])) ? 
                                    ImageSource.FromResource("SolnoVio.Images.img_solnovio_quaterix.png") : ImageSourceDownloader.download((string)operImagesB2B.data["portal"]["brand"]["logo"]);
                            }
                            else
                            {
                                logoBrandSource = ImageSource.FromResource("SolnoVio.Images.img_solnovio_quaterix.png");
                            }

                            textDescriptionBrand=(string.IsNullOrEmpty((string)operImagesB2B.data["portal"]["description"])) ? "Descripción de la empresa" : (string)operImagesB2B.data["portal"]["description"];
                        }
                    }
                }
                // Runs for every user, with or without a requisitionId; when data is null every
                // membership field keeps its previous value, but the notifications below still
                // fire.
                operResult = await operServices.getMembershipDetail(Helpers.Melveto.Session.CurrentUser.membresiaId);
                if (operResult.data != null)
                {
                    // Only the part before 'T' is parsed, so a value shaped like
                    // "yyyy-MM-ddThh:mm:ss" is read as a date at midnight; both the parse and the
                    // "MMMM dd, yyyy" output follow the current culture.
                    DateTime startDate = DateTime.Parse(operResult.data.fechaInicio.Split('T')[0]);
                    textDesde = startDate.ToString("MMMM dd, yyyy");
                    // Any entry in family makes the type read as the family label; an empty list
                    // shows tipoMembresia as sent.
                    textTipo = (operResult.data.family.Count > 0) ? "Familiar" : operResult.data.tipoMembresia;
                    textHasta = DateTime.Parse(operResult.data.fechaFin.Split('T')[0]).ToString("MMMM dd, yyyy");
                    textPlan = operResult.data.plan;
                    // Each family entry is appended on its own line under the plan name, so two
                    // members give three lines in total.
                    foreach (String obj in operResult.data.family) {
                        textPlan += "\n" + obj;
                    }
                    numberCard = operResult.data.tarjeta;
                    // Plans whose name contains "mensual" (case-sensitive) divide monto by 12 with
                    // integer division, so 1000 gives 83 and the remainder is dropped; every other
                    // plan shows monto unchanged.
                    int monToMes = (operResult.data.plan.Contains("mensual"))? operResult.data.monto / 12: operResult.data.monto;
                    // "{0:n}" adds group separators and two decimals under the current culture, so
                    // 1200 on an annual plan can read "$ 1,200.00 MXN anuales" and 83 on a monthly
                    // plan "$ 83.00 MXN al mes".
                    textMonto = "$ " + String.Format("{0:n}", monToMes) + " MXN " + ((operResult.data.plan.Contains("mensual")) ? "al mes" : "anuales");
                    // Card text and image are set only for users without a requisitionId and only
                    // when tipoTarjeta is present; otherwise both keep their previous values,
                    // which are null on the first load.
                    if (user.requisitionId == 0)
                    {
                        if (operResult.data.tipoTarjeta != null)
                        {
                            // The last digits in tarjeta are shown after a fixed mask prefix.
                            textCard = "******** " + operResult.data.tarjeta;
                            // Matching is exact and case-sensitive: "visa" and "american_express"
                            // get their own images, and any other non-null value gets the
                            // mastercard image.
                            if (operResult.data.tipoTarjeta.Equals("visa"))
                            {
                                cardSource = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_visa.png");
                                brandCard = "SolnoVio.Images.img_solnovio_card_visa.png";
                            }
                            else if (operResult.data.tipoTarjeta.Equals("american_express"))
                            {
                                cardSource = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_amex.png");
                                brandCard = "SolnoVio.Images.img_solnovio_card_amex.png";
                            }
                            else {
                                cardSource = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_mastercard.png");
                                brandCard = "SolnoVio.Images.img_solnovio_card_mastercard.png";
                            }
                        }
                    }
                }
            }
                // These calls are the only change notifications for the display properties,
                // because their setters raise none.
                OnPropertyChanged(TextDesdePropertyName);
                OnPropertyChanged(TextTipoPropertyName);
                OnPropertyChanged(TextHastaPropertyName);
                OnPropertyChanged(TextPlanPropertyName);
                OnPropertyChanged(TextMontoPropertyName);
                OnPropertyChanged(TextCardPropertyName);
                OnPropertyChanged(CardSourcePropertyName);
                OnPropertyChanged(LogoBrandSourcePropertyName);
                OnPropertyChanged(TextTitleBrandPropertyName);
                OnPropertyChanged(TextDescriptionBrandPropertyName);
            }
        #endregion

        #region Creacion de comandos

        /// <summary>
        /// Pops to the root first so the pushed page sits directly above it; a cached user with a
        /// nonzero requisitionId goes to PageFamily, and any other user goes to PagePlans
        /// constructed with false.
        /// </summary>
        async Task ExecuteCommandFamPlan()
        {
            // Uses the cached User rather than the session user that LoadDefault reads.
            cacheUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            if (cacheUser.requisitionId != 0)
            {                    
                await Navigation.PopToRootAsync();
                await Navigation.PushAsync(new PageFamily());

            }
            else
            {
                await Navigation.PopToRootAsync();
                await Navigation.PushAsync(new PagePlans(false));
                
            }
        } 
        #endregion
    }
}
