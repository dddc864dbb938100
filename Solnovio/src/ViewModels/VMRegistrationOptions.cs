/*
 * Backs the registration-options screen, where a user can continue by email, by Facebook or by
 * Apple sign-in, but only after ticking the terms checkbox. Each of these paths first checks
 * IsToggledTerms and shows a toast when it is false. Both social paths send the provider's email
 * as password and the provider's user id as platformId to SignIn. On success they copy the server
 * profile into a User, read the token expiry from the JWT, fetch membership and family data, cache
 * the user and replace the main page with the root page. Otherwise they cache the partial profile
 * and push the registration page. The email and Facebook commands share the isloading guard
 * against double taps.
 */
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using Microsoft.AppCenter.Analytics;
using Plugin.FacebookClient;
using Plugin.Share;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Web;
using SolnoVio.Models;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using Xamarin.Essentials;
using Plugin.Messaging;
using Plugin.Media.Abstractions;
using SolnoVio.Pages.Session;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IdentityModel.Tokens.Jwt;
using SolnoVio.Pages.Registry;
using System.Windows.Input;
using SolnoVio.Pages;
using System.Reflection.Emit;

namespace SolnoVio.ViewModels
{
    public class VMRegistrationOptions : ViewModelMaster
    {
        private readonly IOperations operServices = new Implementations.Operations(); // Instancia de operaciones al servidor

        /// <summary>
        /// Only the Facebook command sets this, after a completed login.
        /// </summary>
        public bool IsLoggedIn { get; set; }
        /// <summary>
        /// Built in the constructor and run by the Facebook command after a completed login. It
        /// wraps LoadData in an async lambda, and Command.Execute does not wait for that lambda to
        /// finish.
        /// </summary>
        public Command OnLoadDataCommand { get; set; }
        public FacebookProfile Profile { get; set; }

        private ICommand applesignincommand;
        /// <summary>
        /// Unlike the lazily created commands below, this one is assigned in the constructor, and
        /// its setter raises a change notification.
        /// </summary>
        public ICommand AppleSignInCommand {
            get
            {
                return applesignincommand;
            }
            set
            {
                applesignincommand = value;
                OnPropertyChanged(nameof(AppleSignInCommand));
            }
        }

        /// <summary>
        /// These are the read permissions requested at Facebook login; LoadData later asks for
        /// profile fields that include email.
        /// </summary>
        private readonly string[] permisions = new[] { "email", "public_profile" };

        public VMRegistrationOptions(INavigation navigation)
        {

            // Navigation is set first, then LoadDefault resets the checkbox to its unchecked
            // image. After that the two commands that reach LoadData and the Apple flow are wired
            // up.
            Navigation = navigation;
            LoadDefault();
            OnLoadDataCommand = new Command(async () => await LoadData());
            AppleSignInCommand = new Command(AppleSignInCommand_Command);
        }

