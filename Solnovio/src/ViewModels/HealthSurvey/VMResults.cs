/*
 * Shows a user's weight-risk result from the health survey: title, message, priority label, colour
 * and image. LoadDefault calls GetWeight, which uses Session.CurrentUser.weightResults when it
 * already holds a risk. Otherwise it fetches the result, stores it in the session and maps it.
 * Most property setters do not raise notifications, so values are written to backing fields and
 * announced explicitly in GetWeight and SetWeightData. A failed fetch shows one toast, guarded by
 * isLoading, and on Android returns to the root page.
 */
using System;
using System.Threading.Tasks;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Xamarin.Forms;
using Newtonsoft.Json;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Pages;
using Acr.UserDialogs;
using SolnoVio.Pages.Tabbed;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Maps;
using SolnoVio.Pages.HealthSurvey;
using Newtonsoft.Json.Linq;

namespace SolnoVio.ViewModels.HealthSurvey
{
    public partial class VMResults: ViewModelMaster
    {
        /// <summary>
        /// Set only in ShowErrorPop and never cleared in this class, so the error toast appears at
        /// most once per instance.
        /// </summary>
        public bool isLoading = false;

        public PageResults pageResults;

        /// <summary>
        /// These constants are the names passed to OnPropertyChanged and must match the property
        /// names for bindings to refresh.
        /// </summary>
        public const string ColorTitleWeightPropertyName = "ColorTitleWeight";
        private string textPriorityWeight;
        public const string TextPriorityWeightPropertyName = "TextPriorityWeight";
        private string textTitleWeight;
        public const string TextTitleWeightPropertyName = "TextTitleWeight";
        private string textMsgWeight;
        public const string TextMsgWeightPropertyName = "TextMsgWeight";
        private ImageSource photoStatusWeight;
        public const string PhotoStatusWeightPropertyName = "PhotoStatusWeight";
        private bool isVisibleWeigth = false;
        public const string IsVisibleWeigthPropertyName = "IsVisibleWeigth";

        Command commandGoHome;
        public const string CommandGoHomePropertyName = "CommandGoHome";
        Command commandNewSurvey;
        public const string CommandNewSurveyPropertyName = "CommandNewSurvey";

        /// <summary>
        /// Created on first access. The lambda starts ExecuteCommandGoHome without awaiting it, so
        /// the push to PageHome finishes after the command returns.
        /// </summary>
        public Command CommandGoHome
        {
            get
            {
                return commandGoHome ??
                    (commandGoHome = new Command(async () => {
                        ExecuteCommandGoHome();
                    }));
            }
        }
        public Command CommandNewSurvey
        {
            get
            {
                return commandNewSurvey ??
                (commandNewSurvey = new Command(async () => {
                    await ExecuteCommandNewSurvey();
                }));
            }
        }

        private readonly IOperations operServices = new Implementations.Operations();
        
        public VMResults(INavigation navigation, PageResults pageResults)
        {
            Navigation = navigation;

            this.pageResults = pageResults;

        }

        /// <summary>
        /// These setters raise no PropertyChanged, so a value assigned through them reaches the UI
        /// only with a later explicit notification.
        /// </summary>
        Color colorTitleWeight;
        public Color ColorTitleWeight {
            get { return colorTitleWeight;}
            set { colorTitleWeight = value;}
        }

        public string TextPriorityWeight
        {
            get { return textPriorityWeight;}
            set { textPriorityWeight = value;}
        }

        public string TextTitleWeight
        {
            get { return textTitleWeight;}
            set { textTitleWeight =value;}
        }

        public string TextMsgWeight {
            get { return textMsgWeight;}
            set { textMsgWeight = value;}
        }

        public ImageSource PhotoStatusWeight {
            get { return photoStatusWeight; }
            set { photoStatusWeight = value;}
        }

        public bool IsVisibleWeigth {
            get { return isVisibleWeigth; }
            set { isVisibleWeigth = value;}
        }

        public async Task LoadDefault()
        {
            await GetWeight();
        }
        

        /// <summary>
        /// Hides any loading dialog before the toast. Only on Android is the main page replaced
        /// with a new RootPage; on other platforms the page stays as it is.
        /// </summary>
        public void ShowErrorPop ()
        {
            if (!isLoading)
            {
                isLoading = true;
                

                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Toast("Por el momento no podemos mostrarte los resultados de tu programa, inténtalo de nuevo más tarde");

                if (Device.RuntimePlatform.Equals("Android")) {
                    Application.Current.MainPage = new MasterDetail.RootPage();
                }
             }
        }


