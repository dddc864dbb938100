/*
 * Runs the home screen's view model. It exposes commands that open pages and popups, and gates the
 * main features behind checks that run in a fixed order. For the doctor call and protocols, the
 * profile-completeness check comes first (ShowFillData through isValidProfileInfoAsync), then
 * ValidateB2B for requisition users, then a membership check, and only then navigation. State is
 * shared with other code through the static Session and the cached user under CacheKeys.User, both
 * of which are read and rewritten here. The rating flow opens a CalificaDialog that reports back
 * through the ExecuteCommandSend overloads and OnFinishAsync. LoadDefault must run after
 * Session.CurrentUser is set, because it fills currentUser, which ValidateB2B dereferences
 * directly.
 */
#pragma warning disable RECS0165 // Asynchronous methods should return a Task instead of void

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.AlertDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages;
using SolnoVio.Pages.Benefits;
using SolnoVio.Pages.Chat;
using SolnoVio.Pages.Consultations;
using SolnoVio.Pages.Family;
using SolnoVio.Pages.HealthSurvey;
using SolnoVio.Pages.Plans;
using SolnoVio.Pages.Profile;
using SolnoVio.Pages.Protocol;
using SolnoVio.Pages.ValidationCode;
using Plugin.Media;
using Plugin.Messaging;
using Plugin.Permissions;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using static SolnoVio.Helpers.Melveto;

namespace SolnoVio.ViewModels
{
    /// <summary>
    /// Passes itself as the previousStatus of the rating dialog and implements the popup callbacks,
    /// so the dialog's finish and cancel calls land in the region at the end of this class.
    /// </summary>
    public class VMHome : ViewModelMaster, IPreviousStatus, IPopupPage
    {
        bool isLoading = false;
        INavigation Navigation;
        /// <summary>
        /// Copy of Session.CurrentUser taken in LoadDefault; the rating, call and dialog handlers
        /// read Session.CurrentUser when this is still null before using it.
        /// </summary>
        User currentUser;

        //AlertDialogs
        LoaderDialog loaderdialog;
        /// <summary>
        /// Holds the open rating dialog; showAlerts and ShowCalificacionWindowAsync push a new one
        /// only while this is null, and OnFinishAsync sets it back to null.
        /// </summary>
        CalificaDialog CalificacionWindow = null;

        /// <summary>
        /// Keeps the score chosen in the rating dialog when reason 3 needs a written comment, so
        /// the parameterless ExecuteCommandSend can send it later; that method resets it to 0 after
        /// sending.
        /// </summary>
        int rating;

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        /// <summary>
        /// Like most commands here, it is built on first read and cached in its backing field, so
        /// every binding shares one Command instance.
        /// </summary>
        public Command CommandBack
        {
            get
            {
                return
                    commandBack
                    ?? (commandBack = new Command(
                        async () => await ExecuteCommandBack()));
            }
        }

        Command commandCallDoctor;
        public const string CommandCallDoctorPropertyName = "CommandCallDoctor";
        public Command CommandCallDoctor
        {
            get
            {
                return
                    commandCallDoctor
                    ?? (commandCallDoctor = new Command(
                        () => ExecuteCommandCallDoctor()));
            }
        }

        Command commandNo;
        public const string CommandNoPropertyName = "CommandNo";
        public Command CommandNo
        {
            get
            {
                return
                    commandNo
                    ?? (commandNo = new Command(
                        () => ExecuteCommandNo()));
            }
        }

        Command commandCall;
        public const string CommandCallPropertyName = "CommandCall";
        /// <summary>
        /// Replaces MainPage with a new RootPage before showing the pharmacy call dialog, so the
        /// dialog appears over a fresh navigation stack.
        /// </summary>
        public Command CommandCall
        {
            get
            {
                return
                    commandCall
                    ?? (commandCall = new Command(
                        () => ExecuteCommandCall("Te comunicaremos al teléfono de la farmacia para que solicites tus medicamentos e insumos.")));
            }
        }

        Command commandOrderMedication;
        public const string CommandOrderMedicationPropertyName = "CommandOrderMedication";
        /// <summary>
        /// Shows the same pharmacy dialog as CommandCall but keeps the current MainPage and
        /// navigation stack.
        /// </summary>
        public Command CommandOrderMedication
        {
            get
            {
                return
                    commandOrderMedication
                    ?? (commandOrderMedication = new Command(
                        () => showCallDialog("Te comunicaremos al teléfono de la farmacia para que solicites tus medicamentos e insumos.")));

            }
        }

        string textRate;
        public const string TextRatePropertyName = "TextRate";
        /// <summary>
        /// None of the bindable properties here raise a change event in their setters; each change
        /// must be followed by OnPropertyChanged with the matching PropertyName constant, as the
        /// methods below do.
        /// </summary>
        public string TextRate
        {
            set
            {
                textRate = value;
            }
            get
            {
                return textRate;
            }
        }