        /// <summary>
        /// Declared async void to fit Command's Action&lt;object&gt; signature, so the caller
        /// cannot await it. The object parameter is not read. The method hides the overlay itself
        /// on every path that returns normally.
        /// </summary>
        private async void AppleSignInCommand_Command(object obj)
        {
            // This gate comes before the loading overlay and the platform call, so without
            // accepted terms only a toast appears.
            if (!this.IsToggledTerms)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Debe aceptar los términos y condiciones");
                return;
            }
            UserDialogs.Instance.ShowLoading();
            var account = await DependencyService.Get<IPlatformSignInService>()?.SignInAsync();
            // A null account means the platform sign-in produced no account: the overlay is hidden
            // and nothing else happens.
            if(account == null)
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                return;
            }
            User userData = new User();
            // The cached User replaces the one just created. Any field not overwritten below, such
            // as values left by an earlier screen, carries over into the session.
            userData = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);
            // The provider email goes out as password and the provider's user id as platformId;
            // LoadData sends the same shape for Facebook.
            var meta = new { password = account.Email, platformId = account.UserId};
            var response = await operServices.SignIn(meta);
            // When success is true, the server profile is copied in and the session is started.
            // Otherwise the Apple identity is cached and the registration page is pushed.
            if (response.success)
            {
                userData.usuarioId = (string)response.data["usuarioId"];
                userData.username = (string)response.data["email"];
                userData.email = (string)response.data["email"];
                userData.membresiaId = (string)response.data["membresiaId"];
                userData.membresiaPadre = (string)response.data["padreId"];                
                userData.nombre = (string)response.data["nombre"];
                userData.crmId = (string)response.data["crmId"];
                userData.apPaterno = (string)response.data["apPaterno"];
                userData.apMaterno = (string)response.data["apMaterno"];
                // fechaNac is cast to DateTime and reformatted as day/month/year. For example, a
                // value of 1990-03-05 becomes 05/03/1990.
                userData.fechaNac = ((DateTime)response.data["fechaNac"]).ToString("dd/MM/yyyy");
                userData.telefono = (string)response.data["telefono"];
                userData.genero = (string)response.data["genero"];
                userData.password = (string)response.data["password"];
                userData.country = (string)response.data["country"];
                userData.state = (string)response.data["state"];
                userData.city = (string)response.data["city"];
                userData.colony = (string)response.data["colony"];
                userData.address = (string)response.data["address"];
                userData.codepost = (string)response.data["codepost"];
                userData.codigo = (string)response.data["codigo"];
                userData.appleToken = account.Token;
                userData.appleId = account.UserId;
                userData.onSession = true;
                userData.ehtId = (string)response.data["ehtId"];
                // The response key read for ehtToken here is spelled ethToken.
                userData.ehtToken = (string)response.data["ethToken"];
                userData.token = (string)response.data["token"];
                userData.tokenSurvey = (string)response.data["hraToken"];
                userData.encuestaId = (string)response.data["encuestaId"];

                // The token string is parsed only to read ValidTo, which comes from the exp claim.
                // A string that is not a well-formed JWT makes this constructor throw before the
                // session is set.
                var jwt = new JwtSecurityToken(userData.token);
                userData.tokenExpiration = jwt.ValidTo;

                // The session user is set here, before the membership, device-token and family
                // calls, and set again after caching.
                Mclub.Session.CurrentUser = userData;


                // A membership id that is empty or the literal text NULL counts as no membership,
                // and the lookup is skipped.
                if (!String.IsNullOrEmpty(userData.membresiaId) && !userData.membresiaId.Equals("NULL"))
                {
                    var repmembership = await operServices.getMembershipDetail(userData.membresiaId);
                    if (repmembership.data != null)
                    {
                        userData.tipoMembresia = repmembership.data.tipoMembresia;
                        userData.requisitionId = repmembership.data.requisitionId;
                        // A requisitionId of 0 skips the B2B lookup. For a nonzero id, the logo is
                        // copied only when portal.brand exists and its logo string is non-empty.
                        if(userData.requisitionId != 0)
                        {
                            var repitem = await operServices.GetImageB2B(userData.requisitionId);
                            Console.WriteLine(JsonConvert.SerializeObject(repitem));
                            if(repitem.data["portal"]["brand"] != null && !string.IsNullOrEmpty((string) repitem.data["portal"]["brand"]["logo"]))
                            {
                                userData.logoB2B = (string) repitem.data["portal"]["brand"]["logo"];
                            }
                        }
                    }
                }

                // The device token is sent as TokenFCM only when the cached AppConfig holds a
                // non-empty one.
                if (!string.IsNullOrEmpty(Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken))
                {
                    var tokenMeta = new { TokenFCM = Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken};
                    response = await operServices.UpdateUserAccount(tokenMeta);
                }

                //LoadData relacionada a Familia

                var responseFamily = await operServices.GetFamily();
                System.Console.WriteLine("LOAD DATA");
                // Family falls back to an empty list when the call fails or returns no data. After
                // this block userData.family and Mclub.Session.Family point to the same list.
                if (responseFamily.data != null && responseFamily.success)
                {
                    userData.family = Mclub.Session.Family = responseFamily.data;
                }
                else
                {
                    userData.family = Mclub.Session.Family = new List<User>();

                }
                // Se cachea el usuario.
                Mclub.Cache.SetCachedObject(CacheKeys.User, userData, 90000);
                Mclub.Session.CurrentUser = userData;
                // The cached AppConfig is replaced with a new instance after its device token has
                // been read above.
                Mclub.Cache.SetCachedObject(CacheKeys.AppConfig, new AppConfig(), 90000);

                // Assigning MainPage swaps out the whole navigation stack for the root page
                // instead of pushing onto the current one.
                Application.Current.MainPage = new MasterDetail.RootPage(); // Navegación a la ventana principal -Solnovio-

            }
            else
            {
                // With no account on the server, only the Apple identity fields are added to the
                // cached user before the registration page is pushed.
                userData.username = account.Email;
                userData.nombre = account.Name;
                userData.email = account.Email;
                userData.appleId = account.UserId;
                userData.appleToken = account.Token;
                Mclub.Cache.SetCachedObject(CacheKeys.User, userData, 90000);
                await Navigation.PushAsync(new PageRegistation());
            }
            // Reached by both branches; on the success branch the root page is already showing.
            UserDialogs.Instance.HideLoading();
        }

        #region COMMAND BACK
        public const string CommandBackPropertyName = "CommandBack";
        private Command commandBack;
        public Command CommandBack {
            get {
                return commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack()));
            }
        }
        #endregion

        #region COMMAND CONDITIONS
        public const string CommandConditionsPropertyName = "CommandConditions";
        private Command commandConditions;
        public Command CommandConditions {
            get {
                return commandConditions ?? (commandConditions = new Command(async () => await ExecuteCommandConditions()));
            }
        }
        #endregion

        #region COMMAND REGISTRY EMAIL
        public const string CommandRegistryEmailPropertyName = "CommandRegistryEmail";
        private Command commandRegistryEmail;
        public Command CommandRegistryEmail {
            get {
                // As with the other non-awaiting lambdas, Execute returns before
                // ExecuteCommandRegistryEmail finishes.
                return commandRegistryEmail ?? (commandRegistryEmail = new Command(() => ExecuteCommandRegistryEmail()));
            }
        }
        #endregion

        #region COMMAND REGISTRY FACEBOOK
        public const string CommandRegistryFacebookPropertyName = "CommandRegistryFacebook";
        private Command commandRegistryFacebook;
        public Command CommandRegistryFacebook {
            get {
                return commandRegistryFacebook ?? (commandRegistryFacebook = new Command(() => ExecuteCommandRegistryFacebook()));
            }
        }
        #endregion

        #region BOOL TOGGLE TERMINOS Y CONDICIONES
        /// <summary>
        /// A plain auto-property, so assigning it raises no notification. In this class only
        /// ExecuteCommandCheckTerms changes it.
        /// </summary>
        public bool IsToggledTerms { get; set; } = false;
        public readonly string IsToggledTermsPropertyName = "IsToggledTerms";
        #endregion

        #region IMAGE SOURCE CHECKBOX
        /// <summary>
        /// Setting this raises nothing on its own; each writer calls OnPropertyChanged with
        /// SourceCheckBoxPropertyName right after.
        /// </summary>
        public ImageSource SourceCheckBox { get; set; }
        public readonly string SourceCheckBoxPropertyName = "SourceCheckBox";
        #endregion

        #region COMMAND CHECK TERMINOS Y CONDICIONES
        public const string CommandCheckTermsPropertyName = "CommandCheckTerms";
        private Command commandCheckTerms;
        public Command CommandCheckTerms {
            get {
                return commandCheckTerms ?? (commandCheckTerms = new Command(() => ExecuteCommandCheckTerms()));
            }
        }
        #endregion


        #region LOAD DEFAULT
        /// <summary>
        /// Tracks the checkbox state and is always written together with IsToggledTerms. The toggle
        /// branches on this field, not on the property.
        /// </summary>
        private bool checkedBox;
        public void LoadDefault() {

            this.checkedBox = false;
            // Loads the unchecked image from an embedded resource by its manifest name, so
            // renaming the file or its folder breaks the lookup.
            this.SourceCheckBox = ImageSource.FromResource("SolnoVio.Images.img_solnovio_checkgray.png");
            this.OnPropertyChanged(this.SourceCheckBoxPropertyName);
        }
        #endregion

        #region EXECUTE COMMAND BACK
        private async Task ExecuteCommandBack() {
            await this.Navigation.PopAsync();
        }
        #endregion

        #region EXECUTE COMMAND CONDITIONS
        private async Task ExecuteCommandConditions() {
            await this.Navigation.PushAsync(new PageConditions());
        }
        #endregion

        /// <summary>
        /// Shared by the email and Facebook commands; the Apple command relies only on the overlay.
        /// </summary>
        private bool isloading = false; // Variable para evitar el doble click de comandos

        #region EXECUTE COMMAND REGISTRY EMAIL
        private async Task ExecuteCommandRegistryEmail() {

            if (this.isloading) {
                return;
            }
            this.isloading = true;

            // Without accepted terms, the method shows the toast and clears the flag so that a
            // later tap can try again.
            if (IsToggledTerms) {

                var page = new PageValidation();

                UserDialogs.Instance.ShowLoading("");
                // The flag is cleared only after the push completes, so taps made during
                // navigation are ignored.
                await this.Navigation.PushAsync(page);
                UserDialogs.Instance.HideLoading();

                this.isloading = false;
            }
            else {
                Acr.UserDialogs.UserDialogs.Instance.Toast(" Debe aceptar los términos y condiciones");
                this.isloading = false;
            }
        }
        #endregion

        #region EXECUTE COMMAND REGISTRY FACEBOOK
        private async Task ExecuteCommandRegistryFacebook() {

            if (this.isloading) {
                return;
            }
            this.isloading = true;

            if (IsToggledTerms) {

                CrossFacebookClient.Current.Logout(); // Cerrar Sesiones anteriores.
                FacebookResponse<bool> result = await CrossFacebookClient.Current.LoginAsync(permisions, FacebookPermissionType.Read); // Requerimiento de Login.
                // The overlay appears only after the Facebook login UI returns. Every status
                // except Completed hides it in its own case; on Completed, LoadData hides it.
                UserDialogs.Instance.ShowLoading("");

                switch (result.Status) {

                    case FacebookActionStatus.Completed:
                        IsLoggedIn = true;
                        // Execute does not wait for LoadData, so isloading is cleared on the line
                        // after the switch while the profile request and sign-in are still
                        // running.
                        OnLoadDataCommand.Execute(null);
                        break;

                    case FacebookActionStatus.Canceled:
                        UserDialogs.Instance.HideLoading();
                        break;

                    case FacebookActionStatus.Unauthorized:
                        await Application.Current.MainPage.DisplayAlert("Unauthorized", result.Message, "Ok");
                        UserDialogs.Instance.HideLoading();
                        break;

                    case FacebookActionStatus.Error:
                        await Application.Current.MainPage.DisplayAlert("Error", result.Message, "Ok");
                        UserDialogs.Instance.HideLoading();
                        break;

                }
                this.isloading = false;
            }
            else {
                Acr.UserDialogs.UserDialogs.Instance.Toast(" Debe aceptar los términos y condiciones");
                this.isloading = false;
            }

        }
        #endregion

        /// <summary>
        /// Reads the Facebook profile, logs out of Facebook, then signs in with the profile email
        /// and Facebook id. On success it builds the session the same way as the Apple path;
        /// otherwise it caches a partial user and pushes registration. Unlike the Apple path, it
        /// starts from a new User instead of the cached one, so no earlier cached fields carry
        /// over.
        /// </summary>
        public async Task LoadData() {
            var requestUserDataAsync = await CrossFacebookClient.Current.RequestUserDataAsync(new[] { "id", "name", "email", "picture", "cover", "friends" }, new string[0], FacebookPermissionType.Read);
            var json = JObject.Parse(requestUserDataAsync.Data);

            // The nested picture.data.url value becomes a UriImageSource. Its Uri is later used
            // for fotoURL and sent to the server as fotoUser.
            FacebookProfile profile = new FacebookProfile {
                id = json["id"].ToString(),
                name = json["name"].ToString(),
                picture = new UriImageSource {
                    Uri = new Uri(string.Format("{0}", json["picture"]["data"]["url"]))
                },
                email = json["email"].ToString()
            };

            // The Facebook session is closed as soon as the profile has been read; the command
            // also logs out before each login.
            CrossFacebookClient.Current.Logout();

            // Consumiendo Servicio de registro con facebook.
            User cachedUser = new User();
            var meta = new { password = profile.email, platformId = profile.id };
            var response = await this.operServices.SignIn(meta);




            if (response.success) {
                // Info Relevante
                cachedUser.usuarioId = (string)response.data["usuarioId"];
                cachedUser.username = (string)response.data["email"];
                cachedUser.email = (string)response.data["email"];
                cachedUser.membresiaId = (string)response.data["membresiaId"];
                cachedUser.membresiaPadre = (string)response.data["padreId"];
                cachedUser.nombre = (string)response.data["nombre"];
                cachedUser.crmId = (string)response.data["crmId"];
                cachedUser.apPaterno = (string)response.data["apPaterno"];
                cachedUser.apMaterno = (string)response.data["apMaterno"];
                cachedUser.fechaNac = ((DateTime)response.data["fechaNac"]).ToString("dd/MM/yyyy");
                cachedUser.telefono = (string)response.data["telefono"];
                cachedUser.genero = (string)response.data["genero"];
                cachedUser.password = (string)response.data["password"];
                cachedUser.codigo = (string)response.data["codigo"];
                cachedUser.facebookToken = profile.tokenFacebook;
                cachedUser.facebookId = profile.id;
                cachedUser.onSession = true;
                // This Facebook picture URL is overwritten a few lines below by the server's
                // fotoURL, so on success the server value is the one kept.
                cachedUser.fotoURL = profile.picture.Uri.ToString();
                cachedUser.ehtId = (string)response.data["ehtId"];
                cachedUser.ehtToken = (string)response.data["ethToken"];
                cachedUser.fotoURL = (string)response.data["fotoURL"];
                cachedUser.token = (string)response.data["token"];
                cachedUser.tokenSurvey = (string)response.data["hraToken"];
                cachedUser.encuestaId = (string)response.data["encuestaId"];

                var jwt = new JwtSecurityToken(cachedUser.token);
                cachedUser.tokenExpiration = jwt.ValidTo;

                Mclub.Session.CurrentUser = cachedUser;
                // Runs only after CurrentUser holds the signed-in user.
                Implementations.Accesibility.FireBaseRefresh();

                // Only tipoMembresia is copied here; this path has no requisition or B2B logo
                // lookup.
                if (!string.IsNullOrEmpty(cachedUser.membresiaId) && !cachedUser.membresiaId.Equals("NULL")) {
                    var repmembership = await operServices.getMembershipDetail(cachedUser.membresiaId);
                    if (repmembership.data != null) {
                        cachedUser.tipoMembresia = repmembership.data.tipoMembresia;
                    }
                }


                if (!string.IsNullOrEmpty(Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken)) {
                    var tokenMeta = new { TokenFCM = Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken };
                    response = await operServices.UpdateUserAccount(tokenMeta);
                }

                var responseFamily = await operServices.GetFamily();
                if (responseFamily.data != null && responseFamily.success) {
                    cachedUser.family = Mclub.Session.Family = responseFamily.data;
                }
                else {
                    cachedUser.family = Mclub.Session.Family = new List<User>();

                }

                // Se cachea el usuario.
                Mclub.Cache.SetCachedObject(CacheKeys.User, cachedUser, 90000);
                Mclub.Session.CurrentUser = cachedUser;
                Mclub.Cache.SetCachedObject(CacheKeys.AppConfig, new AppConfig(), 90000);

                // Actualizamos Imagen de usuario en Solnovio
                var tokenImage = new { fotoUser = profile.picture.Uri };
                // Sent after the user is cached, so the new picture URI goes to the account even
                // though the cached fotoURL holds the server's value.
                await operServices.UpdateUserAccount(tokenImage);

                // The overlay is hidden after the root page is set, because this path owns the
                // overlay shown by the Facebook command.
                Application.Current.MainPage = new MasterDetail.RootPage(); // Navegación a la ventana principal -Solnovio-
                UserDialogs.Instance.HideLoading();
            }
            else {

                // Se cachean algunos datos para la siguiente pantalla Registro.
                cachedUser.username = profile.email;
                // Name, email, photo and Facebook id are cached so that the registration page
                // pushed next starts from them.
                cachedUser.nombre = profile.name;
                cachedUser.email = profile.email;
                cachedUser.fotoURL = profile.picture.Uri.ToString();
                cachedUser.facebookId = profile.id;
                cachedUser.facebookToken = profile.tokenFacebook;

                Mclub.Cache.SetCachedObject(CacheKeys.User, cachedUser, 90000);

                await this.Navigation.PushAsync(new PageRegistation()); // Navegación a la siguiente pantalla.
                UserDialogs.Instance.HideLoading();

            }



        }
        #region EXECUTE COMMAND CHECK TERMS
        /// <summary>
        /// Flips the checkbox state. If unchecked, it shows the aqua image and sets checkedBox and
        /// IsToggledTerms to true; if checked, it shows the gray image and sets both to false. Only
        /// the image raises a change notification.
        /// </summary>
        private void ExecuteCommandCheckTerms() {

            if (!this.checkedBox) {
                this.SourceCheckBox = ImageSource.FromResource("SolnoVio.Images.img_solnovio_checkaqua.png");
                this.OnPropertyChanged(this.SourceCheckBoxPropertyName);

                this.checkedBox = true;
                this.IsToggledTerms = true;
            }
            else {
                this.SourceCheckBox = ImageSource.FromResource("SolnoVio.Images.img_solnovio_checkgray.png");
                this.OnPropertyChanged(this.SourceCheckBoxPropertyName);

                this.checkedBox = false;
                this.IsToggledTerms = false;
            }

        }
        #endregion
    }
}
