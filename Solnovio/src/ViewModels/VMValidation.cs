/*
 * Backs the email-validation step of registration: the user enters an email, and when IsToggleCode
 * is on, also a code. CommandSend is guarded by isloading and runs one of two paths. ValidateEmail
 * submits the email and pushes the code-validation page. ValidateEmailAndCode checks email and
 * code anonymously and pushes the registration page carrying the returned requisition id. Both
 * paths cache a fresh User built from the entered email before navigating. LoadDefault, run by the
 * constructor, clears the fields and replaces both the session user and the cached user with a
 * blank User.
 */
using Acr.UserDialogs;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Pages.Registry;
using Microsoft.AppCenter.Analytics;
using Plugin.Share;
using Xamarin.Forms;
using SolnoVio.Models;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Pages.Session;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IdentityModel.Tokens.Jwt;

namespace SolnoVio.ViewModels {
    public class VMValidation : ViewModelMaster {
        public VMValidation(INavigation navigation) {
            Navigation = navigation;
            LoadDefault();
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

        #region COMANAND REGISTRY
        public const string TextEmailPropertyName = "TextEmail";
        private string textEmail;
        /// <summary>
        /// The setter raises no notification, so code-side changes reach the view only through
        /// explicit OnPropertyChanged calls, as LoadDefault makes.
        /// </summary>
        public string TextEmail {
            get {
                return this.textEmail;
            }
            set {
                this.textEmail = value;
            }
        }

        public const string TextCodePropertyName = "TextCode";
        private string textCode;
        public string TextCode {
            get {
                return this.textCode;
            }
            set {
                this.textCode = value;
            }
        }



        public const string TextuserNamePropertyName = "TextuserName";
        private string textuserName;
        public string TextuserName {
            get {
                return this.textuserName;
            }
            set {
                this.textuserName = value;
            }
        }

        public const string IsToggleCodePropertyName = "IsToggleCode";
        private bool isToggleCode;
        /// <summary>
        /// Selects the path in ExecuteCommandSend: false runs ValidateEmail, true runs
        /// ValidateEmailAndCode.
        /// </summary>
        public bool IsToggleCode {
            get {
                return this.isToggleCode;
            }
            set {
                this.isToggleCode = value;
            }
        }
        #endregion

        #region COMMAND SEND
        public const string CommandSendPropertyName = "CommandSend";
        private Command commandSend;
        public Command CommandSend {
            get {
                return commandSend ?? (commandSend = new Command(() => ExecuteCommandSend()));
            }
        }
        #endregion

        #region LOAD DEFAULT
        public void LoadDefault() {
            textEmail = "";
            textuserName = "";
            textCode = "";
            OnPropertyChanged(TextuserNamePropertyName);
            OnPropertyChanged(TextEmailPropertyName);

            // Reset requisitionId
            var user = new User();
            // Replacing both the session user and the cached user with this blank User drops any
            // earlier login or requisition data each time the view model is constructed.
            user.requisitionId = 0;
            Mclub.Session.CurrentUser = user;
            Mclub.Cache.SetCachedObject(CacheKeys.User, user, 90000);
        }

        private readonly IOperations operServices = new Implementations.Operations(); // Instancia de operaciones al servidor

        #endregion

        #region EXECUTE COMMAND BACK
        private async Task ExecuteCommandBack() {
            await Navigation.PopAsync();
        }
        #endregion

        /// <summary>
        /// Checks run in order: an empty email gives one toast and a malformed email another. Only
        /// a valid email reaches the server.
        /// </summary>
        private async Task ValidateEmail() {
            if (String.IsNullOrEmpty(textEmail)) {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Todos los datos son necesarios");
            }
            else if (!Mclub.Regex.IsValidEmail(textEmail)) {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Ingrese un correo válido");
            }
            else {
                UserDialogs.Instance.ShowLoading("");

                // The entered address is sent as both email_temp and email_real.
                var response = await this.operServices.UserValidation(new { email_temp = this.textEmail, email_real = this.textEmail });
                UserDialogs.Instance.HideLoading();
                if (response.success) {
                    var item = new User();
                    item.username = textEmail;
                    // email and codigo come from the response, while username is the text the user
                    // typed.
                    item.email = (string)response.data["email"];
                    item.codigo = (string)response.data["codigo"];
                    Mclub.Cache.SetCachedObject(CacheKeys.User, item, 90000);

                    var page = new PageCodeValidation();

                    // iOS awaits the push and hides the overlay. Other platforms show a new
                    // overlay and queue the push to the main thread; that overlay is cleared by
                    // the HideLoading below or by the finally in ExecuteCommandSend.
                    switch (Device.RuntimePlatform) {
                        case Device.iOS:
                            await this.Navigation.PushAsync(page);
                            UserDialogs.Instance.HideLoading();
                            break;
                        case Device.Android:
                        default:

                            UserDialogs.Instance.ShowLoading("");
                            Device.BeginInvokeOnMainThread(async () => {
                                await this.Navigation.PushAsync(page);
                            });
                            break;
                    }
                }
                else {
                    await UserDialogs.Instance.AlertAsync(response.message);
                }

                UserDialogs.Instance.HideLoading();

            }
            // ExecuteCommandSend clears this flag again in its finally block, which covers the
            // case where this method throws.
            isloading = false;
        }

        private async Task ValidateEmailAndCode() {
            // Both fields must be non-empty before the email format is checked.
            if (String.IsNullOrEmpty(textEmail) || string.IsNullOrEmpty(textCode)) {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Todos los datos son necesarios");
            }
            else if (!Mclub.Regex.IsValidEmail(textEmail)) {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Ingrese un correo válido");
            }
            else {
                UserDialogs.Instance.ShowLoading("");

                System.Console.WriteLine("<<<<<<<<<<< operServices.LoginEhtAdmin() >>>>>>>>>>>");
                var response = await operServices.EmailAndCodeValidationAnonymous(new { code = this.textCode, email = this.textEmail });

                System.Console.WriteLine("hoal " + JsonConvert.SerializeObject(response));
                UserDialogs.Instance.HideLoading();

                System.Console.WriteLine("SUCCESCODE");
                System.Console.WriteLine(response.success);
                if (response.success) {
                    var item = new User();
                    item.username = this.textEmail;
                    item.email = this.textEmail;
                    // The requisition id returned by the server is kept in the cached user that
                    // the registration page is pushed with.
                    item.requisitionId = response.requisition;
                    Mclub.Cache.SetCachedObject(CacheKeys.User, item, 90000);

                    var page = new PageRegistation();

                    switch (Device.RuntimePlatform) {
                        case Device.iOS:
                            await this.Navigation.PushAsync(page);
                            UserDialogs.Instance.HideLoading();
                            break;
                        case Device.Android:
                        default:

                            UserDialogs.Instance.ShowLoading("");
                            Device.BeginInvokeOnMainThread(async () => {
                                await this.Navigation.PushAsync(page);
                            });
                            break;
                    }
                }
                else {
                    // Alerta de mensaje que no se pudo realizar la operación, se agrego si no existe un mensaje del API
                    var localizedMessage = string.IsNullOrEmpty(response.localizedMessage) ? "Por el momento no se pude realizar la operación, intente mas tarde, si el problema persiste comunicarse con el proveedor" : response.localizedMessage;
                    await UserDialogs.Instance.AlertAsync(localizedMessage);
                }
                UserDialogs.Instance.HideLoading();


            }
            isloading = false;
        }

        private bool isloading = false; // Variable para evitar el doble click de comandos

        #region EXECUTE COMMAND SEND
        /// <summary>
        /// The try/finally hides the overlay and clears the flag even when validation throws.
        /// Without it, a failed call would leave every later tap ignored.
        /// </summary>
        private async Task ExecuteCommandSend() {

            if (this.isloading) {
                return;
            }
            this.isloading = true;

            try {
                if (!isToggleCode) {
                    await ValidateEmail();
                }
                else {
                    await ValidateEmailAndCode();
                }
            }
            finally {
                UserDialogs.Instance.HideLoading();
                isloading = false;
            }
        }
        #endregion
    }
}