        string textMessage;
        public const string TextMessagePropertyName = "TextMessage";
        public string TextMessage
        {
            set
            {
                textMessage = value;
            }
            get
            {
                return textMessage;
            }
        }

        string textWelcome;
        public const string TextWelcomePropertyName = "TextWelcome";
        public string TextWelcome
        {
            set
            {
                textWelcome = value;
            }
            get
            {
                return textWelcome;
            }
        }

        bool isVisibleRateLayout;
        public const string IsVisibleRateLayoutPropertyName = "IsVisibleRateLayout";
        public bool IsVisibleRateLayout
        {
            set
            {
                isVisibleRateLayout = value;
            }
            get
            {
                return isVisibleRateLayout;
            }
        }

        bool isVisibleRateOption;
        public const string IsVisibleRateOptionPropertyName = "IsVisibleRateOption";
        public bool IsVisibleRateOption
        {
            set
            {
                isVisibleRateOption = value;
            }
            get
            {
                return isVisibleRateOption;
            }
        }

        bool isVisibleJoinClubLayout;
        public const string IsVisibleJoinClubLayoutPropertyName = "IsVisibleJoinClubLayout";
        public bool IsVisibleJoinClubLayout
        {
            set
            {
                isVisibleJoinClubLayout = value;
            }
            get
            {
                return isVisibleJoinClubLayout;
            }
        }

        bool isVisibleAlertOthers;
        public const string IsVisibleAlertOthersPropertyName = "IsVisibleAlertOthers";
        public bool IsVisibleAlertOthers
        {
            set
            {
                isVisibleAlertOthers = value;
            }
            get
            {
                return isVisibleAlertOthers;
            }
        }



        bool isVisibleBuyMedication;
        public const string IsVisibleBuyMedicationPropertyName = "IsVisibleBuyMedication";
        public bool IsVisibleBuyMedication
        {
            set
            {
                isVisibleBuyMedication = value;
            }
            get
            {
                return isVisibleBuyMedication;
            }
        }

        Command commandSend;
        public const string CommandSendPropertyName = "CommandSend";
        /// <summary>
        /// The target is the async void parameterless overload, so the command returns at that
        /// method's first await and never waits for the rating to be sent.
        /// </summary>
        public Command CommandSend
        {
            get
            {
                return
                    commandSend
                    ?? (commandSend = new Command(
                        async () => ExecuteCommandSend()));
            }
        }

        Command commandGotoProtocols;
        public const string CommandGotoProtocolsPropertyName = "CommandGotoProtocols";
        /// <summary>
        /// Unlike the other commands, this one is not built lazily; the constructor assigns it, and
        /// a binding that reads it before then gets null.
        /// </summary>
        public Command CommandGotoProtocols
        {
            get
            {
                return
                    commandGotoProtocols;
            }
            set
            {
                commandGotoProtocols = value;
            }
        }

        Command commandGotoResults;
        public const string CommandGotoResultsPropertyName = "CommandGotoResults";
        public Command CommandGotoResults
        {
            get
            {
                return
                    commandGotoResults
                    ?? (commandGotoResults = new Command(
                        () => ExecuteCommandGotoResults()));
            }
        }

        Command commandGotoPlans;
        public const string CommandGotoPlansPropertyName = "CommandGotoPlans";
        public Command CommandGotoPlans
        {
            get
            {
                return
                    commandGotoPlans
                    ?? (commandGotoPlans = new Command(
                        async () => ExecuteCommandGotoPlans()));
            }
        }

        Command commandGotoActiveMembership;
        public const string CommandGotoActiveMembershipPropertyName = "CommandGotoActiveMembership";
        public Command CommandGotoActiveMembership
        {
            get
            {
                return
                    commandGotoActiveMembership
                    ?? (commandGotoActiveMembership = new Command(
                        async () => ExecuteCommandGotoActiveMembership()));
            }
        }

        Command commandGotoBenefits;
        public const string CommandGotoBenefitsPropertyName = "CommandGotoBenefits";
        public Command CommandGotoBenefits
        {
            get
            {
                return
                    commandGotoBenefits
                    ?? (commandGotoBenefits = new Command(
                        async () => ExecuteCommandGotoBenefits()));
            }
        }

        Command commandGotoDentist;
        public const string CommandGotoDentistPropertyName = "CommandGotoDentist";
        public Command CommandGotoDentist
        {
            get
            {
                // Opens an external shop page in the system-preferred browser instead of pushing a
                // page onto Navigation.
                return
                    commandGotoDentist
                    ?? (commandGotoDentist = new Command(
                        () => ExecuteCommandGotoDentistAsync()));
            }
        }

        bool isVisibleAlertJoinClub;
        public const string IsVisibleAlertJoinClubPropertyName = "IsVisibleAlertJoinClub";
        public bool IsVisibleAlertJoinClub
        {
            set
            {
                isVisibleAlertJoinClub = value;
            }
            get
            {
                return isVisibleAlertJoinClub;
            }
        }