        private async void ExecuteCommandGoHome(){
            await Navigation.PushAsync(new PageHome());
        }

        /// <summary>
        /// Session.CurrentUser.weightResults must be non-null here. Title and message are read
        /// again at the end because GetWeightAsync may replace weightResults with fresh data.
        /// </summary>
        public async Task GetWeight()
        {
            textTitleWeight = Session.CurrentUser.weightResults.title;
            textMsgWeight = Session.CurrentUser.weightResults.message;

            // A null or empty risk means no usable cached result. The block stays hidden, and
            // becomes visible only if the fetch succeeds.
            if (Session.CurrentUser.weightResults.risk == null || string.IsNullOrEmpty(Session.CurrentUser.weightResults.risk))
            {
                isVisibleWeigth = false;
                UserDialogs.Instance.ShowLoading("");
                await GetWeightAsync();
                UserDialogs.Instance.HideLoading();
                
            }
            else
            {
                SetWeightData(Session.CurrentUser.weightResults.risk);
                // HideLoading is called in this branch too, so a loading dialog already open when
                // GetWeight is called is closed in both branches.
                UserDialogs.Instance.HideLoading();
                isVisibleWeigth = true;
            }
            textTitleWeight = Session.CurrentUser.weightResults.title;
            textMsgWeight = Session.CurrentUser.weightResults.message;

            // Only these three are announced here. Colour, image and priority are announced by
            // SetWeightData.
            OnPropertyChanged(TextMsgWeightPropertyName);
            OnPropertyChanged(TextTitleWeightPropertyName);
            OnPropertyChanged(IsVisibleWeigthPropertyName);

        }

        async Task GetWeightAsync()
        {            

            var servicesFactory = new ServicesFactory();
            // Credentials are refreshed before every survey request.
            await servicesFactory.RefreshCredentials();
            var peso = new Peso();
            OperResult<JObject> response = await operServices.getWeightSurvey();

            if (response.success)
            {
                // Reads risk, color, title and message from the data object inside the response.
                // The colour string is stored but not shown; the displayed colour comes from the
                // risk level.
                peso.risk = (string)response.data["data"]["risk"];
                peso.color = (string)response.data["data"]["color"];
                peso.title = (string)response.data["data"]["title"];
                peso.message = (string)response.data["data"]["message"];

                // Storing the result in the session lets later GetWeight calls take the cached
                // branch and skip the request.
                Session.CurrentUser.weightResults = peso;

                isVisibleWeigth = true;
                SetWeightData(peso.risk);
            }

            else
            {
                ShowErrorPop();
            }

        }

        void SetWeightData(string Riesgo)
        {
            
            // Case-sensitive match on the session's risk: "Bajo" gives "Baja" in blue,
            // "Intermedio" gives "Media" in orange, and any other value gives "Alta" in red.
            // Callers pass the same session value as Riesgo.
            if (Session.CurrentUser.weightResults.risk.Equals("Bajo"))
            {
                photoStatusWeight = ImageSource.FromResource("SolnoVio.Images.Sano_sin_riesgo.png");
                textPriorityWeight = "Baja";
                colorTitleWeight = ColorManager.UXBlueStrong;
            }
            else if (Session.CurrentUser.weightResults.risk.Equals("Intermedio"))
            {
                photoStatusWeight = ImageSource.FromResource("SolnoVio.Images.enfermo_sin_riesgo.png");
                textPriorityWeight = "Media";
                colorTitleWeight = ColorManager.UXOrange;
            }
            else
            {
                photoStatusWeight = ImageSource.FromResource("SolnoVio.Images.enfermo_riesgo.png");
                textPriorityWeight = "Alta";
                colorTitleWeight = ColorManager.UXRed;
            }

            OnPropertyChanged(ColorTitleWeightPropertyName);
            OnPropertyChanged(PhotoStatusWeightPropertyName);
            OnPropertyChanged(TextPriorityWeightPropertyName);
        }


        /// <summary>
        /// Pushes PageImc onto the current navigation stack to start a new survey.
        /// </summary>
        private async Task ExecuteCommandNewSurvey()
        {
            await Navigation.PushAsync(new PageImc());
        }
    }
}
