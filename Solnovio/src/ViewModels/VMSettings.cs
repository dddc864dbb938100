/*
 * Backs the settings screen. It reads the cached AppConfig at construction, builds the version
 * label, and exposes three commands: one to share the app, one to open the store review page and
 * one to open the conditions page. Each command is created on first read and wraps an async
 * method. The INavigation given to the constructor is stored in Navigation, and
 * ExecuteCommandPrivacy pushes onto it. IsToggleConfig writes straight into the notifyEmail field
 * of the cached AppConfig.
 */
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Registry;
using Newtonsoft.Json;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class VMSettings : ViewModelMaster
    {
        /// <summary>
        /// Taken from Mclub.Cache under CacheKeys.AppConfig; the IsToggleConfig setter changes this
        /// instance.
        /// </summary>
        private AppConfig appConfig;

        public VMSettings(INavigation navigation)
        {
            // AppConfig and Navigation are assigned before LoadDefault runs, and before any
            // command can be invoked.
            appConfig = Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig);
            Navigation = navigation;
            LoadDefault();
        }

        Command commandShare;
        public const string CommandSharePropertyName = "CommandShare";
        
        /// <summary>
        /// Built on the first get; later reads return the same Command instance. CommandCalif and
        /// CommandPrivacy follow the same pattern.
        /// </summary>
        public Command CommandShare
        {
            get
            {
                if (commandShare == null)
                    commandShare = new Command(async () => await ExecuteCommandShare());
                return commandShare;
            }
        }

        Command commandCalif;
        public const string CommandCalifPropertyName = "CommandCalif";

        
        public Command CommandCalif
        {
            get
            {
                if (commandCalif == null)
                    commandCalif = new Command(async () => await ExecuteCommandCalif());
                return commandCalif;
            }
        }

        Command commandPrivacy;
        public const string CommandPrivacyPropertyName = "CommandPrivacy";

        
        public Command CommandPrivacy
        {
            get
            {
                if (commandPrivacy == null)
                    commandPrivacy = new Command(async () => await ExecuteCommandPrivacy());
                return commandPrivacy;
            }
        }

        bool isToggleConfig;
        /// <summary>
        /// Despite the constant's name, its value is the name of IsToggleConfig.
        /// </summary>
        public const string IsToggleNotEmailPropertyName = "IsToggleConfig";

        
        public bool IsToggleConfig
        {
            get
            {
                return isToggleConfig;
            }
            // Raises no change notification. Each assignment is copied into appConfig.notifyEmail,
            // so appConfig must be non-null by then.
            set
            {
                isToggleConfig = value;

                appConfig.notifyEmail = isToggleConfig;
            }
        }

        string textVersion;
        public const string TextVersionPropertyName = "TextVersion";

        
        public string TextVersion
        {
            get
            {
                return textVersion;
            }
            // Raises no change notification. LoadDefault writes the field directly and raises the
            // event itself.
            set
            {
                textVersion = value;
            }
        }

        public void LoadDefault()
        {
            var appVersion = DependencyService.Get<IAppVersionProvider>();
            // The AppVersion text from IAppVersionProvider is interpolated into a fixed label
            // followed by a fixed suffix.
            textVersion = $"Versión        {appVersion.AppVersion}(62)";
            OnPropertyChanged(TextVersionPropertyName);
        }

        private readonly IOperations operServices = new Operations();

        /// <summary>
        /// Both the iOS and the Android branch share the same store link. On any other platform
        /// resourceId stays empty, and the share still goes out with an empty Url.
        /// </summary>
        async Task ExecuteCommandShare()
        {
            string resourceId = "";
            var resource = Device.RuntimePlatform;
            switch (resource)
            {
                case Device.iOS: resourceId = "https://play.google.com/store/apps/details?id=com.solnovio.SolnoVio"; break;
                case Device.Android: resourceId = "https://play.google.com/store/apps/details?id=com.solnovio.SolnoVio"; break;
                default: break;
            }
            await CrossShare.Current.Share(new ShareMessage()
            {
                Url = resourceId,
                Title = "SolnovioApp",
                Text = "Disfruta de tener siempre un médico en tu casa",
            }, new ShareOptions()
            {
                ChooserTitle = "Share Solnovio",
                ExcludedUIActivityTypes = new[] {
                                ShareUIActivityType.PostToTencentWeibo,
                                ShareUIActivityType.AirDrop,
                            }
            });
        }

        /// <summary>
        /// Picks a platform-specific store review address. The iOS branch uses a numeric app id,
        /// and the Android branch uses the package name.
        /// </summary>
        async Task ExecuteCommandCalif()
        {

            var url = string.Empty;
            var appId = string.Empty;
            var reso = Device.RuntimePlatform;
            switch (reso)
            {
                case Device.iOS:
                    {
                        appId = "1436662009";
                        url = $"itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id={appId}&amp;onlyLatestVersion=true&amp;pageNumber=0&amp;sortOrdering=1&amp;type=Purple+Software";
                        break;
                    }
                case Device.Android:
                    {
                        appId = "com.solnovio.SolnoVio";
                        url = $"https://play.google.com/store/apps/details?id={appId}";
                        break;
                    }
            }

            // On platforms other than iOS and Android, url stays empty, so the method returns
            // without opening anything.
            if (string.IsNullOrWhiteSpace(url))
                return;

            // Asks the plugin not to use the in-app Safari view controller, so on iOS the address
            // opens outside the app.
            await CrossShare.Current.OpenBrowser(url, new Plugin.Share.Abstractions.BrowserOptions()
            {
                UseSafariWebViewController = false
            });
        }

        /// <summary>
        /// Pushes onto the INavigation passed to the constructor, not onto
        /// Application.Current.MainPage.
        /// </summary>
        async Task ExecuteCommandPrivacy()
        {
            await Navigation.PushAsync(new PageConditions());
        }
    }
}