        bool isVisibleAlertCancelChat;
        public const string IsVisibleAlertCancelChatPropertyName = "IsVisibleAlertCancelChat";
        public bool IsVisibleAlertCancelChat
        {
            set
            {
                isVisibleAlertCancelChat = value;
            }
            get
            {
                return isVisibleAlertCancelChat;
            }
        }


        Command commandJoinClub;
        public const string CommandJoinClubPropertyName = "CommandJoinClub";
        public Command CommandJoinClub
        {
            get
            {
                return
                    commandJoinClub
                    ?? (commandJoinClub = new Command(
                        async () => await ExecuteCommandJoinClub()));
            }
        }

        Command commandSchedule;
        public const string CommandSchedulePropertyName = "CommandSchedule";
        public Command CommandSchedule
        {
            get
            {
                return
                    commandSchedule
                    ?? (commandSchedule = new Command(
                        async () => await ExecuteCommandSchedule()));
            }
        }

        Command commandUnderstood;
        public const string CommandUnderstoodPropertyName = "CommandUnderstood";
        public Command CommandUnderstood
        {
            get
            {
                return
                    commandUnderstood
                    ?? (commandUnderstood = new Command(
                        () => ExecuteCommandUnderstood()));
            }
        }

        string textOthers;
        public const string TextOthersPropertyName = "TextOthers";
        public string TextOthers
        {
            set
            {
                textOthers = value;
            }
            get
            {
                return textOthers;
            }
        }

        ImageSource sourceProfile;
        public const string SourceProfilePropertyName = "SourceProfile";
        public ImageSource SourceProfile
        {
            set
            {
                sourceProfile = value;
            }
            get
            {
                return sourceProfile;
            }
        }

        /// <summary>
        /// Publishes this instance through Session.homePage and gives PageFamilyPopup the same
        /// navigation object through its static field, so the family popup pushes onto this page's
        /// stack.
        /// </summary>
        public VMHome(INavigation navigation)
        {
            Navigation = navigation;
            Session.homePage = this;

            
            CommandGotoProtocols = new Command(
                         () => ExecuteCommandGotoProtocolsAsync());

            PageFamilyPopup.superNavigation = navigation;
        }

        /// <summary>
        /// Requires Session.CurrentUser to be non-null, since its photo, gender, name and
        /// membership are read without checks.
        /// </summary>
        public void LoadDefault()
        {

            // A null or empty photo URL falls back to an embedded image resource; otherwise the
            // string goes through ImageSource's implicit string conversion.
            sourceProfile = string.IsNullOrEmpty(Session.CurrentUser.fotoURL) ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_user_switch.png")
                                     : (ImageSource)Session.CurrentUser.fotoURL;

            // Only genero "F" gives the suffix "a"; any other value, including null or empty,
            // gives "o", followed by a space and the first name.
            textWelcome = "Bienvenid" + (Session.CurrentUser.genero == "F" ? "a" : "o") + " " + Session.CurrentUser.nombre;

            // The backing fields are written directly, so the three OnPropertyChanged calls below
            // are what refresh the bound views.
            isVisibleAlertJoinClub = false;
            OnPropertyChanged(TextWelcomePropertyName);
            OnPropertyChanged(SourceProfilePropertyName);
            OnPropertyChanged(IsVisibleAlertJoinClubPropertyName);

            // CanceledChat is a one-shot flag: it is cleared as soon as the banner is shown, so
            // the banner appears only on the first LoadDefault after a cancelled chat.
            if (Session.CanceledChat)
            {
                Session.CanceledChat = false;
                isVisibleAlertCancelChat = true;
                OnPropertyChanged(IsVisibleAlertCancelChatPropertyName);
            }

            currentUser = Session.CurrentUser;
            // Runs on every LoadDefault. The join popup is pushed only when there is no
            // membership; null, empty and "NULL" all count as none.
            if (string.IsNullOrEmpty(currentUser.membresiaId) || currentUser.membresiaId == "NULL")
            {
                showJoinPop();
            }
        }

        static bool once = false;
        /// <summary>
        /// Opens the rating window only when none is open, the last service was a chat and a
        /// serviceId is still stored; ShowCalificacionWindowAsync then applies its own membership
        /// and wasChat checks.
        /// </summary>
        internal void showAlerts()
        {
            if (CalificacionWindow == null && Session.wasChat && !string.IsNullOrEmpty(Session.CurrentUser.serviceId))
            {
                ShowCalificacionWindowAsync();
            }
        }

        #region Commands

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// One Operations instance per view model serves every remote call made here: candidate
        /// lookup, account disabling, service registration and rating.
        /// </summary>
        private readonly IOperations operServices = new Operations();

