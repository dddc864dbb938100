using System;
using System.Threading.Tasks;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Distribution;
using SolnoVio.Pages.Slider;
using SolnoVio.ViewModels.Distribution;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace SolnoVio
{
    public class App : Application
    {
        public const string AppVersion = "1.1.0";
        public static int DebugMode;
        public static int DefaultDebugMode = Helpers.DebugMode.PRODUCCION;
        public static int DefaultReleaseMode = Helpers.DebugMode.PRODUCCION;

        const string DEV_Conversation_key = "YOUR_DEV_CONVERSATION_KEY";
        const string UAT_Conversation_key = "YOUR_UAT_CONVERSATION_KEY";
        const string PROD_Conversation_key = "YOUR_PROD_CONVERSATION_KEY";

        const string DEV_BitrixApi_key = "YOUR_DEV_BITRIX_API_KEY";
        const string UAT_BitrixApi_key = "YOUR_UAT_BITRIX_API_KEY";
        const string PROD_BitrixApi_key = "YOUR_PROD_BITRIX_API_KEY";


        #region SINGLETONS ENVIRONMENT KEY

        public static string conversationKey 
        {
            get
            {
                switch (DebugMode)
                {
                    case Helpers.DebugMode.DEV:
                        return DEV_Conversation_key;
                    case Helpers.DebugMode.UAT:
                        return UAT_Conversation_key;
                    case Helpers.DebugMode.PRODUCCION:
                        return PROD_Conversation_key;
                }
                return DEV_Conversation_key;
            }
        }

        public static string bitrixApiKey
        {
            get
            {
                switch (DebugMode)
                {
                    case Helpers.DebugMode.DEV:
                        return DEV_BitrixApi_key;
                    case Helpers.DebugMode.UAT:
                        return UAT_BitrixApi_key;
                    case Helpers.DebugMode.PRODUCCION:
                        return PROD_BitrixApi_key;
                }
                return DEV_BitrixApi_key;
            }
        }
        #endregion


        #region VARIABLES

        public static bool completePush;
        public static string deviceToken;
        public static object main;
        public static ViewModels.VMHome HomeBind;
        readonly IOperations operServices;
        #endregion

        public App()
        {
            operServices = new Implementations.Operations();

            DebugMode = DefaultReleaseMode;

            #if DEBUG
            DebugMode = DefaultDebugMode;
            #endif

             Akavache.BlobCache.ApplicationName = "SolnoVio";
             Akavache.BlobCache.EnsureInitialized();

             Helpers.Mclub.Cache.Init();

            Acr.UserDialogs.ToastConfig.DefaultBackgroundColor = Helpers.ColorManager.UIKitPurple;
            Acr.UserDialogs.ToastConfig.DefaultPosition = Acr.UserDialogs.ToastPosition.Bottom;


            if(Helpers.Mclub.Cache.GetCachedObject<User>(Helpers.CacheKeys.User).onSession)
            {         
                initSession();
                MainPage = new MasterDetail.RootPage();
            }
            else
            {
                if(Helpers.Mclub.Cache.GetCachedObject<AppConfig>(Helpers.CacheKeys.AppConfig).seenSlider)
                {
                    var nav = new NavigationPage (new Pages.Session.PageInitSession());
                    nav.BarBackgroundColor = Color.White;
                    nav.BarTextColor = Color.DimGray;
                    MainPage = nav;
                }
                else
                {
                    var nav = new NavigationPage(new PageSlider());
                    nav.BarBackgroundColor = Color.White;
                    nav.BarTextColor = Color.DimGray;
                    MainPage = nav;
                }
            }
        }

        protected override void OnStart()
        {
            AppCenter.Start("ios=YOUR_IOS_APP_SECRET;" +
                  "android=YOUR_ANDROID_APP_SECRET;", typeof(Analytics), typeof(Crashes));

            Func<bool> checkMembership = null;
            checkMembership = () =>
            {
                User currentUser = Helpers.Mclub.Cache.GetCachedObject<User>(Helpers.CacheKeys.User);
                bool repeat = false;

                Task.Run(async () =>
                {
                    try
                    {
                        if (currentUser.requisitionId != 0)
                        {
                            Acr.UserDialogs.UserDialogs.Instance.ShowLoading("");
                     
                            await operServices.LoginEhtAdmin();
                            var getCandidateRPMResult = await operServices.GetCandidatesRPM(currentUser.requisitionId);
                            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                            Console.WriteLine(JsonConvert.SerializeObject(getCandidateRPMResult));
                            string status = (string)getCandidateRPMResult.data["status"];
                            Console.WriteLine("succes" + status);

                            if (status == "SUCCESSFUL")
                            {
                                Console.WriteLine(status);
                                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                                repeat = true;
                            }
                            else if (status == "UNSUCCESSFUL")
                            {
                                var result = await operServices.DisableAccount();

                                if (result.success)
                                {
                                    Helpers.Mclub.Session.CurrentUser.membresiaId = "";
                                    Helpers.Mclub.Session.CurrentUser.requisitionId = 0;

                                    currentUser.requisitionId = 0;
                                    currentUser.membresiaId = "";

                                    Helpers.Mclub.Cache.SetCachedObject<User>(Helpers.CacheKeys.User, currentUser, 90000);

                                    repeat = false;

                                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();

                                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync("!Tu membresia ha sido desactivada¡");

                                    Device.BeginInvokeOnMainThread(() => Current.MainPage = new MasterDetail.RootPage());
                                }

                                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                            }

                            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                        }
                    }
                    catch (Exception ex)
                    {
                        Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                        Crashes.TrackError(ex);
                    }

                    if (repeat)
                        Device.StartTimer(TimeSpan.FromSeconds(7200), checkMembership);
                });
                return false;
            };
            Device.StartTimer(TimeSpan.FromSeconds(7200), checkMembership);

            CheckLastVersion();
        }

        void CheckLastVersion()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(1000);
                var service = DependencyService.Get<IVersionService>();
                if (service == null) return;

                var info = await service.Get();
                if (info == null) return;
                if (info.Data == null) return;
                if (info.Data.OS == null) return;
                if (!info.Data.OS.Contains(Device.RuntimePlatform)) return;

                if (AppVersion == info.Data.Version) return;


                if (info.Data.ForceUpgrade)
                {
                    var nav = new NavigationPage(new UpdateAppPage()
                    {
                        BindingContext = new UpdateAppViewModel(false, info.Data.Version, DateTime.Parse(info.Data.Since),
                                                                GoToMarket)
                    });

                    nav.BarBackgroundColor = Color.White;
                    nav.BarTextColor = Color.DimGray;
                    MainPage = nav;
                }
                else if (info.Data.RecommendUpgrade)
                {
                    await PopupNavigation.Instance.PushAsync(new UpdatePopup()
                    {
                        BindingContext = new UpdateAppViewModel(true, info.Data.Version, DateTime.Parse(info.Data.Since),
                                                                GoToMarket)
                    });
                }
            });
        }

        void GoToMarket(object obj)
        {
            if (Device.RuntimePlatform == "Android")
            {
                DependencyService.Get<Implementations.IUriResolver>().Open("https://play.google.com/store/apps/details?id=com.solnovio.SolnoVio");
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                DependencyService.Get<Implementations.IUriResolver>().Open(
                    "https://apps.apple.com/us/app/solnovio/id1436662009?l=es&ls=1");
            }
        }

        protected override void OnSleep()
        {
            Helpers.Mclub.Session.IsBackground = true;
        }

        protected override void OnResume()
        {
            Helpers.Mclub.Session.IsBackground = false;
            MessagingCenter.Send<App>(this, "HomeResume");

            switch (Device.RuntimePlatform)
            {
                case "iOS":
                    if (Helpers.Mclub.Session.CurrentUser != null)
                    {
                        if (Helpers.Mclub.Session.CurrentUser.hasUserCalled == true && !string.IsNullOrEmpty(Helpers.Mclub.Session.CurrentUser.serviceId) && Helpers.Mclub.Session.homePage != null)
                        {
                            Helpers.Mclub.Session.homePage.ShowCalificacionWindowAsync();
                        }
                    }
                    break;

                case "Android":
                    if (Helpers.Mclub.Session.CurrentUser != null)
                    {
                        if (!string.IsNullOrEmpty(Helpers.Mclub.Session.CurrentUser.serviceId) && Helpers.Mclub.Session.homePage != null)
                        {
                            Helpers.Mclub.Session.homePage.ShowCalificacionWindowAsync();
                        }
                    }
                    break;
            }

            CheckLastVersion();
        }

        void initSession()
        {
            User CurrentUser = Helpers.Mclub.Cache.GetCachedObject<User>(Helpers.CacheKeys.User);
            Helpers.Mclub.Session.CurrentUser = CurrentUser;
            Helpers.Mclub.Session.IsOwner = true;
            Helpers.Mclub.Session.Family = CurrentUser.family;

            Accesibility.FireBaseRefresh();
        }

    }
}
