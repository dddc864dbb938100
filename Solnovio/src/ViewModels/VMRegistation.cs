/*
 * Runs a sign-up form. It takes names, birth date, gender, an optional phone and a password typed
 * twice, checks them in order, and registers the user through IOperations. The User read from the
 * cache in LoadDefault is the shared state: the form, the record picker and registration all write
 * into it, and it goes back to the cache and session on success. CheckExpedientExistance opens a
 * popup that calls back OnFinishAsync, which fills the form from the chosen UserEHT, or
 * OnCancelAsync, which clears it. RegisterSolnovio creates or links an EHT record first. It then
 * calls RegisterBTB when requisitionId is nonzero, or UserRegistration otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using Xamarin.Forms;
using Acr.UserDialogs;
using Xamarin.Essentials;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Microsoft.AppCenter.Crashes;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using SolnoVio.AlertDialogs;
using SolnoVio.Implementations;
using MelvetoException = SolnoVio.Helpers.MelvetoException;
using SolnoVio.Pages.Payments;

namespace SolnoVio.ViewModels {
    public class VMRegistation : ViewModelMaster, IPreviousStatus {
        #region "Fields"
        /// <summary>
        /// Every server call in this view model goes through this instance.
        /// </summary>
        readonly IOperations operServices = new Operations();
        /// <summary>
        /// Loaded once in LoadDefault and changed in place by the form, the record picker and
        /// registration. It is written back to the cache and to Melveto.Session only after a
        /// successful registration.
        /// </summary>
        User currentUser;
        /// <summary>
        /// Index 0 is a placeholder. ExecuteCommandSend rejects any index below 1, and
        /// ExecuteCommandSyncData maps sex "F" to index 2 and anything else to 1, so the order of
        /// these entries must stay as it is.
        /// </summary>
        List<string> pickerOptions = new List<string> { "Selecciona", "Hombre", "Mujer" };
        /// <summary>
        /// Filled only when RegisterSolnovio creates a new EHT record, and emptied by
        /// ExecuteCommandNotMe. It is sent as ehtPassword in the registration request and stays
        /// empty when an existing record is linked.
        /// </summary>
        string ehtPassword = "";

        JObject ehtUser;
        /// <summary>
        /// Set by OnFinishAsync. While it is non-null, ExecuteCommandSyncData fills the form from
        /// it instead of from currentUser.
        /// </summary>
        UserEHT expedienteSeleccionado;

        #endregion

        #region "Initialization"
        /// <summary>
        /// LoadDefault reads the cached User at once, so a User must already be cached when this
        /// page is built.
        /// </summary>
        public VMRegistation(INavigation navigation) {
            Navigation = navigation;
            LoadDefault();
        }
        #endregion

        #region "Commands"
        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        public Command CommandBack
        {
            get { return commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack())); }
        }

        Command commandHidealert;
        public const string CommandHidealertPropertyName = "CommandHidealert";
        public Command CommandHidealert
        {
            // Hides the alert layout and opens the EHT record picker through
            // CheckExpedientExistance.
            get { return commandHidealert ?? (commandHidealert = new Command(() => CheckExpedientExistance())); }
        }

        /// <summary>
        /// This setter and the other plain ones below raise no change notification. Code that
        /// assigns them calls OnPropertyChanged itself afterwards, so the binding refreshes only
        /// when that call follows.
        /// </summary>
        string textUserName;
        public const string TextUserNamePropertyName = "TextUserName";
        public string TextUserName {
            get => textUserName;
            set => textUserName = value;
        }

        /// <summary>
        /// Stays null until a record is picked in OnFinishAsync. RegisterSolnovio uses null to
        /// decide whether to create a new EHT record.
        /// </summary>
        string textEhtId;
        public const string TextEhtIdPropertyName = "TextEhtId";
        public string TextEhtId {
            get => textEhtId;
            set => textEhtId = value;
        }

        string textName;
        public const string TextNamePropertyName = "TextName";
        public string TextName {
            get => textName;
            set => textName = value;
        }

        string textClientName;
        public const string TextClientNamePropertyName = "TextClientName";
        public string TextClientName {
            get => textClientName;
            set => textClientName = value;
        }

        string textLastName;
        public const string TextLastNamePropertyName = "TextLastName";
        public string TextLastName {
            get => textLastName;
            set => textLastName = value;
        }

        string textSecondLastName;
        public const string TextSecondLastNamePropertyName = "TextSecondLastName";
        public string TextSecondLastName {
            get => textSecondLastName;
            set => textSecondLastName = value;
        }


        /// <summary>
        /// Holds default(DateTime) until the picker or ExecuteCommandSyncData sets it.
        /// ExecuteCommandSend rejects dates more than 100 years back or not in the past.
        /// </summary>
        DateTime datePickerBirthDay;
        public const string DatePickerBirthDayPropertyName = "DatePickerBirthDay";
        public DateTime DatePickerBirthDay {
            get => datePickerBirthDay;
            set => datePickerBirthDay = value;
        }

        string textPhone;
        public const string TextPhonePropertyName = "TextPhone";
        public string TextPhone {
            get => textPhone;
            set => textPhone = value;
        }

        
        List<string> sourcePickerGender;
        public const string SourcePickerGenderPropertyName = "SourcePickerGender";
        public List<string> SourcePickerGender {
            get => sourcePickerGender;
            set => sourcePickerGender = value;
        }

        int selectedIndexPickerGender;
        public const string SelectedIndexPickerGenderPropertyName = "SelectedIndexPickerGender";
        public int SelectedIndexPickerGender {
            get => selectedIndexPickerGender;
            set => selectedIndexPickerGender = value;
        }

        string textPassword;
        public const string TextPasswordPropertyName = "TextPassword";
        public string TextPassword {
            get => textPassword;
            // Every change notifies the binding and starts a remote rule check. Code that writes
            // the textPassword field directly, as ExecuteCommandSyncData and ExecuteCommandNotMe
            // do, skips both steps.
            set {
                textPassword = value;
                OnPropertyChanged(nameof(TextPassword));
                OnPasswordChanged();
            }
        }

        Command commandSend;
        public const string CommandSendPropertyName = "CommandSend";
        public Command CommandSend
        {
            get { return commandSend ?? (commandSend = new Command(async () => await ExecuteCommandSend())); }
        }

        Command commandConditions;
        public const string CommandConditionsPropertyName = "CommandConditions";
        public Command CommandConditions
        {
            get { return commandConditions ?? (commandConditions = new Command(async () => await ExecuteCommandConditions())); }
        }

        Command commandJoinClub;
        public const string CommandJoinClubPropertyName = "CommandJoinClub";
        public Command CommandJoinClub {
            get { return commandJoinClub ?? (commandJoinClub = new Command(async () => await ExecuteCommandJoinClub())); }
        }

        Command commandSyncData;
        public const string CommandSyncDataPropertyName = "CommandSyncData";
        public Command CommandSyncData 
        {
            get => commandSyncData ?? (commandSyncData = new Command(async () => await ExecuteCommandSyncData()));
        }

        /// <summary>
        /// Visibility flag for the detected-record layout; ExecuteCommandSyncData and
        /// ExecuteCommandNotMe turn it off.
        /// </summary>
        bool isVisibleDetectedLayout;
        public const string IsVisibleDetectedLayoutPropertyName = "IsVisibleDetectedLayout";
        public bool IsVisibleDetectedLayout {
            get => isVisibleDetectedLayout;
            set => isVisibleDetectedLayout = value;
        }

        /// <summary>
        /// Turned on after a successful registration without a requisition, and turned off in
        /// OnFinishAsync.
        /// </summary>
        bool isVisibleSuccesLayout;
        public const string IsVisibleSuccesLayoutPropertyName = "IsVisibleSuccesLayout";
        public bool IsVisibleSuccesLayout {
            get => isVisibleSuccesLayout;
            set => isVisibleSuccesLayout = value;
        }

        Command commandNotNow;
        public const string CommandNotNowPropertyName = "CommandNotNow";

        public Command CommandNotNow {
            get { return commandNotNow ?? (commandNotNow = new Command(async () => await ExecuteCommandNotNow())); }
        }

        Command commandNotMe;
        public const string CommandNotMePropertyName = "CommandNotMe";
        public Command CommandNotMe {
            get { return commandNotMe ?? (commandNotMe = new Command(async () => await ExecuteCommandNotMe())); }
        }

        Command commandWhy;
        public const string CommandWhyPropertyName = "CommandWhy";
        public Command CommandWhy {
            get { return commandWhy ?? (commandWhy = new Command(async () => await ExecuteCommandWhy())); }
        }

 



        /// <summary>
        /// The Password setter also starts OnPasswordChanged, but that method always checks
        /// TextPassword, never this value.
        /// </summary>
        string passwrd;
        bool passwordHasEightLetters;
        bool passwordHasCamelCase;
        bool passwordHasNumbers;
        string textpassword2;
        bool passwordhasspecialchar;

        public string Password {
            get => passwrd;
            set {
                passwrd = value;
                OnPropertyChanged(nameof(Password));
                OnPasswordChanged();
            }
        }
        /// <summary>
        /// These four flags are written only by OnPasswordChanged. ExecuteCommandSend refuses to
        /// register unless all of them are true.
        /// </summary>
        public bool PasswordHasEightLetters {
            get => passwordHasEightLetters;
            set {
                passwordHasEightLetters = value;
                OnPropertyChanged(nameof(PasswordHasEightLetters));
            }
        }

        public bool PasswordHasCamelCase {
            get => passwordHasCamelCase;
            set {
                passwordHasCamelCase = value;
                OnPropertyChanged(nameof(PasswordHasCamelCase));
            }
        }

        public bool PasswordHasNumbers {
            get => passwordHasNumbers;
            set {
                passwordHasNumbers = value;
                OnPropertyChanged(nameof(PasswordHasNumbers));
            }
        }

        public string TextPassword2 {
            get => textpassword2;
            set {
                textpassword2 = value;
                OnPropertyChanged(nameof(TextPassword2));
            }
        }
        public bool PasswordHasSpecialChar {
            get => passwordhasspecialchar;
            set {
                passwordhasspecialchar = value;
                OnPropertyChanged(nameof(PasswordHasSpecialChar));
            }
        }

        /// <summary>
        /// Declared async void, so the property setter does not wait for it and the flags change
        /// later, once the service answers. Without internet it shows a toast and leaves the flags
        /// as they were. A null password is checked as an empty string. If no
        /// IPasswordVerificationService is registered with DependencyService, the method returns
        /// silently.
        /// </summary>
        async void OnPasswordChanged() {
            var password = TextPassword ?? string.Empty;


            if (Connectivity.NetworkAccess != NetworkAccess.Internet) {
                UserDialogs.Instance.Toast("Para validar tu contraseña necesitas estar contectado a internet");
                return;
            }


            var service = DependencyService.Get<IPasswordVerificationService>();
            if (service == null)
                return;

            var r = await service.Verify(password);

            PasswordHasEightLetters = r.HasEightLetters;
            PasswordHasCamelCase = r.HasCamelCase;
            PasswordHasNumbers = r.HasNumbers;
            PasswordHasSpecialChar = r.HasSpecialChar;
        }

        bool isVisibleAlertLayout;
        public const string IsVisibleAlertLayoutPropertyName = "IsVisibleAlertLayout";
        public bool IsVisibleAlertLayout {
            get => isVisibleAlertLayout;
            set => isVisibleAlertLayout = value;
        }


        #endregion

        /// <summary>
        /// Sets the first screen state: alert layout shown, gender picker on the placeholder, and
        /// the user name taken from the cached User.
        /// </summary>
        public void LoadDefault() {

            IsVisibleAlertLayout = true;
            OnPropertyChanged(nameof(IsVisibleAlertLayout));

            SourcePickerGender = pickerOptions;
            OnPropertyChanged(nameof(SourcePickerGender));
            SelectedIndexPickerGender = 0;
            OnPropertyChanged(nameof(SelectedIndexPickerGender));

            currentUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            // The cached User is dereferenced here right away, so it must exist.
            Console.WriteLine("reeeqqqq" + currentUser.requisitionId.ToString());
            TextUserName = currentUser.username;
        }



        #region "Execute commands"
        async Task ExecuteCommandBack() {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Looks up a logo only when membresiaId is present and not the text "NULL", and
        /// requisitionId is nonzero. It sets logoB2B only if data.portal.brand.logo holds a
        /// non-empty string; otherwise logoB2B keeps its value. On the requisition path,
        /// membresiaId is filled by the SignIn call inside RegisterSolnovio, which runs before this
        /// method.
        /// </summary>
        async Task TraerImagenB2B()
        {
            if (!string.IsNullOrEmpty(currentUser.membresiaId) && !currentUser.membresiaId.Equals("NULL") && currentUser.requisitionId != 0)
            {
                var resConsultaLogoB2B = await operServices.GetImageB2B(currentUser.requisitionId);

                Console.WriteLine(JsonConvert.SerializeObject(resConsultaLogoB2B));
                if (resConsultaLogoB2B != null && resConsultaLogoB2B.success && resConsultaLogoB2B.data?["portal"]?["brand"] != null)
                {
                    Console.WriteLine("1");
                    if (!string.IsNullOrEmpty((string)resConsultaLogoB2B.data["portal"]["brand"]["logo"]))
                    {
                        Console.WriteLine("2");
                        currentUser.logoB2B = (string)resConsultaLogoB2B.data["portal"]["brand"]["logo"];
                    }
                }
            }
        }

        /// <summary>
        /// Blocks repeated taps on CommandSend while a send is still running.
        /// </summary>
        bool isloading;

        /// <summary>
        /// The checks run in a fixed order and the first failing one shows a single alert with no
        /// server call. For example, filled names with passwords "Abc1!" and "Abc2!" stop at the
        /// mismatch alert. Only when every check passes are the form values copied into currentUser
        /// and RegisterSolnovio called.
        /// </summary>
        async Task ExecuteCommandSend() {

            
            if (isloading) { return; }
            isloading = true;

            CultureInfo ci = new CultureInfo("es-ES");
            // Converting an existing DateTime returns the same value, so dateValue is the picker
            // date and the culture does not change it.
            var dateValue = Convert.ToDateTime(datePickerBirthDay, ci);

            if (string.IsNullOrEmpty(textLastName)) {
                UserDialogs.Instance.Alert("Debe ingresar su apellido paterno", "Atención", "Aceptar");
                // The later validation branches do not reset the flag themselves; they rely on the
                // reset at the end of the method.
                isloading = false;
            }
            else if (string.IsNullOrEmpty(textSecondLastName)) {
                UserDialogs.Instance.Alert("Debe ingresar su apellido materno", "Atención", "Aceptar");
            }
            else if (string.IsNullOrEmpty(textName)) {
                UserDialogs.Instance.Alert("Debe ingresar su nombre", "Atención", "Aceptar");
            }
            else if (string.IsNullOrEmpty(textPassword)) {
                UserDialogs.Instance.Alert("Debe ingresar su contraseña", "Atención", "Aceptar");
            }
            else if (string.IsNullOrEmpty(TextPassword2)) {
                UserDialogs.Instance.Alert("Debes confirmar tu contraseña", "Atención", "Aceptar");
            }
            else if (TextPassword != TextPassword2) {
                UserDialogs.Instance.Alert("Las contraseñas no coinciden", "Atención", "Aceptar");
            }
            else if (!PasswordHasEightLetters || !PasswordHasNumbers || !PasswordHasCamelCase || !PasswordHasSpecialChar) {
                UserDialogs.Instance.Alert("La contraseña no cumple con nuestras reglas de seguridad", "Atención", "Aceptar");
            }


            else {
                // The phone is optional. If one is given it must be numeric and at least 10
                // characters long: "55123" is rejected and "5512345678" passes. This path returns
                // early, so it clears isloading itself.
                if (!string.IsNullOrEmpty(textPhone)) {
                    if (!Melveto.Regex.IsNumeric(textPhone) || textPhone.Length < 10) {
                        UserDialogs.Instance.Alert("Ingrese un número de teléfono correcto", "Atención", "Aceptar");
                        isloading = false;
                        return;
                    }
                }
                if (selectedIndexPickerGender < 1) {
                    UserDialogs.Instance.Alert(" Seleccione su género", "Atención", "Aceptar");
                    isloading = false;
                }
                else if (dateValue.Year < DateTime.Now.Year - 100 || dateValue >= DateTime.Now) {
                    UserDialogs.Instance.Alert(" Seleccione una fecha de nacimiento válida", "Atención", "Aceptar");
                    isloading = false;
                }
                else{
                    currentUser.username = textUserName;
                    currentUser.email = textUserName;
                    currentUser.nombre = textName;
                    currentUser.apPaterno = textLastName;
                    currentUser.apMaterno = textSecondLastName;
                    // Stored as yyyy-MM-dd; RegisterSolnovio appends T00:00:00 when it creates an
                    // EHT record.
                    currentUser.fechaNac = datePickerBirthDay.ToString("yyyy-MM-dd");
                    // Any option other than "Hombre" gives "F", so index 2 maps to "F".
                    currentUser.genero = pickerOptions[selectedIndexPickerGender].Equals("Hombre") ? "M" : "F";
                    currentUser.password = textPassword;
                    if (!string.IsNullOrEmpty(textPhone)) {
                        currentUser.telefono = textPhone;
                    }
                    var response = await RegisterSolnovio();
                        
                    // The two paths read the response differently. The requisition path reads
                    // usuarioId, token and crmId under data.data, while plain registration reads
                    // them at the root of data.
                    if (response.success) {
                        if(currentUser.requisitionId != 0){
                            Console.WriteLine("is B2B");
                            Console.WriteLine((string)response.data["data"]["usuarioId"]);
                            Console.WriteLine((string)response.data["data"]["crmId"]);
                            currentUser.usuarioId = (string)response.data["data"]["usuarioId"];
                            currentUser.token = (string)response.data["data"]["token"];
                            currentUser.crmId = (string)response.data["data"]["crmId"];
                            // The loading indicator covers only the logo lookup, which needs the
                            // membresiaId set during registration.
                            UserDialogs.Instance.ShowLoading("");
                            await TraerImagenB2B();
                            UserDialogs.Instance.HideLoading();
                        } else {
                            currentUser.usuarioId = (string)response.data["usuarioId"];
                            currentUser.token = (string)response.data["token"];
                            currentUser.crmId = (string)response.data["crmId"];
                        }
                        
                        currentUser.onSession = true;
                        // JwtSecurityToken parses the token without validating it, and ValidTo
                        // comes from its exp claim. A token that is not a well-formed JWT makes
                        // the constructor throw.
                        var jwt = new JwtSecurityToken(currentUser.token);
                        currentUser.tokenExpiration = jwt.ValidTo;
                        Melveto.Cache.SetCachedObject(CacheKeys.User, currentUser, 90_000);
                        Melveto.Session.CurrentUser = currentUser;
                        Melveto.Session.IsOwner = true;

                        // A new account starts with an empty family list in the session.
                        Melveto.Session.Family = new List<User>();
                        // Requisition users get the welcome popup, which leads to RootPage. Other
                        // users see the success layout, which offers the club plans or skipping
                        // them.
                        if(currentUser.requisitionId != 0){
                            await WelcomeToSolnovio();
                        } else {
                            IsVisibleSuccesLayout = true;
                            OnPropertyChanged(nameof(IsVisibleSuccesLayout));
                        }
                        
                        Accesibility.FireBaseRefresh();
                    }
                    else {
                        
                        // Response data containing "Datos duplicados" is shown as an
                        // already-registered email. Any other failure shows the generic message.
                        // Both cases are reported to App Center with the response message.
                        var obji = response.data;
                        string text;
                        if (obji != null && obji.ToString().Contains("Datos duplicados")) {
                            text = "El correo que ingresaste, ya se encuentra registrado";
                        } else {
                            text = MelvetoException.Generic2.Message;
                        }
                        Crashes.TrackError(new Exception(response.message));
                        await UserDialogs.Instance.AlertAsync(text);
                    }
                }
            }
            isloading = false;
        }

        /// <summary>
        /// Pushes the popup before attaching the tap handler to its button1. A tap closes the popup
        /// and replaces the whole MainPage with RootPage, so no back navigation remains.
        /// </summary>
        public async Task WelcomeToSolnovio() {
            InfoGeneralDialog jmc = new InfoGeneralDialog("¡Bienvenido a Solnovio!", "Ahora como miembro, disfruta de todos los beneficios que tenemos para ti", null, "Ir a Inicio", Navigation);
            await PopupNavigation.Instance.PushAsync(jmc);
            var s = new TapGestureRecognizer();
            s.Command = new Command(async () => {
                await PopupNavigation.Instance.PopAsync();
                Application.Current.MainPage = new MasterDetail.RootPage();
            });
            jmc.button1.GestureRecognizers.Add(s);
        }

        /// <summary>
        /// Creates an EHT record only when the user has no ehtId and no record was picked. A picked
        /// record is linked instead, with the typed password stored as ehtToken. If ehtId is
        /// already set and nothing was picked, neither branch runs and the existing ehtId is sent.
        /// The loading indicator is hidden on every return path.
        /// </summary>
        async Task<OperResult<JObject>> RegisterSolnovio() {
            UserDialogs.Instance.ShowLoading("");
            if (string.IsNullOrEmpty(currentUser.ehtId) && TextEhtId == null) {
                // The EHT user name is the email's local part plus "_" and the year, month, day,
                // hour, minute and second of the current time, with no zero padding. Month 3 and
                // day 7 therefore give "37", not "0307".
                var response = await operServices.saveUserEHT(currentUser.email.Split('@')[0] + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() +
                    DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString(), currentUser.password, currentUser.email, "0", currentUser.nombre, currentUser.apPaterno, (currentUser.apMaterno != null ? currentUser.apMaterno : ""), currentUser.fechaNac + "T00:00:00", currentUser.genero, currentUser.telefono);

                if (response.success) {
                    // On failure the saveUserEHT response is returned as is, so
                    // ExecuteCommandSend's failure branch handles it and no registration request
                    // is sent.
                    currentUser.ehtId = (string)response.data["data"]["result"]["ehtuser"];
                    ehtPassword = currentUser.password;
                }
                else {
                    UserDialogs.Instance.HideLoading();
                    return response;
                }
            }
            else if(TextEhtId != null){
                currentUser.ehtId = TextEhtId;
                currentUser.ehtToken = TextPassword;
            }

            // deviceToken is read from the cached AppConfig, which must therefore be cached at
            // this point.
            var requestRegistry = new {
                username = currentUser.username,
                email = currentUser.email,
                nombre = currentUser.nombre,
                apPaterno = currentUser.apPaterno,
                apMaterno = currentUser.apMaterno,
                fechaNac = currentUser.fechaNac,
                telefono = currentUser.telefono,
                genero = currentUser.genero,
                password = currentUser.password,
                ehtPassword = ehtPassword,
                ehtId = currentUser.ehtId,
                deviceToken = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken,
                facebookToken =  currentUser.facebookToken,
                facebookId = currentUser.facebookId,
                requisitionId = currentUser.requisitionId,
                token = currentUser.password,
                appleId = currentUser.appleId,
                appleToken = currentUser.appleToken
            };

            // When requisitionId is nonzero, a successful RegisterBTB is followed by audit event 3
            // through CandidatesRPM and by a SignIn that returns membresiaId, which TraerImagenB2B
            // needs. The RegisterBTB result is returned whatever those later calls return.
            if (currentUser.requisitionId != 0) {
                var responseCandidates = await operServices.RegisterBTB(requestRegistry);
                if (responseCandidates.success) {
                    var requestLog = new{
                        username = currentUser.username,
                        password = currentUser.password
                    };
                    var requestAuditoria = new {
                        eventoAuditoria = 3,
                        description = "SOLNOVIO"
                    };
                    await operServices.CandidatesRPM(requestAuditoria,currentUser.requisitionId);
                    var responseLog = await operServices.SignIn(requestLog);
                    currentUser.membresiaId = (string)responseLog?.data?["membresiaId"];
                    Console.WriteLine(currentUser.membresiaId);
                    currentUser.membresiaId = (string)responseLog?.data?["membresiaId"];
                    UserDialogs.Instance.HideLoading();
                }
                // Also hides the indicator when RegisterBTB fails, because the success block above
                // is skipped then.
                UserDialogs.Instance.HideLoading();
                return responseCandidates;
            }
            else {
                var add = await operServices.UserRegistration(requestRegistry);
                UserDialogs.Instance.HideLoading();
                return add;
            }
            
        }

        async Task ExecuteCommandConditions() {

            // Same refresh call as the other navigation commands, made before leaving this page.
            Accesibility.FireBaseRefresh();
            await Navigation.PushAsync(new Pages.Registry.PageConditions());
        }

        async Task ExecuteCommandJoinClub() {
            Accesibility.FireBaseRefresh();
            await Navigation.PushAsync(new Pages.Plans.PagePlans());
        }

        /// <summary>
        /// Skips the plans offer by replacing MainPage with RootPage; nothing in this method is
        /// awaited.
        /// </summary>
        async Task ExecuteCommandNotNow() {
            Accesibility.FireBaseRefresh();
            Application.Current.MainPage = new MasterDetail.RootPage();
        }


        /// <summary>
        /// Fills the form from the picked EHT record, or only the names from currentUser when none
        /// was picked. A maternal surname of "0" becomes empty. An empty birthday becomes the
        /// current time. An empty sex leaves the gender index unchanged. DateTime.Parse throws on
        /// text it cannot read, which the catch in OnFinishAsync turns into a toast. The password
        /// goes into the backing field, so no new rule check runs. Change notifications are raised
        /// only after the loading dialog is disposed.
        /// </summary>
        async Task ExecuteCommandSyncData() {

            using (var dialog = UserDialogs.Instance.Loading(" ", null, null, true)) {
                if (expedienteSeleccionado != null)
                {
                    TextName = expedienteSeleccionado.name;
                    TextLastName = expedienteSeleccionado.apPaterno;
                    TextSecondLastName = expedienteSeleccionado.apMaterno == "0" ? "" : expedienteSeleccionado.apMaterno;

                    string birthday = expedienteSeleccionado.bithday;
                    if (!string.IsNullOrEmpty(birthday))
                    {
                        DatePickerBirthDay = DateTime.Parse(birthday);
                    }
                    else
                    {
                        DatePickerBirthDay = DateTime.Now;
                    }


                    string sex = expedienteSeleccionado.sexo;
                    if (!string.IsNullOrEmpty(sex))
                    {
                        SelectedIndexPickerGender = sex.Equals("F") ? 2 : 1;
                    }

                    string phone = expedienteSeleccionado.telefono;
                    if (!string.IsNullOrEmpty(phone))
                    {
                        TextPhone = phone;
                    }

                    textPassword = expedienteSeleccionado.password;
                }
                else {
                    TextName = currentUser.nombre;
                    TextLastName = currentUser.apPaterno;
                    TextSecondLastName = "";
                    DatePickerBirthDay = DateTime.Now;
                }
            }

            IsVisibleDetectedLayout = false;
            OnPropertyChanged(nameof(IsVisibleDetectedLayout));
            OnPropertyChanged(nameof(TextName));
            OnPropertyChanged(nameof(TextLastName));
            OnPropertyChanged(nameof(TextSecondLastName));
            OnPropertyChanged(nameof(TextPassword));
            OnPropertyChanged(nameof(DatePickerBirthDay));
            OnPropertyChanged(nameof(TextPhone));
            OnPropertyChanged(nameof(SelectedIndexPickerGender));

            UserDialogs.Instance.Toast(" Verifica tus datos antes de continuar");
        }

       


        /// <summary>
        /// Resets the form after the user rejects the detected record. It clears the EHT id,
        /// password, ehtPassword and names on the held user. It then saves the User read from the
        /// cache at entry back under the same key and fills the visible fields from it.
        /// </summary>
        async Task ExecuteCommandNotMe() {
            User currentUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            this.currentUser.ehtId = "";
            this.currentUser.password = "";


            ehtPassword = "";
            this.currentUser.nombre = "";
            this.currentUser.apPaterno = "";
            this.currentUser.apMaterno = "";

            Melveto.Cache.SetCachedObject(CacheKeys.User, currentUser, 90_000);

            TextUserName = currentUser.username;
            TextName = currentUser.nombre;
            TextLastName = "";
            TextSecondLastName = "";
            DatePickerBirthDay = DateTime.Now;
            textPassword = "";

            OnPropertyChanged(nameof(TextUserName));
            OnPropertyChanged(nameof(TextName));
            OnPropertyChanged(nameof(TextLastName));
            OnPropertyChanged(nameof(TextSecondLastName));
            OnPropertyChanged(nameof(DatePickerBirthDay));
            OnPropertyChanged(nameof(SourcePickerGender));
            OnPropertyChanged(nameof(TextPassword));

            IsVisibleDetectedLayout = false;
            OnPropertyChanged(nameof(IsVisibleDetectedLayout));

            
        }

      
        async Task ExecuteCommandWhy() {
            await Navigation.PushAsync(new Pages.Registry.PageExplanation());
        }

        #endregion

        #region Selección de expediente EHT

        /// <summary>
        /// Hides the alert layout and builds the picker popup seeded with the user's email. This
        /// instance is passed as the IPreviousStatus that receives OnFinishAsync or OnCancelAsync.
        /// The LoaderDialog is not kept, so creating it is its only use here.
        /// </summary>
        public void CheckExpedientExistance()
        {

            IsVisibleAlertLayout = false;
            OnPropertyChanged(nameof(IsVisibleAlertLayout));

            new LoaderDialog(new PickExpedientPopup(new UserEHT{email = currentUser.email}, Navigation,this as IPreviousStatus));


            

        }

   
        /// <summary>
        /// obj must be a UserEHT; anything else makes the cast throw. Any exception here shows a
        /// toast and pops the registration page, and the finally block hides the loading indicator
        /// in every case. IsVisibleSuccesLayout is reset without a notification.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
            UserDialogs.Instance.ShowLoading(""); 
            try{
                expedienteSeleccionado = (UserEHT)obj;

                // A non-null TextEhtId makes RegisterSolnovio link this record instead of creating
                // a new one.
                TextEhtId = expedienteSeleccionado.userId;
                currentUser.ehtId = expedienteSeleccionado.userId;
                await ExecuteCommandSyncData();

                IsVisibleSuccesLayout = false;

                await PopupNavigation.Instance.PopAsync();

            }catch (Exception e){
                _ = e;
                UserDialogs.Instance.Toast("No se puede completar el registro del expediente, intente nuevamente más tarde.");
                await Navigation.PopAsync();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();

            }
        }

        /// <summary>
        /// Status 0 clears the form through ExecuteCommandNotMe first. The popup is closed whatever
        /// the status.
        /// </summary>
        public async Task OnCancelAsync(object obj = null, int status = 0)
        {
            if (status == 0)
            {
                await ExecuteCommandNotMe();
            }
            await PopupNavigation.Instance.PopAsync();
        }

        #endregion
    }
}