        /// <summary>
        /// Shows the deactivation notice; its first button pops the popup and swaps MainPage for a
        /// new RootPage, which throws away the whole navigation stack. The tap handler is attached
        /// only after the push completes.
        /// </summary>
        public async Task DisableSolnovio()
        {
            var dia = new InfoGeneralDialog(
            "¡Tu membresia ha sido desactivada!",
            "Ya no tienes los beneficios activados.",
            null,
            "Ir a Inicio",
            Navigation
            );

            await PopupNavigation.Instance.PushAsync(dia);
            var tap = new TapGestureRecognizer();
            tap.Command = new Command(async () =>
            {

                await PopupNavigation.Instance.PopAsync();
                Application.Current.MainPage = new MasterDetail.RootPage();

            });
            dia.button1.GestureRecognizers.Add(tap);


        }


        /// <summary>
        /// Does nothing for users with requisitionId 0. Otherwise it reads the "status" field of
        /// the candidate lookup: "SUCCESSFUL" only logs, "UNSUCCESSFUL" tries to disable the
        /// account, and any other value changes nothing.
        /// </summary>
        public async Task ValidateB2B()
        {

            if (currentUser.requisitionId != 0)
            {
                var ld = (await operServices.GetCandidatesRPM(currentUser.requisitionId)).data;

                string full = (string)ld["status"];


                if (full == "SUCCESSFUL")
                {
                    System.Console.WriteLine(full);
                }
                else if (full == "UNSUCCESSFUL")
                {
                    var res = await operServices.DisableAccount();

                    // The membership and requisition are cleared in Session, in currentUser and in
                    // the cache together, so later checks that read from any of the three see the
                    // user as a non-member. This happens only when the server reports success.
                    if (res.success)
                    {
                        Session.CurrentUser.membresiaId = "";
                        Session.CurrentUser.requisitionId = 0;
                        currentUser.requisitionId = 0;
                        currentUser.membresiaId = "";

                        Cache.SetCachedObject(CacheKeys.User, currentUser, 90000);
                        await DisableSolnovio();


                    }
                }
            }



        }

        /// <summary>
        /// Keeps a fixed order: loader, profile check, B2B validation, membership check, then
        /// permissions and navigation. An incomplete profile or a missing membership stops the flow
        /// before any page is pushed.
        /// </summary>
        async void ExecuteCommandCallDoctor()
        {
            UserDialogs.Instance.ShowLoading("");

            if (!await isValidProfileInfoAsync())
            {
                UserDialogs.Instance.HideLoading();
                return;
            }

         

            if (currentUser.requisitionId != 0)
            {
                await ValidateB2B();
            }

          

            UserDialogs.Instance.HideLoading();

            // Reads the membership from the cached user, which ValidateB2B has just rewritten if
            // it disabled the account. Null, empty and "NULL" all count as no membership.
            if (string.IsNullOrEmpty(Cache.GetCachedObject<User>(CacheKeys.User).membresiaId) || Cache.GetCachedObject<User>(CacheKeys.User).membresiaId == "NULL")
            {
                showJoinPop();
                UserDialogs.Instance.HideLoading();
                return;
            }




            var user = Cache.GetCachedObject<User>(CacheKeys.User);
            Session.UserForChat = user;

            // A null or empty family list sends the user straight to the chat page; any family
            // member routes through the family selector first.
            await cameraAndMicPermissionGranted((user.family == null || !(user.family.Count > 0)) ? true : false);
        }

        /// <summary>
        /// If either camera or microphone is not granted, both are requested in one call. The page
        /// is pushed only when both end up granted; otherwise the user is offered the device
        /// settings.
        /// </summary>
        async Task cameraAndMicPermissionGranted(bool withoutFamily)
        {
            var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
            var micPermisionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Microphone);


            if (cameraStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted || micPermisionStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
            {
                var resultsRecord = await CrossPermissions.Current.RequestPermissionsAsync(new[]
                {
                Plugin.Permissions.Abstractions.Permission.Camera,
                Plugin.Permissions.Abstractions.Permission.Microphone
            });
                cameraStatus = resultsRecord[Plugin.Permissions.Abstractions.Permission.Camera];
                micPermisionStatus = resultsRecord[Plugin.Permissions.Abstractions.Permission.Microphone];
            }

            if (cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted && micPermisionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
            {
                if (withoutFamily)
                {
                    await Navigation.PushAsync(new PageChatTwilio(Navigation));
                }
                else
                {
                    await Navigation.PushAsync(new PageFamilySelector(Navigation));

                }
            }
            else if(await Application.Current.MainPage.DisplayAlert("Cámara y microfóno","Para poder utilizar ésta función debes conceder los permisos de cámara y microfono por si uno de nuestros doctores desea invitarte a una videollamada", "Configuración", "Cancelar"))
            {
                // Android opens settings through the platform ISettingsService dependency; every
                // other platform opens the "app-settings:" URI.
                if (Device.RuntimePlatform == Device.Android)
                {
                    DependencyService.Get<ISettingsService>().OpenSettings();
                }
                else
                {
                    Device.OpenUri(new Uri("app-settings:"));
                }
            }
        }

        /// <summary>
        /// The first button closes the popup and opens the plans page. The second either just
        /// closes the popup when quedarseEnHome is true, or, with the default false used by every
        /// call in this class, closes it and opens the consultation map.
        /// </summary>
        async void showJoinPop(bool quedarseEnHome=false)
        {
            var join = new JoinSolnovioPopup(
            "¿Aún no eres parte de Solnovio?",
            "Con tu membresía obtén orientación médica ilimitada 24/7 sin salir de casa o continúa gratis para agendar una cita.",
            Navigation,true
            );
            join.button1.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => ExecuteCommandGotoPlansFromPop())

            });

