/*
 * Drives a four-digit verification screen. The digit commands feed setNumberBox, which fills four
 * text boxes from left to right, and the delete command clears them from right to left. Validation
 * joins the boxes and compares the result with the code stored in the cached User. A match pushes
 * the registration page, while a mismatch or an incomplete entry shows an alert, and the isloading
 * flag blocks overlapping validations. Resending calls the user validation service and writes the
 * returned code back into the cached User, which is where validation later reads it.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Registry;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class VMCodeValidation : ViewModelMaster
    {
        #region Attributes

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";

        Command commandResendCode;
        public const string CommandResendCodePropertyName = "CommandResendeCode";

        string textCode;
        public const string TextCodePropertyName = "TextCode";

        Command commandValidate;
        public const string CommandValidatePropertyName = "CommandValidate";

        bool isVisibleAlertLayout;
        public const string IsVisibleAlertLayoutPropertyName = "IsVisibleAlertLayout";

        Command commandHidealert;
        public const string CommandHidealertPropertyName = "CommandHidealert";

        /// <summary>
        /// Each of the four boxes holds at most one digit, and together they form the entered code
        /// in the order Uno, Dos, Tres, Cuatro.
        /// </summary>
        string textBoxUno;
        public const string TextBoxUnoPropertyName = "TextBoxUno";

        string textBoxDos;
        public const string TextBoxDosPropertyName = "TextBoxDos";

        string textBoxTres;
        public const string TextBoxTresPropertyName = "TextBoxTres";

        string textBoxCuatro;
        public const string TextBoxCuatroPropertyName = "TextBoxCuatro";

        Command commandUno;
        public const string CommandUnoPropertyName = "CommandUno";

        Command commandDos;
        public const string CommandDosPropertyName = "CommandDos";

        Command commandTres;
        public const string CommandTresPropertyName = "CommandTres";

        Command commandCuatro;
        public const string CommandCuatroPropertyName = "CommandCuatro";

        Command commandCinco;
        public const string CommandCincoPropertyName = "CommandCinco";

        Command commandSeis;
        public const string CommandSeisPropertyName = "CommandSeis";

        Command commandSiete;
        public const string CommandSietePropertyName = "CommandSiete";

        Command commandOcho;
        public const string CommandOchoPropertyName = "CommandOcho";

        Command commandNueve;
        public const string CommandNuevePropertyName = "CommandNueve";

        Command commandCero;
        public const string CommandCeroPropertyName = "CommandCero";

        Command commandDelete;
        public const string CommandDeletePropertyName = "CommandDelete";

        /// <summary>
        /// The service is called only by the resend command.
        /// </summary>
        readonly IOperations operServices = new Implementations.Operations();

        /// <summary>
        /// Set while a validation is running so that repeated taps return at once. It is cleared on
        /// the empty-box and mismatch paths and, after a match, once the page push finishes.
        /// </summary>
        bool isloading = false;

        #endregion

        /// <summary>
        /// LoadDefault runs at construction, so the screen opens with empty boxes and the alert
        /// layout showing.
        /// </summary>
        public VMCodeValidation(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
        }

        #region Properties

        public Command CommandBack => commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack()));

        public Command CommandResendCode => commandResendCode ?? (commandResendCode = new Command(async () => await ExecuteCommandResendCode()));

        public string TextCode
        {
            get => textCode;
            set { textCode = value; }
        }

        public Command CommandValidate => commandValidate ?? (commandValidate = new Command(async () => await ExecuteCommandValidate()));

        public bool IsVisibleAlertLayout
        {
            get => isVisibleAlertLayout;
            set { isVisibleAlertLayout = value; }
        }

        /// <summary>
        /// The hide-alert and keypad commands wrap synchronous methods, unlike the navigation and
        /// service commands.
        /// </summary>
        public Command CommandHidealert => commandHidealert ?? (commandHidealert = new Command(() => ExecuteCommandHidealert()));

        public string TextBoxUno
        {
            get => textBoxUno;
            set { textBoxUno = value; }
        }

        public string TextBoxDos
        {
            get => textBoxDos;
            set { textBoxDos = value; }
        }

        public string TextBoxTres
        {
            get => textBoxTres;
            set { textBoxTres = value; }
        }

        public string TextBoxCuatro
        {
            get => textBoxCuatro;
            set { textBoxCuatro = value; }
        }

        public Command CommandUno => commandUno ?? (commandUno = new Command(() => ExecuteCommandUno()));

        public Command CommandDos => commandDos ?? (commandDos = new Command(() => ExecuteCommandDos()));

        public Command CommandTres => commandTres ?? (commandTres = new Command(() => ExecuteCommandTres()));

        public Command CommandCuatro => commandCuatro ?? (commandCuatro = new Command(() => ExecuteCommandCuatro()));

        public Command CommandCinco => commandCinco ?? (commandCinco = new Command(() => ExecuteCommandCinco()));

        public Command CommandSeis => commandSeis ?? (commandSeis = new Command(() => ExecuteCommandSeis()));

        public Command CommandSiete => commandSiete ?? (commandSiete = new Command(() => ExecuteCommandSiete()));

        public Command CommandOcho => commandOcho ?? (commandOcho = new Command(() => ExecuteCommandOcho()));

        public Command CommandNueve => commandNueve ?? (commandNueve = new Command(() => ExecuteCommandNueve()));

        public Command CommandCero => commandCero ?? (commandCero = new Command(() => ExecuteCommandCero()));

        public Command CommandDelete => commandDelete ?? (commandDelete = new Command(() => ExecuteCommandDelete()));

        #endregion

        /// <summary>
        /// Writes the fields directly and then raises each notification by name, because the
        /// property setters do not notify. The alert layout starts visible and stays visible until
        /// CommandHidealert runs.
        /// </summary>
        public void LoadDefault()
        {
            textCode = "";
            OnPropertyChanged(TextCodePropertyName);

            isVisibleAlertLayout = true;
            OnPropertyChanged(IsVisibleAlertLayoutPropertyName);

            textBoxUno = string.Empty;
            textBoxDos = string.Empty;
            textBoxTres = string.Empty;
            textBoxCuatro = string.Empty;

            OnPropertyChanged(TextBoxUnoPropertyName);
            OnPropertyChanged(TextBoxDosPropertyName);
            OnPropertyChanged(TextBoxTresPropertyName);
            OnPropertyChanged(TextBoxCuatroPropertyName);
        }

        #region CommandMethods

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// A loading indicator covers the service call. The request sends the user's email in both
        /// of its fields.
        /// </summary>
        async Task ExecuteCommandResendCode()
        {
            User user = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

            UserDialogs.Instance.ShowLoading();

            var parameters = new
            {
                email = user.email,
                codigo = user.email
            };

            OperResult<JObject> result = await operServices.UserValidation(parameters);

            UserDialogs.Instance.HideLoading();

            // On failure the indicator is already hidden and nothing else is shown. On success the
            // returned "codigo" replaces the cached user's code, and the user is stored back under
            // the same key with the argument 90000, so a later validation compares against the new
            // code.
            if (result.success)
            {
                user.codigo = (String)result.data["codigo"];

                Mclub.Cache.SetCachedObject(CacheKeys.User, user, 90000);

                UserDialogs.Instance.Toast("Hemos enviado el código de verificación a este correo: " + user.email);
            }
        }

        async Task ExecuteCommandValidate()
        {
            // Re-entry guard: a second tap while a validation is pending ends here without doing
            // anything.
            if (isloading) { return; }

            isloading = true;

            // All four boxes must hold a digit. The guard is released before returning, so the
            // user can try again once the boxes are filled.
            if (string.IsNullOrEmpty(textBoxUno) || string.IsNullOrEmpty(textBoxDos) || string.IsNullOrEmpty(textBoxTres) || string.IsNullOrEmpty(textBoxCuatro))
            {
                await Application.Current.MainPage.DisplayAlert("Atención", "Ingresa el código de verificación", "Aceptar");

                isloading = false;

                return;
            }

            User user = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

            // string.Equals on two strings compares ordinally. For example, boxes 1, 2, 0, 5 join
            // to "1205", which must equal user.codigo exactly, and a null codigo never matches a
            // filled entry.
            if (string.Equals(user.codigo, string.Format("{0}{1}{2}{3}", textBoxUno, textBoxDos, textBoxTres, textBoxCuatro)))
            {
                PageRegistation nextpage = new PageRegistation();

                // Android and every platform other than iOS share one branch that queues the push
                // on the main thread. The method returns before that callback runs, so isloading
                // stays true until the push completes there. iOS awaits the push inline instead.
                switch (Device.RuntimePlatform) {
                    case Device.Android:
                    default:

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            UserDialogs.Instance.ShowLoading();

                            await Navigation.PushAsync(nextpage);

                            UserDialogs.Instance.HideLoading();

                            isloading = false;
                        });
                    break;

                    case Device.iOS:

                        UserDialogs.Instance.ShowLoading();

                        await Navigation.PushAsync(nextpage);

                        UserDialogs.Instance.HideLoading();

                        isloading = false;

                    break;
                }

                return;
            }

            // Reached only on a mismatch. isloading is released after the alert is dismissed, so
            // taps made while the alert is open are ignored.
            await Application.Current.MainPage.DisplayAlert("Atención", "El código ingresado no coincide", "Aceptar");

            isloading = false;
        }

        public void ExecuteCommandHidealert()
        {
            IsVisibleAlertLayout = false;
            OnPropertyChanged(IsVisibleAlertLayoutPropertyName);
        }

        void ExecuteCommandUno()
        {
            setNumberBox(1);
        }

        void ExecuteCommandDos()
        {
            setNumberBox(2);
        }

        void ExecuteCommandTres()
        {
            setNumberBox(3);
        }

        void ExecuteCommandCuatro()
        {
            setNumberBox(4);
        }

        void ExecuteCommandCinco()
        {
            setNumberBox(5);
        }

        void ExecuteCommandSeis()
        {
            setNumberBox(6);
        }

        void ExecuteCommandSiete()
        {
            setNumberBox(7);
        }

        void ExecuteCommandOcho()
        {
            setNumberBox(8);
        }

        void ExecuteCommandNueve()
        {
            setNumberBox(9);
        }

        void ExecuteCommandCero()
        {
            setNumberBox(0);
        }

        void ExecuteCommandDelete()
        {
            deleteNumberBox();
        }

        /// <summary>
        /// Places the digit in the first empty box, scanning from Uno to Cuatro, and notifies only
        /// that box. When all four boxes are filled, the digit is dropped. Example: boxes
        /// "4","7","","" plus 2 give "4","7","2","".
        /// </summary>
        void setNumberBox(int number)
        {
            if (string.IsNullOrEmpty(textBoxUno)) {
                textBoxUno = Convert.ToString(number);
                OnPropertyChanged(TextBoxUnoPropertyName);
                return;
            }
            if (string.IsNullOrEmpty(textBoxDos)) {
                textBoxDos = Convert.ToString(number);
                OnPropertyChanged(TextBoxDosPropertyName);
                return;
            }
            if (string.IsNullOrEmpty(textBoxTres)) {
                textBoxTres = Convert.ToString(number);
                OnPropertyChanged(TextBoxTresPropertyName);
                return;
            }
            if (string.IsNullOrEmpty(textBoxCuatro)) {
                textBoxCuatro = Convert.ToString(number);
                OnPropertyChanged(TextBoxCuatroPropertyName);
                return;
            }
        }

        /// <summary>
        /// Mirrors setNumberBox by clearing the last filled box, scanning from Cuatro back to Uno,
        /// so repeated deletes erase from right to left. When every box is empty it does nothing.
        /// </summary>
        void deleteNumberBox()
        {
            if (!string.IsNullOrEmpty(textBoxCuatro)){
                textBoxCuatro = string.Empty;
                OnPropertyChanged(TextBoxCuatroPropertyName);
                return;
            }
            if (!string.IsNullOrEmpty(textBoxTres)) {
                textBoxTres = string.Empty;
                OnPropertyChanged(TextBoxTresPropertyName);
                return;
            }
            if (!string.IsNullOrEmpty(textBoxDos)) {
                textBoxDos = string.Empty;
                OnPropertyChanged(TextBoxDosPropertyName);
                return;
            }
            if (!string.IsNullOrEmpty(textBoxUno)) {
                textBoxUno = string.Empty;
                OnPropertyChanged(TextBoxUnoPropertyName);
                return;
            }
        }

        #endregion
    }
}
