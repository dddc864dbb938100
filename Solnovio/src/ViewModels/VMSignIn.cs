/*
 * Runs the sign-in screen: it takes a user name and password or starts Apple or Facebook sign-in,
 * calls the backend, and on success builds a User, stores it in Melveto.Session and the cache,
 * then replaces the main page with RootPage. Password sign-in goes LoadDataSign → ProcessLogin,
 * which may pass through a two-factor page or an activation prompt before SetUserData finishes the
 * login. Social sign-in posts the provider's email and id to SignIn and either fills the cached
 * user or, when the call fails, sends the user to PageRegistation. Each successful path loads
 * membership, B2B logo and protocol data when a membership exists, sends the cached device token,
 * and loads the family list. ValidarMembresiB2B reads the user back from the cache, so its callers
 * write the cache first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.MasterDetail;
using SolnoVio.Models;
using SolnoVio.Pages.Registry;
using SolnoVio.Pages.TwoFactor;
using SolnoVio.ViewModels.TwoFactor;
using SolnoVio.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.FacebookClient;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class VMSignIn : ViewModelMaster
    {
        /// <summary>
        /// Backing fields for AccountLocked and IsAccountLocked; they are two independent flags,
        /// each raising its own change notification.
        /// </summary>
        bool accountLocked;
        bool isaccountlocked;
        /// <summary>
        /// Set to true by LoadDataFacebook once the Facebook login completes; it is a plain
        /// auto-property, so bindings are not notified.
        /// </summary>
        public bool IsLoggedIn { get; set; }
        /// <summary>
        /// Runs LoadData; LoadDataFacebook executes it after a completed Facebook login, and
        /// Command does not await the task, so execution returns before the profile is processed.
        /// </summary>
        public Command OnLoadDataCommand { get; set; }
        public FacebookProfile Profile { get; set; }

        ICommand appleSignInCommand;
        public ICommand AppleSignInCommand
        {
            get => appleSignInCommand;
            set
            {
                appleSignInCommand = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Raises OnPropertyChanged on every set, including when the value is unchanged.
        /// </summary>
        public bool AccountLocked
        {
            get => accountLocked;
            set
            {
                accountLocked = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Set to true by LoadDataSign when the login service reports LoginState.Blocked, so a
        /// bound view can react to the locked account.
        /// </summary>
        public bool IsAccountLocked
        {
            get => isaccountlocked;
            set
            {
                isaccountlocked = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// One Operations instance per view model, shared by every backend call in this class.
        /// </summary>
        private readonly IOperations operServices = new Operations();
        /// <summary>
        /// Permissions requested from CrossFacebookClient in LoadDataFacebook.
        /// </summary>
        private string[] permisions = { "email", "public_profile" };
        /// <summary>
        /// Stores the navigation stack that the sign-in, registration, back and unlock flows push
        /// onto and pop from, then wires the commands created eagerly; the remaining commands are
        /// created lazily by their getters.
        /// </summary>
        public VMSignIn(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
            UnlockAccountCommand = new Command(UnlockAccount_Command);

            OnLoadDataCommand = new Command(async () =>
            {
                await LoadData();
            });
            AppleSignInCommand = new Command(AppleSignInCommand_Command);
        }

        /// <summary>
        /// Apple sign-in: it gets an account from the platform service, tries a backend SignIn with
        /// its email and id, and either completes the session or pre-fills the cached user and
        /// opens registration.
        /// </summary>
        private async void AppleSignInCommand_Command(object obj)
        {
            // The loading dialog is hidden both on the early return below and at the end of the
            // method.
            UserDialogs.Instance.ShowLoading();

            // A null account ends the flow with no message, so the user just stays on the sign-in
            // page.
            var account = await DependencyService.Get<IPlatformSignInService>()?.SignInAsync();
            if (account == null)
            {
                UserDialogs.Instance.HideLoading();
                return;
            }

            // The cached User object is filled in place in both branches and then written back
            // under the same key.
            var User = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);

            // The Apple user id is sent in the facebookid field, the same payload shape LoadData
            // uses for Facebook.
            var userData = new
            {
                email = account.Email,
                facebookid = account.UserId
            };
            var result = await operServices.SignIn(userData);

            // A successful SignIn means the backend knows this email and id; its data object
            // supplies every profile field read below.
            if (result.success)
            {
                User.usuarioId = (string)result.data["usuarioId"];
                User.username = (string)result.data["email"];
                User.email = (string)result.data["email"];
                User.membresiaId = (string)result.data["membresiaId"];
                User.membresiaPadre = (string)result.data["padreId"];
                User.nombre = (string)result.data["nombre"];
                User.crmId = (string)result.data["crmId"];
                User.apPaterno = (string)result.data["apPaterno"];
                User.apMaterno = (string)result.data["apMaterno"];
                // The date is re-formatted as dd/MM/yyyy, e.g. 5 March 1990 becomes "05/03/1990",
                // the format SetUserData also produces.
                User.fechaNac = ((DateTime)result.data["fechaNac"]).ToString("dd/MM/yyyy");
                User.telefono = (string)result.data["telefono"];
                User.genero = (string)result.data["genero"];
                User.password = (string)result.data["password"];
                User.country = (string)result.data["country"];
                User.state = (string)result.data["state"];
                User.city = (string)result.data["city"];
                User.colony = (string)result.data["colony"];
                User.address = (string)result.data["address"];
                User.codepost = (string)result.data["codepost"];
                User.codigo = (string)result.data["codigo"];
                User.appleToken = account.Token;
                User.appleId = account.UserId;
                User.onSession = true;
                User.ehtId = (string)result.data["ehtId"];
                User.ehtToken = (string)result.data["ethToken"];
                User.token = (string)result.data["token"];
                User.tokenSurvey = (string)result.data["hraToken"];
                User.encuestaId = (string)result.data["encuestaId"];

                // Constructing JwtSecurityToken only decodes the token; ValidTo is its exp claim
                // as a UTC DateTime, stored so the expiry can be checked later.
                var token = new JwtSecurityToken(User.token);
                User.tokenExpiration = token.ValidTo;

                // The session holds the new user before the membership, protocol and family
                // requests below are made.
                Melveto.Session.CurrentUser = User;

                // A membership id of empty, null or the literal string "NULL" means no membership,
                // and the whole membership block is skipped.
                if (!string.IsNullOrEmpty(User.membresiaId) && !User.membresiaId.Equals("NULL"))
                {
                    OperResult<Models.Membership> getResult1 = await operServices.getMembershipDetail(User.membresiaId);
                    if (getResult1.data != null)
                    {
                        User.tipoMembresia = getResult1.data.tipoMembresia;
                        User.requisitionId = getResult1.data.requisitionId;
                        // A requisition id of 0 means no B2B requisition; a non-zero id triggers
                        // the logo request.
                        if (User.requisitionId != 0)
                        {
                            var imgResult = await operServices.GetImageB2B(User.requisitionId);
                            Console.WriteLine(JsonConvert.SerializeObject(imgResult));
                            // The logo is kept only when portal.brand exists and its logo is
                            // non-empty, so logoB2B keeps its earlier value otherwise.
                            if (imgResult.data["portal"]["brand"] != null && !String.IsNullOrEmpty((string)imgResult.data["portal"]["brand"]["logo"]))
                            {
                                User.logoB2B = (string)imgResult.data["portal"]["brand"]["logo"];
                            }
                        }
                    }
                    // The protocol is requested only for users with a membership; a null data
                    // leaves the protocol unchanged.
                    var protocolResponse = await operServices.GetProtocol();
                    if (protocolResponse.data != null)
                    {
                        User.protocol = new Models.Protocol()
                        {
                            monitoringPlanId = (string)protocolResponse.data["monitoringPlanId"],
                            nombre = (string)protocolResponse.data["nombre"]
                        };
                    }
                }

                // When a device token is cached in AppConfig, it is sent to the backend as
                // firebaseid; the update's result is not checked.
                if (!string.IsNullOrEmpty(Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken))
                {
                    var dataFirebase = new
                    {
                        firebaseid = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken
                    };
                    result = await operServices.UpdateUserAccount(dataFirebase);
                }

                // A failed or empty family response still yields an empty list, so callers of
                // Session.Family never see null from this path.
                var responseFamily = await operServices.GetFamily();
                if (responseFamily.data != null && responseFamily.success)
                {
                    User.family = Melveto.Session.Family = responseFamily.data;
                }
                else
                {
                    User.family = Melveto.Session.Family = new List<User>();
                }

                // The user is cached with the 90000 duration used for every cache write in this
                // class.
                Melveto.Cache.SetCachedObject(CacheKeys.User, User, 90000);
                Melveto.Session.CurrentUser = User;
                // AppConfig is overwritten with a new instance after the device token has been
                // sent.
                Melveto.Cache.SetCachedObject(CacheKeys.AppConfig, new AppConfig(), 90000);

                // Setting MainPage replaces the whole navigation stack, so the sign-in page cannot
                // be returned to with Back.
                Application.Current.MainPage = new RootPage();
            }

            else
            {
                // The SignIn call failed, so the Apple email, name, id and token pre-fill the
                // cached user for registration.
                User.username = account.Email;
                User.nombre = account.Name;
                User.email = account.Email;
                User.appleId = account.UserId;
                User.appleToken = account.Token;
                Melveto.Cache.SetCachedObject(CacheKeys.User, User, 90000);
                // The cache write just above must come first because ValidarMembresiB2B reads the
                // user from the cache.
                await ValidarMembresiB2B();
                await Navigation.PushAsync(new PageRegistation());
            }
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Re-entry guard for the password and Facebook sign-in commands; IsBusy guards the
        /// navigation commands instead.
        /// </summary>
        bool isloading;

        bool isVisibleSuccessLayout;

        /// <summary>
        /// Its setter stores the value without OnPropertyChanged, so code-side changes do not
        /// refresh a bound view.
        /// </summary>
        public bool IsVisibleSuccessLayout
        {
            get => isVisibleSuccessLayout;

            set
            {
                isVisibleSuccessLayout = value;
            }
        }

        /// <summary>
        /// Name constants for the bindable properties, matching the property names as strings.
        /// </summary>
        public const string IsVisibleSuccessLayoutPropertyName = "IsVisibleSuccessLayout";

        Command unlockAccountCommand;
        public Command UnlockAccountCommand
        {
            get => unlockAccountCommand;
            set
            {
                unlockAccountCommand = value;
                OnPropertyChanged();
            }
        }


        string textUserName;

        /// <summary>
        /// Bound from the entry field; the setter does not notify, so the value flows from view to
        /// view model only. SetUserData stores it as the user's username.
        /// </summary>
        public string TextUserName
        {
            get => textUserName;

            set
            {
                textUserName = value;
            }
        }

        public const string TextUserNamePropertyName = "TextUserName";

        string textPassword;

        /// <summary>
        /// Read by LoadDataSign and stored as the user's password by SetUserData; like TextUserName
        /// it does not notify.
        /// </summary>
        public string TextPassword
        {
            get => textPassword;

            set
            {
                textPassword = value;
            }
        }

        public const string TextPasswordPropertyName = "TextPassword";

        Command commandBack;

        /// <summary>
        /// Created once on first access and then reused, so every binding receives the same Command
        /// instance.
        /// </summary>
        public Command CommandBack
        {
            get
            {
                return commandBack ??
                    (commandBack = new Command(async () => await ExecuteCommandBack()));
            }
        }

        public const string CommandBackPropertyName = "CommandBack";

        Command commandForgotPassword;

        public Command CommandForgotPassword
        {
            get
            {
                return commandForgotPassword ??
                    (commandForgotPassword = new Command(async () => await ExecuteCommandForgotPassword()));
            }
        }

        public const string CommandForgotPasswordPropertyName = "CommandForgotPassword";

        Command commandSignIn;

        /// <summary>
        /// The lambda does not await ExecuteCommandSignIn, so the command returns as soon as the
        /// task starts.
        /// </summary>
        public Command CommandSignIn
        {
            get
            {
                return commandSignIn ??
                    (commandSignIn = new Command(() => ExecuteCommandSignIn()));
            }
        }

        public const string CommandSignInPropertyName = "CommandSignIn";

        Command commandSignInFacebook;

        public Command CommandSignInFacebook
        {
            get
            {
                return commandSignInFacebook ??
                    (commandSignInFacebook = new Command(async () => await ExecuteCommandSignInFacebook()));
            }
        }

        public const string CommandSignInFacebookPropertyName = "CommandSignInFacebook";

        public void LoadDefault()
        {
        }

        /// <summary>
        /// IsBusy stops a second tap from pushing another page while this push is awaited; it is
        /// reset once the push completes.
        /// </summary>
        private async Task ExecuteCommandForgotPassword()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            await Navigation.PushAsync(new UnlockAccountPage()
            {
                Title = "Recuperar contraseña",
                BindingContext = new UnlockAccountViewModel
                {
                    Description = "Ingresa tu correo electrónico y te enviaremos un código de verificación para recuperar tu contraseña.",
                    HasTitle = false,
                    ConfirmIdentityTitle = "Recuperar contraseña",
                    NewPasswordTitle = "Recuperar contraseña"
                }
            });

            IsBusy = false;
        }

        /// <summary>
        /// Password sign-in: it checks both fields, takes the isloading guard, shows the loading
        /// dialog and runs LoadDataSign.
        /// </summary>
        private async Task ExecuteCommandSignIn()
        {
            // The non-short-circuit | evaluates both checks, but the result matches ||: either
            // field empty shows the toast and stops.
            if (string.IsNullOrEmpty(textPassword) | string.IsNullOrEmpty(textUserName))
            {
                UserDialogs.Instance.Toast("Todos los datos son necesarios");
                return;
            }
            if (isloading)
            {
                return;
            }
            isloading = true;

            // On iOS LoadDataSign is awaited directly; on Android and any other platform it is
            // queued on the main thread with BeginInvokeOnMainThread, which returns without
            // waiting for it.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    UserDialogs.Instance.ShowLoading("");                    
                    await LoadDataSign();
                    UserDialogs.Instance.HideLoading();
                    break;
                case Device.Android:
                default:
                    UserDialogs.Instance.ShowLoading("");
                    Device.BeginInvokeOnMainThread(async () =>
                                                       {
                                                           await LoadDataSign();
                           UserDialogs.Instance.HideLoading();
                       });
                    break;
            }
            isloading = false;
        }

        /// <summary>
        /// Facebook sign-in: isloading is reset at the end of LoadDataFacebook rather than here,
        /// after the Facebook login dialog has returned.
        /// </summary>
        private async Task ExecuteCommandSignInFacebook()
        {
            if (isloading)
            {
                return;
            }
            isloading = true;

            switch (Device.RuntimePlatform)
            {
                // On iOS no loading dialog is shown here; LoadDataFacebook still calls HideLoading
                // for each status it handles.
                case Device.iOS:
                    await LoadDataFacebook();
                    break;
                case Device.Android:
                default:
                    UserDialogs.Instance.ShowLoading("");
                    Device.BeginInvokeOnMainThread(async () =>
                       {
                           await LoadDataFacebook();
                           UserDialogs.Instance.HideLoading();
                       });
                    break;
            }
        }

        /// <summary>
        /// Re-checks the B2B requisition of the cached user: SUCCESSFUL only logs, UNSUCCESSFUL
        /// disables the account and clears the membership, and any other status changes nothing.
        /// </summary>
        private async Task ValidarMembresiB2B()
        {
            var User = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            // Users without a requisition (id 0) skip the status request entirely.
            if (User.requisitionId != 0)
            {
                //Validar que siga activa
                var status = await operServices.GetCandidatesRPM(User.requisitionId);
                String rpmStatus = (string)status.data["status"];
                if (rpmStatus == "SUCCESSFUL")
                {
                    Console.WriteLine(rpmStatus);
                }
                else if (rpmStatus == "UNSUCCESSFUL")
                {
                    // The membership is cleared only when DisableAccount succeeds; on failure
                    // session and cache are left unchanged.
                    var response2 = await operServices.DisableAccount();
                    if (response2.success)
                    {
                        // Both the session user and the cached copy are cleared and the cache is
                        // rewritten, so the next read sees no membership.
                        Melveto.Session.CurrentUser.membresiaId = "";
                        Melveto.Session.CurrentUser.requisitionId = 0;
                        User.requisitionId = 0;
                        User.membresiaId = "";
                        Melveto.Cache.SetCachedObject(CacheKeys.User, User, 90000);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the platform login service with the entered credentials and dispatches on the
        /// returned LoginState.
        /// </summary>
        async Task LoadDataSign()
        {
            // Without a registered IAccountLoginService the method returns silently, so no alert
            // is shown.
            var accountLoginService = DependencyService.Get<IAccountLoginService>();
            if (accountLoginService == null)
            {
                return;
            }
            // The service is configured by chaining SetUserName and SetPassword before Execute,
            // which yields the login state.
            var loginState = await accountLoginService.SetUserName(TextUserName).SetPassword(TextPassword).Execute();
            // GetResponse is read after Execute, so it holds the response of this login attempt;
            // the message and the data for ProcessLogin come from it.
            var response = accountLoginService.GetResponse();
            switch (loginState)
            {
                case LoginState.OK:
                    await this.ProcessLogin(response);
                    break;
                case LoginState.Failed:
                    UserDialogs.Instance.Alert(response.Message, "Atención", "Aceptar");
                    break;
                case LoginState.Blocked:
                    // A blocked account shows the explanation and sets IsAccountLocked; no session
                    // data is stored.
                    UserDialogs.Instance.Alert("Tu cuenta ha sido bloqueada por superar el número máximo de intentos fallidos de inicio de sesión. Si deseas desbloquear tu cuenta da clic en el enlace Desbloquear mi cuenta. Te enviaremos un código de verificación para que puedas acceder nuevamente.", "Cuenta bloqueada", "Aceptar");
                    IsAccountLocked = true;
                    break;
                // App errors and unknown states reset the guard and hide the loading dialog before
                // awaiting the alert, so the dialog does not stay over it.
                case LoginState.AppError:
                default:
                    isloading = false;
                    UserDialogs.Instance.HideLoading();
                    await UserDialogs.Instance.AlertAsync("Usuario y/o Password incorrecto");
                    break;
            }
        }

        /// <summary>
        /// Decides how a successful password login proceeds: straight to the 2FA code page,
        /// straight to SetUserData, or through a popup offering to turn on 2FA.
        /// </summary>
        async Task ProcessLogin(LoginResponse response)
        {
            if (response.Metadata.The2Fa.IsUsing)
            {
                // The account already uses 2FA, so the code page is pushed; SetUserData runs only
                // from its Completed callback after the code is confirmed.
                await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new TwoFactorAuthenticationPage
                {
                    BindingContext = new TwoFactorAuthenticationViewModel(true, response.Data["email"])
                    {
                        Email = response.Data["email"],
                        Completed = async () =>
                        {
                            //Regresando a login
                            try
                            {
                                // A failed pop is ignored so the session is still completed.
                                await Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync();
                            }
                            catch
                            {
                            }
                            IsBusy = true;
                            await this.SetUserData(response);
                            IsBusy = false;
                        }
                    }
                });
                return;
            }

            // The 2FA date is parsed with the current culture; when it cannot be parsed, ten
            // seconds ago is used, so the check below fails and the activation popup is shown.
            if (!DateTime.TryParse(response.Metadata.The2Fa.DateTime, out DateTime value))
            {
                value = DateTime.Now.AddSeconds(-10);
            }
            // A date later than now skips the popup, e.g. a parsed date one day in the future logs
            // the user in directly, while any past date shows the popup.
            if (value.Ticks > DateTime.Now.Ticks)
            {
                await this.SetUserData(response);
                return;
            }

            // Both popup commands receive the same response, and each hides the popup before
            // acting.
            await DependencyService.Get<IConfirmationPopup>().Show("Autenticación de dos pasos", "Hemos detectado que aún no activas la autenticación de dos factores. La autenticación de dos factores es una medida de protección adicional para tu cuenta de Solnovio, diseñada para garantizar que únicamente tú puedas acceder a tu cuenta, aunque alguien más conozca tu contraseña. Cuando inicies sesión, deberás ingresar el código de seguridad del método de autenticación de dos factores. Tras ingresar el código, iniciarás sesión en tu cuenta.", "Activarlo ahora", "Después", new Command<LoginResponse>(SkipT2Factor), new Command<LoginResponse>(ActivateT2Factor), response, response);
        }

        /// <summary>
        /// async void popup command: it tells the 2FA service to skip activation for this token,
        /// then completes the login.
        /// </summary>
        private async void SkipT2Factor(LoginResponse response)
        {
            await DependencyService.Get<IConfirmationPopup>().Hide();
            IsBusy = true;
            var token = "";
            // Any exception reading the token is swallowed, leaving it as an empty string that is
            // still passed to Skip2FA.
            try
            {
                token = response.Data["token"];
            }
            catch
            {
            }
            // SetUserData runs after Skip2FA is awaited, whatever it did.
            await DependencyService.Get<I2FAService>().SetToken(token).Skip2FA();
            await this.SetUserData(response);
            IsBusy = false;
        }

        /// <summary>
        /// Turns 2FA on for the token in the response; on success the code page is pushed and the
        /// login completes only from its Completed callback.
        /// </summary>
        private async void ActivateT2Factor(LoginResponse response)
        {
            await DependencyService.Get<IConfirmationPopup>().Hide();
            IsBusy = true;
            var token = "";
            var email = "";
            // Missing values are swallowed, leaving token and email as empty strings.
            try
            {
                token = response.Data["token"];
                email = response.Data["email"];
            }
            catch
            {
            }
            // Enable2FA returns whether activation worked; false shows the alert and leaves the
            // user on the current page without a session.
            var response2 = await DependencyService.Get<I2FAService>().SetToken(token).Enable2FA();
            if (response2)
            {
                await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new TwoFactorAuthenticationPage
                {
                    BindingContext = new TwoFactorAuthenticationViewModel(true, email)
                    {
                        Email = email,
                        Completed = async () =>
                        {
                            //Regresando a login
                            try
                            {
                                await Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync();
                            }
                            catch
                            {
                            }
                            IsBusy = true;
                            await this.SetUserData(response);
                            IsBusy = false;
                        }
                    }
                });
            }
            else
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "No podemos activar la doble verificación", "Aceptar");
            }
            IsBusy = false;
        }

        /// <summary>
        /// Builds the User from the password-login response, stores it in the session, loads
        /// membership, protocol, family and survey data, caches it, re-checks the B2B status, and
        /// replaces the main page.
        /// </summary>
        async Task SetUserData(LoginResponse response)
        {
            // A failed parse leaves value as DateTime.MinValue, which formats as "01/01/0001".
            DateTime.TryParse(response.Data["fechaNac"], out DateTime value);
            string padreId = null;
            // padreId is optional in the response and stays null when absent, while the other keys
            // are read directly.
            if (response.Data.ContainsKey("padreId"))
            {
                padreId = response.Data["padreId"];
            }

            // When the returned birth date contains "0000", the fixed date "16/08/1992" is stored
            // instead of the parsed value.
            var user = new User()
            {
                usuarioId = response.Data["usuarioId"],
                nombre = response.Data["nombre"],
                email = response.Data["email"],
                membresiaId = response.Data["membresiaId"],
                membresiaPadre = padreId,
                crmId = response.Data["crmId"],
                apPaterno = response.Data["apPaterno"],
                apMaterno = response.Data["apMaterno"],
                fechaNac = response.Data["fechaNac"].Contains("0000") ? "16/08/1992" : value.ToString("dd/MM/yyyy")
            };

            // fechaNac is always dd/MM/yyyy here, so ParseExact with the invariant culture
            // succeeds; the age is stored as a string.
            user.edad = DateDiffYears(DateTime.ParseExact(user.fechaNac, "dd/MM/yyyy", CultureInfo.InvariantCulture), DateTime.Now);
            // An empty gender becomes null.
            user.genero = string.IsNullOrEmpty(response.Data["genero"]) ? null : response.Data["genero"];
            // The credentials typed on this page are stored on the user as entered.
            user.username = textUserName;
            user.password = textPassword;
            user.telefono = response.Data["telefono"];
            user.ehtId = response.Data["ehtId"];
            user.ehtToken = response.Data["ethToken"];
            user.tokenSurvey = response.Data["hraToken"];
            user.fotoURL = response.Data["fotoURL"];
            user.token = response.Data["token"];
            user.encuestaId = response.Data["encuestaId"];
            user.onSession = true;

            var token = new JwtSecurityToken(user.token);
            user.tokenExpiration = token.ValidTo;

            // The session holds the new user before the Firebase refresh and the follow-up
            // requests.
            Melveto.Session.CurrentUser = user;
            
            Accesibility.FireBaseRefresh();
            Melveto.Session.IsOwner = true;

            // Same membership gate as the social flows: empty or the literal "NULL" skips the
            // membership, logo and protocol requests.
            if (!string.IsNullOrEmpty(user.membresiaId) && !user.membresiaId.Equals("NULL"))
            {
                var doctorsResponse = await operServices.getMembershipDetail(user.membresiaId);
                if (doctorsResponse.data != null)
                {
                    user.tipoMembresia = doctorsResponse.data.tipoMembresia;
                    user.requisitionId = doctorsResponse.data.requisitionId;
                    if (user.requisitionId != 0)
                    {
                        var imgResult = await operServices.GetImageB2B(user.requisitionId);
                        Console.WriteLine(JsonConvert.SerializeObject(imgResult));
                        if (imgResult.data["portal"]["brand"] != null && !String.IsNullOrEmpty((string)imgResult.data["portal"]["brand"]["logo"]))
                        {
                            user.logoB2B = (string)imgResult.data["portal"]["brand"]["logo"];
                        }
                    }
                }
                var protocolResponse = await operServices.GetProtocol();
                if (protocolResponse.data != null)
                {
                    user.protocol = new Models.Protocol()
                    {
                        monitoringPlanId = (string)protocolResponse.data["monitoringPlanId"],
                        nombre = (string)protocolResponse.data["nombre"]
                    };
                }
            }
            // The family list is requested here but applied to the user and session after the
            // survey step.
            var responseFamily = await operServices.GetFamily();

            //Comprobamos que existe token de firebase
            var deviceToken = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken;
            if (!string.IsNullOrEmpty(deviceToken))
            {
                var dataFirebase = new
                {
                    firebaseid = deviceToken
                };
                await operServices.UpdateUserAccount(dataFirebase);
            }
            // The survey step runs only with a membership and a survey id that is neither empty
            // nor "NULL"; Convert.ToInt32 throws FormatException on a non-numeric id.
            if (!string.IsNullOrEmpty(user.encuestaId) && !string.IsNullOrEmpty(user.membresiaId) && !user.encuestaId.Equals("NULL"))
            {
                await this.getSurveyResults(Convert.ToInt32(user.encuestaId));
            }
            // A failed or empty family response becomes an empty list for both the user and the
            // session.
            user.family = Melveto.Session.Family = (responseFamily.success && responseFamily.data != null) ? responseFamily.data : new List<User>();
            // The cache must be written before ValidarMembresiB2B, which reads the user back from
            // it.
            Melveto.Cache.SetCachedObject(CacheKeys.User, user, 90000);
            await ValidarMembresiB2B();
            Application.Current.MainPage = new RootPage();
        }

        /// <summary>
        /// Whole years between two dates, returned as a string; the count drops by one if the end
        /// date falls before the anniversary in its year.
        /// </summary>
        public static string DateDiffYears(DateTime startDate, DateTime endDate)
        {
            int years = endDate.Year - startDate.Year;

            // E.g. start 2000-08-16, end 2024-08-10: 24 years, same month and day 10 < 16, so 23.
            // An end month before the start month also subtracts one.
            if ((startDate.Month == endDate.Month && endDate.Day < startDate.Day) || (endDate.Month < startDate.Month))
                years--;

            return years.ToString();
        }

        /// <summary>
        /// Shows the Facebook login dialog with the requested permissions; on completion the
        /// profile work is handed to OnLoadDataCommand, and every other status just closes the
        /// loading dialog.
        /// </summary>
        private async Task LoadDataFacebook()
        {
            var data = await CrossFacebookClient.Current.LoginAsync(permisions);

            switch (data.Status)
            {
                case FacebookActionStatus.Completed:
                    IsLoggedIn = true;
                    // LoadData is started through the command and not awaited, so the loading
                    // dialog is hidden right after it starts.
                    OnLoadDataCommand.Execute(null);
                    UserDialogs.Instance.HideLoading();
                    break;
                case FacebookActionStatus.Canceled:
                    UserDialogs.Instance.HideLoading();
                    break;
                case FacebookActionStatus.Unauthorized:
                    await Application.Current.MainPage.DisplayAlert("Unauthorized", data.Message, "Ok");
                    UserDialogs.Instance.HideLoading();
                    break;
                case FacebookActionStatus.Error:
                    await Application.Current.MainPage.DisplayAlert("Error", data.Message, "Ok");
                    UserDialogs.Instance.HideLoading();
                    break;
            }
            // The guard is cleared for each status, including cancel and error, so the user can
            // try again.
            isloading = false;
        }

        /// <summary>
        /// Pops this page and hides any loading dialog that may still be showing.
        /// </summary>
        private async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Loads the weight and health survey results onto the session user, then asks the backend
        /// to assign a protocol built from the health results.
        /// </summary>
        private async Task getSurveyResults(int id)
        {
            Peso peso = new Peso();
            //Pesos
            ServicesFactory factory = new ServicesFactory();
            // Credentials are refreshed before the survey requests are made.
            await factory.RefreshCredentials();
            var result = await operServices.getWeightSurvey();
            // On failure the weight results are left unchanged and the health step still runs.
            if (result.success)
            {
                peso.risk = (string)result.data["data"]["risk"];
                peso.color = (string)result.data["data"]["color"];
                peso.title = (string)result.data["data"]["title"];
                peso.message = (string)result.data["data"]["message"];
                Melveto.Session.CurrentUser.weightResults = peso;
            }
            //Enfermedades
            //Obtenemos el resultado           
            var result2 = await operServices.getRiesgoSurvey(id);
            // A null or failed health result skips the protocol assignment, leaving the protocol
            // from GetProtocol in place.
            if (result2 != null && result2.success)
            {
                var resultados = ((JArray)result2.data["get"]).ToObject<List<Resultado>>();
                Melveto.Session.CurrentUser.healthResults = resultados;
                //Generamos protocolo
                List<object> enfermedades = new List<object>();
                List<object> riesgos = new List<object>();
                object protocoldata = null;
                // Users under 12 are sent with gender "N"; edad is the string from DateDiffYears,
                // parsed back to an int.
                var gender = Convert.ToInt32(Melveto.Session.CurrentUser.edad) < 12 ? "N" : Melveto.Session.CurrentUser.genero;
                //Condiciones para segmentar
                if (resultados.Count > 0)
                {
                    // Only the first result is used for the protocol request.
                    var resultado = resultados[0];
                    // Diseases take precedence: risks are sent only when the first result has no
                    // diseases, so at most one of the two lists is non-empty.
                    if (resultado.enfermedades.Count > 0)
                    {
                        foreach (var item in resultado.enfermedades)
                        {
                            enfermedades.Add(new
                            {
                                enfermedad = item.id_enfermedad
                            });
                        }
                    }
                    else if (resultado.riesgos.Count > 0)
                    {
                        foreach (var item in resultado.riesgos)
                        {
                            riesgos.Add(new
                            {
                                enfermedad = item.id_enfermedad,
                                tipoRiesgo = string.IsNullOrEmpty(item.tipo_mensaje) ? "bajo" : item.tipo_mensaje.ToLower()
                            });
                        }
                    }
                    // The payload always includes both lists, even when both are empty.
                    protocoldata = new
                    {
                        enfermedades = enfermedades,
                        riesgos = riesgos,
                        genero = gender
                    };
                }
                else
                {
                    // With no results, only the gender is sent.
                    protocoldata = new
                    {
                        genero = gender
                    };
                }

                // On success the assigned protocol replaces any protocol stored earlier on the
                // session user.
                var protoResult = await operServices.AssignProtocol(protocoldata);
                if (protoResult.success)
                {
                    Melveto.Session.CurrentUser.protocol = new Models.Protocol()
                    {
                        monitoringPlanId = (string)protoResult.data["monitoringPlanId"],
                        nombre = (string)protoResult.data["nombre"]
                    };
                }
            }
        }

        /// <summary>
        /// Reads the Facebook profile, logs out of the Facebook client, and tries a backend SignIn
        /// with the email and id; success completes the session, failure pre-fills the cached user
        /// and opens registration.
        /// </summary>
        public async Task LoadData()
        {
            // The data comes back as a JSON string parsed below; the id, name, email and
            // picture.data.url fields are read from it.
            var result = await CrossFacebookClient.Current.RequestUserDataAsync(new string[] { "id", "name", "email", "picture", "cover", "friends" }, new string[] { });

            JObject resultJson = JObject.Parse(result.Data);

            var profile = new FacebookProfile()
            {
                id = resultJson["id"].ToString(),
                name = resultJson["name"].ToString(),
                picture = new UriImageSource()
                {
                    Uri = new Uri(string.Format("{0}", resultJson["picture"]["data"]["url"]))
                },
                email = resultJson["email"].ToString()
            };

            // The Facebook session is closed once the profile has been read; only the profile
            // values are used from here on.
            CrossFacebookClient.Current.Logout();

            var User = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);

            // The same payload shape as the Apple flow: email plus the provider id in facebookid.
            var userData = new
            {
                email = profile.email,
                facebookid = profile.id
            };
            var result1 = await operServices.SignIn(userData);

            if (result1.success)
            {
                User.usuarioId = (string)result1.data["usuarioId"];
                User.username = (string)result1.data["email"];
                User.email = (string)result1.data["email"];
                User.membresiaId = (string)result1.data["membresiaId"];
                User.membresiaPadre = (string)result1.data["padreId"];
                User.nombre = (string)result1.data["nombre"];
                User.crmId = (string)result1.data["crmId"];
                User.apPaterno = (string)result1.data["apPaterno"];
                User.apMaterno = (string)result1.data["apMaterno"];
                // Formatted as dd/MM/yyyy, the format used by the other sign-in paths.
                User.fechaNac = ((DateTime)result1.data["fechaNac"]).ToString("dd/MM/yyyy");
                User.telefono = (string)result1.data["telefono"];
                User.genero = (string)result1.data["genero"];
                User.password = (string)result1.data["password"];
                User.country = (string)result1.data["country"];
                User.state = (string)result1.data["state"];
                User.city = (string)result1.data["city"];
                User.colony = (string)result1.data["colony"];
                User.address = (string)result1.data["address"];
                User.codepost = (string)result1.data["codepost"];
                User.codigo = (string)result1.data["codigo"];
                User.facebookToken = profile.tokenFacebook;
                User.facebookId = profile.id;
                User.onSession = true;
                // The photo comes from the Facebook picture URL, not from the backend response.
                User.fotoURL = profile.picture.Uri.ToString();
                User.ehtId = (string)result1.data["ehtId"];
                User.ehtToken = (string)result1.data["ethToken"];
                User.token = (string)result1.data["token"];
                User.tokenSurvey = (string)result1.data["hraToken"];
                User.encuestaId = (string)result1.data["encuestaId"];

                var token = new JwtSecurityToken(User.token);
                User.tokenExpiration = token.ValidTo;

                Melveto.Session.CurrentUser = User;

                // Users without a membership (empty or "NULL") skip the membership, logo and
                // protocol requests.
                if (!string.IsNullOrEmpty(User.membresiaId) && !User.membresiaId.Equals("NULL"))
                {
                    var result2 = await operServices.getMembershipDetail(User.membresiaId);
                    if (result2.data != null)
                    {
                        User.tipoMembresia = result2.data.tipoMembresia;
                        User.requisitionId = result2.data.requisitionId;
                        if (User.requisitionId != 0)
                        {
                            var imgResult = await operServices.GetImageB2B(User.requisitionId);
                            Console.WriteLine(JsonConvert.SerializeObject(imgResult));
                            if (imgResult.data["portal"]["brand"] != null && !String.IsNullOrEmpty((string)imgResult.data["portal"]["brand"]["logo"]))
                            {
                                User.logoB2B = (string)imgResult.data["portal"]["brand"]["logo"];
                            }
                        }
                    }
                    var protocolResponse = await operServices.GetProtocol();
                    if (protocolResponse.data != null)
                    {
                        User.protocol = new Models.Protocol()
                        {
                            monitoringPlanId = (string)protocolResponse.data["monitoringPlanId"],
                            nombre = (string)protocolResponse.data["nombre"]
                        };
                    }
                }

                // The cached device token, if any, is sent before AppConfig is overwritten below.
                if (!string.IsNullOrEmpty(Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken))
                {
                    var dataFirebase = new
                    {
                        firebaseid = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken
                    };
                    result1 = await operServices.UpdateUserAccount(dataFirebase);
                }

                var responseFamily = await operServices.GetFamily();
                if (responseFamily.data != null && responseFamily.success)
                {
                    User.family = Melveto.Session.Family = responseFamily.data;
                }
                else
                {
                    User.family = Melveto.Session.Family = new List<User>();
                }

                // The user is cached and the session set before the photo update and the switch to
                // RootPage.
                Melveto.Cache.SetCachedObject(CacheKeys.User, User, 90000);
                Melveto.Session.CurrentUser = User;
                Melveto.Cache.SetCachedObject(CacheKeys.AppConfig, new AppConfig(), 90000);

                // The Facebook picture URL is sent to the backend as the account photo after the
                // session is set up.
                var fotoData = new
                {
                    fotoURL = profile.picture.Uri
                };
                await operServices.UpdateUserAccount(fotoData);

                Application.Current.MainPage = new RootPage();
            }

            else
            {
                // The SignIn call failed, so the Facebook profile pre-fills the cached user for
                // registration.
                User.username = profile.email;
                User.nombre = profile.name;
                User.email = profile.email;
                User.fotoURL = profile.picture.Uri.ToString();
                User.facebookId = profile.id;
                User.facebookToken = profile.tokenFacebook;
                Melveto.Cache.SetCachedObject(CacheKeys.User, User, 90000);
                // The cache write above must come first because ValidarMembresiB2B reads the user
                // from the cache.
                await ValidarMembresiB2B();
                await Navigation.PushAsync(new PageRegistation());
            }
        }

        /// <summary>
        /// Opens the unlock flow with texts for a locked account; IsBusy blocks a second push while
        /// this one is awaited.
        /// </summary>
        async void UnlockAccount_Command(object obj)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            await Navigation.PushAsync(new UnlockAccountPage
            {
                BindingContext = new UnlockAccountViewModel
                {
                    Description = "Ingresa tu correo electrónico y te enviaremos un código de verificación para recuperar tu cuenta.",
                    Title = "Tu cuenta ha sido bloqueada por superar el número máximo de intentos fallidos de inicio de sesión.",
                    HasTitle = true,
                    ConfirmIdentityTitle = "Desbloquear cuenta",
                    NewPasswordTitle = "Desbloquear cuenta"
                }
            });

            IsBusy = false;
        }
    }
}