            join.button2.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () => {
                    if (quedarseEnHome)
                    {
                        await PopupNavigation.Instance.PopAsync();
                        return;
                    }

                                        ExecuteCommandGotoMap();}

                )
            });

            await PopupNavigation.Instance.PushAsync(join);
        }

        /// <summary>
        /// Hides the cancelled-chat banner and clears the session flag as well, so the next
        /// LoadDefault does not show it again.
        /// </summary>
        void ExecuteCommandUnderstood()
        {
            isVisibleAlertCancelChat = false;
            Session.CanceledChat = false;
            OnPropertyChanged(IsVisibleAlertCancelChatPropertyName);
        }

        /// <summary>
        /// Runs from the pharmacy dialog's call button. It closes the popup, records the service on
        /// the user, registers it with the server and only then dials. An id of "7" keeps the
        /// pharmacy number, "3" picks the dentist number, and any other id falls back to the
        /// pharmacy default.
        /// </summary>
        async void ExecuteCommandOrderMedication(string serviceId)
        {
            Session.CurrentUser.hasUserCalled = false;
            await PopupNavigation.Instance.PopAsync();

            if (currentUser == null)
            {
                currentUser = Session.CurrentUser;
            }
            currentUser.serviceId = serviceId;
            Session.wasChat = false;
            var number = Endpoints.DrugStorePhone;

            switch (serviceId)
            {
                case "7":
                    number = Endpoints.DrugStorePhone;
                    break;

                case "3":
                    number = Endpoints.DentistPhone;
                    break;
            }

            UserDialogs.Instance.ShowLoading("");
            // int.Parse throws on a non-numeric serviceId; every call shown here passes "7".
            await operServices.RegisterService(int.Parse(currentUser.serviceId), Session.CurrentUser.membresiaId);
            UserDialogs.Instance.HideLoading();

            var phoneDialer = CrossMessaging.Current.PhoneDialer;
            if (phoneDialer.CanMakePhoneCall)
            {
                phoneDialer.MakePhoneCall(number, "Los usuarios con membresía premium tienen beneficios adicionales.");
                // On iOS this instance is also stored in App.HomeBind after the dialer is started.
                if (Device.RuntimePlatform == Device.iOS)
                {

                    App.HomeBind = this;
                }
            }
        }

        /// <summary>
        /// Validates the dialog's choice before sending. A negative rating asks for a score. A
        /// rating below 3 with a negative type asks for a reason. A rating below 3 with type 3
        /// stores the rating, closes the popup and shows the free-comment layout. Everything else,
        /// including any rating of 3 or more whatever the type, is sent as rating + 1, so 2 becomes
        /// 3.
        /// </summary>
        public async void ExecuteCommandSend(int rating, int type)
        {
            if (rating < 0)
            {
                UserDialogs.Instance.Toast("Debe seleccionar una calificación");
            }
            else if (rating < 3 && type < 0)
            {
                UserDialogs.Instance.Toast("Debe seleccionar una razón");

            }
            else if (rating < 3 && type == 3)
            {
                this.rating = rating;
                await PopupNavigation.Instance.PopAsync();


                IsVisibleAlertOthers = true;
                OnPropertyChanged(TextOthersPropertyName);
                OnPropertyChanged(IsVisibleAlertOthersPropertyName);
            }
            else
            {
                if (currentUser == null)
                {
                    currentUser = Session.CurrentUser;
                }
                // With no serviceId, the server call is skipped but the local reset below still
                // runs.
                if (!string.IsNullOrEmpty(currentUser.serviceId))
                {
                    UserDialogs.Instance.ShowLoading("");
                    await operServices.RateService(rating + 1, int.Parse(currentUser.serviceId), currentUser.membresiaId);
                    UserDialogs.Instance.HideLoading();
                }

                currentUser.rateService = "";
                currentUser.serviceId = "";
                await PopupNavigation.Instance.PopAsync();

                OnPropertyChanged(IsVisibleRateLayoutPropertyName);
                // After a chat, only the flag is cleared and the current page stays; otherwise
                // MainPage is replaced with a new RootPage.
                if (Session.wasChat)
                {
                    Session.wasChat = false;
                }
                else
                {
                    Application.Current.MainPage = new MasterDetail.RootPage();
                }
                // The cleared serviceId and rateService are written to the cache and put back into
                // Session so the rating prompt does not reappear.
                Cache.SetCachedObject(CacheKeys.User, currentUser, 90000);
                
                Session.CurrentUser = currentUser;
            }
        }

        void showAfterChat()
        {
            ShowBuyMedicamentoWindowAsync();

           
        }

        

        /// <summary>
        /// Sends the free-text comment path. Here the stored rating is sent with the same +1
        /// used in ExecuteCommandSend(int, int).
        /// </summary>
        async void ExecuteCommandSend()
        {
            // An empty comment only shows a toast; the rating, serviceId and visible layouts are
            // left as they are.
            if (string.IsNullOrEmpty(TextOthers))
            {
                UserDialogs.Instance.Toast("Debe escribir un comentario");
            }
            else
            {
                if (currentUser == null)
                {
                    currentUser = Session.CurrentUser;
                }
                if (!string.IsNullOrEmpty(currentUser.serviceId))
                {
                    UserDialogs.Instance.ShowLoading("");
                    var resultCalifica = await operServices.RateService(rating + 1, int.Parse(currentUser.serviceId), currentUser.membresiaId);
                    UserDialogs.Instance.HideLoading();
                    // Only a successful response shows the confirmation toast; a failed one is not
                    // reported, and the reset below runs either way.
                    if (resultCalifica.success)
                    {
                        UserDialogs.Instance.Toast("Se califico el servicio");
                    }
                }

                currentUser.rateService = "";
                currentUser.serviceId = "";
                rating = 0;


                IsVisibleAlertOthers = false;
                IsVisibleRateLayout = false;

                OnPropertyChanged(IsVisibleAlertOthersPropertyName);
                OnPropertyChanged(IsVisibleRateLayoutPropertyName);
                // After a chat, the wasChat flag is consumed and showAfterChat runs; otherwise the
                // app returns to a new RootPage.
                if (Session.wasChat)
                {
                    Session.wasChat = false;
                    showAfterChat();
                }
                else
                {
                    Application.Current.MainPage = new MasterDetail.RootPage();
                }
            }

        }

        async Task ExecuteCommandJoinClub()
        {
            await Navigation.PushAsync(new PagePlans());
        }

        async Task ExecuteCommandSchedule()
        {
            await Navigation.PushAsync(new PageConsultationMap());
        }

        /// <summary>
        /// Hides the join-club banner and raises the change directly, because the backing field is
        /// written without the property setter.
        /// </summary>
        public void hideAlertJoin()
        {
            isVisibleAlertJoinClub = false;
            OnPropertyChanged(IsVisibleAlertJoinClubPropertyName);
        }

        void ExecuteCommandNo()
        {
            IsVisibleBuyMedication = false;
            OnPropertyChanged(IsVisibleBuyMedicationPropertyName);
        }

        void ExecuteCommandCall(string texto)
        {
            Application.Current.MainPage = new MasterDetail.RootPage();
            showCallDialog(texto);
        }


        /// <summary>
        /// Pushes the pharmacy dialog. Its first button places the call for service "7", and its
        /// second closes the dialog and clears the pending serviceId.
        /// </summary>
        async void showCallDialog(string texto)
        {
            var dia = new InfoGeneralDialog(
            "Contacta con la farmacia",
            texto,
            "Regresar",
            "Llamar",
            Navigation
            );

            await PopupNavigation.Instance.PushAsync(dia);
            var tap = new TapGestureRecognizer();
            tap.Command = new Command(() => ExecuteCommandOrderMedication("7"));
            dia.button1.GestureRecognizers.Add(tap);

            var tap1 = new TapGestureRecognizer();
            tap1.Command = new Command(async () => await ExecuteCloseDialogAsync());
            dia.button2.GestureRecognizers.Add(tap1);
        }

        /// <summary>
        /// Closing the dialog also clears serviceId, so a cancelled call leaves no service pending
        /// for the rating prompt.
        /// </summary>
        async Task ExecuteCloseDialogAsync()
        {
            await PopupNavigation.Instance.PopAsync();
            if (currentUser == null)
            {
                currentUser = Session.CurrentUser;
            }
            currentUser.serviceId = "";
        }

        /// <summary>
        /// Builds and pushes the results page on the main thread; a null list opens the page with
        /// its parameterless constructor.
        /// </summary>
        void ExecuteCommandGotoResults(List<Resultado> resultados = null)
        {
            UserDialogs.Instance.ShowLoading("");
            ContentPage p = null;

            Device.BeginInvokeOnMainThread(async () =>
             {
                 if (resultados != null)
                 {
                     p = new PageResults(resultados);
                 }
                 else
                 {
                     p = new PageResults();
                 }
                 await Navigation.PushAsync(p);
             });
        }

        /// <summary>
        /// Follows the same order as the doctor call: profile check first, with no loader, then B2B
        /// validation behind a loader, then the membership check. Users without a membership are
        /// sent to WIthoutMembership. Members with a protocol monitoringPlanId get PageProtocol
        /// with its steps loaded before the push.
        /// </summary>
        public async Task ExecuteCommandGotoProtocolsAsync()
        {
            PageProtocol p;

            if (!await isValidProfileInfoAsync())
            {
                return;
            }

            UserDialogs.Instance.ShowLoading("");
            await ValidateB2B();
            UserDialogs.Instance.HideLoading();

            if (string.IsNullOrEmpty(Session.CurrentUser.membresiaId))
            {
                await WIthoutMembership();
                return;
            }
            if (Session.CurrentUser.protocol.monitoringPlanId != null && !string.IsNullOrEmpty(Session.CurrentUser.membresiaId) && currentUser.membresiaId!="NULL")
            {
                p = new PageProtocol();
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        UserDialogs.Instance.ShowLoading("Cargando pasos del protocolo\npor favor espere...");
                        await p.bind.LoadProtocols();
                        await Navigation.PushAsync(p);
                        UserDialogs.Instance.HideLoading();
                        break;

                    case Device.Android:
                    default:
                        UserDialogs.Instance.ShowLoading("Cargando pasos del protocolo\npor favor espere...");
                        // StartNew with an async lambda hands back the outer task, so this await
                        // ends once the lambda has posted its work to the main thread. The method
                        // returns before the protocols load, and the loader is hidden inside the
                        // posted block.
                        await Task.Factory.StartNew(async () =>
                        {
                            System.Console.WriteLine("Page:Start");
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                System.Console.WriteLine("Page:Loading...");
                                await p.bind.LoadProtocols();
                                await Navigation.PushAsync(p);
                                UserDialogs.Instance.HideLoading();
                                isLoading = false;
                            });
                        });
                        break;
                }
            }
            else
            {
                await WIthoutMembership();

            }

        }

        /// <summary>
        /// On iOS the push is awaited before the loader hides. On Android and other platforms the
        /// push is posted to the main thread, so the method returns, and isLoading is reset, before
        /// the page is shown.
        /// </summary>
        async Task ShowBenefits()
        {
            var page = new PaageBenefit();
         
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    UserDialogs.Instance.ShowLoading("");
                    await Navigation.PushAsync(page);
                    UserDialogs.Instance.HideLoading();
                    break;

                case Device.Android:
                default:
                    UserDialogs.Instance.ShowLoading("");
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushAsync(page);
                        UserDialogs.Instance.HideLoading();
                    });
                    break;
            }
            isLoading = false;
        }

        /// <summary>
        /// Pushes PageImc for users without a usable membership, using the same per-platform loader
        /// pattern as ShowBenefits.
        /// </summary>
        async Task WIthoutMembership()
        {
            ContentPage p;

            p = new PageImc();
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    UserDialogs.Instance.ShowLoading("");
                    await Navigation.PushAsync(p);
                    UserDialogs.Instance.HideLoading();
                    break;

                case Device.Android:
                default:
                    UserDialogs.Instance.ShowLoading("");
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushAsync(p);
                        UserDialogs.Instance.HideLoading();
                    });
                    break;
            }
            isLoading = false;
        }

        /// <summary>
        /// Opens the plans page with the "HomePage" argument, while the popup path below uses the
        /// parameterless constructor after closing the popup first.
        /// </summary>
        async void ExecuteCommandGotoPlans()
        {
            await Navigation.PushAsync(new PagePlans("HomePage"));
        }
        async void ExecuteCommandGotoPlansFromPop()
        {
            await PopupNavigation.Instance.PopAsync();
            await Navigation.PushAsync(new PagePlans());
        }

        async void ExecuteCommandGotoActiveMembership()
        {
            await Navigation.PushAsync(new PageValidationCodeB2B());
        }

        async void ExecuteCommandGotoBenefits()
        {
            await Navigation.PushAsync(new PaageBenefit());
        }

        async void ExecuteCommandGotoDentistAsync()
        {
           await Browser.OpenAsync("https://shop.dental.example/shop?agentId=solnovio", BrowserLaunchMode.SystemPreferred);
        }

        /// <summary>
        /// Pops the top popup before pushing the map, so it expects to be called from an open popup
        /// such as the join popup.
        /// </summary>
        async void ExecuteCommandGotoMap()
        {
            await PopupNavigation.Instance.PopAsync();
            await Navigation.PushAsync(new PageConsultationMap());
        }

        /// <summary>
        /// Only members get the rating window, and only when none is already open and the last
        /// service was not a chat. Convert.ToInt32 turns a null serviceId into 0 and throws on
        /// non-numeric text.
        /// </summary>
        public async void ShowCalificacionWindowAsync()
        {
            if (currentUser == null)
            {
                currentUser = Session.CurrentUser;
            }

            if (!string.IsNullOrEmpty(currentUser.membresiaId) && currentUser.membresiaId != "NULL")
            {
                if (CalificacionWindow == null && !Session.wasChat)
                {
                    once = true;
                    CalificacionWindow =
                    new CalificaDialog(navigation: Navigation,
                                       serviceId: Convert.ToInt32(Session.CurrentUser.serviceId),
                                       previousStatus: this,title: "Tu opinión nos importa",descripcion: "¿Que tan satisfactoria fue tu llamada?",membresiaId: Session.CurrentUser.membresiaId);

                    await PopupNavigation.Instance.PushAsync(CalificacionWindow);
                }
            }
            
        }
        public  async void ShowBuyMedicamentoWindowAsync()
        {
        }


        /// <summary>
        /// Returns null when the profile is complete: a phone is present, a gender is present and
        /// the birth date does not contain "0000". Otherwise it returns a Spanish sentence listing
        /// what is missing. The birth date must be non-null, because Contains is called on it
        /// directly.
        /// </summary>
        public string ShowFillData()
        {
            if (currentUser == null)
            {
                currentUser = Session.CurrentUser;
            }

            bool genero = !string.IsNullOrEmpty(currentUser.genero);

            bool fechaNac = !currentUser.fechaNac.Contains("0000");

            bool tel = !string.IsNullOrEmpty(currentUser.telefono);

            var texto = "Vemos que te hace falta ingresar ";

            // Counts the items already appended and picks the separator for the next one. Missing
            // phone and birth date with a gender gives "tu teléfono y tu fecha de nacimiento".
            // Missing all three gives "tu teléfono, tu fecha de nacimiento e indicarnos tu
            // género". Missing only the gender gives "tu género".
            var deleteText = 0;

            if (!tel || !fechaNac || !genero)
            {
                if (!tel)
                {
                    texto += "tu teléfono";
                    deleteText++;
                }


                if (!fechaNac)
                {


                    // When the gender is also missing, a comma is used here, because " e
                    // indicarnos " will join the last item.
                    if (deleteText > 0 & genero == true)
                    {
                        texto += " y ";
                    }
                    else if (deleteText > 0 && !genero)
                    {
                        texto += ", ";
                    }

                    texto += "tu fecha de nacimiento";
                    deleteText++;
                }

                if (!genero)
                {


                    if (deleteText > 0)
                    {
                        texto += " e indicarnos ";
                    }
                    texto += "tu género";
                    deleteText++;
                }
                return texto;

            }
            return null;

        }
        /// <summary>
        /// Returns true when nothing is missing. Otherwise it shows the completion dialog and
        /// returns false, which callers take as a signal to stop their flow.
        /// </summary>
        async Task<bool> isValidProfileInfoAsync()
        {
            var texto = ShowFillData();
            if (texto == null)
            {
                return true;
            }
            await showFillDialog(texto, Navigation);
            return false;

        }

        /// <summary>
        /// Static, so other pages can show the same dialog with their own navigation. The first
        /// button opens PageProfile after closing the popup, and the second only closes it. It
        /// returns true once the dialog is pushed, before the user answers.
        /// </summary>
        public static async Task<bool> showFillDialog(string texto, INavigation Navigation)
        {
            var dia = new InfoGeneralDialog(
            "Completa tu perfil",
            texto,
            "Por ahora no",
            "Continuar",
            Navigation
            );

            await PopupNavigation.Instance.PushAsync(dia);
            var tap = new TapGestureRecognizer();
            tap.Command = new Command(async () => await ExecuteCommandCompleteProfile(Navigation));
            dia.button1.GestureRecognizers.Add(tap);

            var tap1 = new TapGestureRecognizer();
            tap1.Command = new Command(async () => await ExecuteCloseCompleteDialogAsync());
            dia.button2.GestureRecognizers.Add(tap1);

            return true;
        }

        static async Task ExecuteCloseCompleteDialogAsync()
        {
           
            await PopupNavigation.Instance.PopAsync();

        }

        static async Task ExecuteCommandCompleteProfile(INavigation Navigation)
        {
            await PopupNavigation.Instance.PopAsync();
            await Navigation.PushAsync(new PageProfile());
        }
        #endregion

        #region IPopupPageImplementation

        /// <summary>
        /// Called when the rating dialog finishes. It clears the window reference so a later rating
        /// can open a new dialog, drops the session serviceId, and pops the top popup.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
           
                CalificacionWindow = null;
                Session.CurrentUser.serviceId = null;


            await PopupNavigation.Instance.PopAsync();

        }

        /// <summary>
        /// Cancelling the rating dialog changes nothing here, so CalificacionWindow keeps its
        /// value.
        /// </summary>
        public Task OnCancelAsync(object obj = null, int status = 0)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Empty completion callback.
        /// </summary>
        public void OnComplete()
        {
        }

        /// <summary>
        /// Takes the loader and returns at once without using it.
        /// </summary>
        public Task OnStartLoad(LoaderDialog loader)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Popup failures are ignored and a completed task is returned.
        /// </summary>
        public Task OnFail(IPopupPage page, int status)
        {
            return Task.CompletedTask;
        }
        #endregion
    }
}
