/*
 * Shows and edits the signed-in user's profile, taken from Session.CurrentUser, and lets the user
 * replace the profile photo. LoadDefault fills the bindable fields and raises their change
 * notifications. Each edit of the password starts a remote check that sets four rule flags, and
 * the send command needs all four to be true. A successful send updates the server, the cached
 * User, the session and the menu, then returns home. A photo from the camera or gallery is
 * uploaded to S3, and its URL is saved to the account, the cache and the menu.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolnoVio.Pages.Profile;
using Xamarin.Forms;
using SolnoVio.Models;
using Akavache;
using System.Reactive.Linq;
using SolnoVio.Helpers;
using System.Linq;
using Acr.UserDialogs;
using SolnoVio.Interfaces;
using SolnoVio.Implementations;
using SolnoVio.MasterDetail;
using Xamarin.Essentials;
using SolnoVio.Pages;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Amazon.S3;
using Amazon.S3.Transfer;
using Amazon.S3.Model;
using Amazon;
using static SolnoVio.Helpers.Melveto;


namespace SolnoVio.ViewModels
{
    /// <summary>
    /// Most plain properties here assign their field without raising PropertyChanged. A value set
    /// from code reaches the view only after an explicit OnPropertyChanged call with the matching
    /// *PropertyName constant, which is how LoadDefault works.
    /// </summary>
    public class VMProfile : ViewModelMaster
    {
        /// <summary>
        /// ExecuteCommandSend and updateAaccountImage send their account updates through this one
        /// instance, and updateAaccountImage also fetches the family list with it.
        /// </summary>
        readonly IOperations operServices = new Operations();

        PageProfile parent;

        /// <summary>
        /// Both photo paths write this before they call updateAaccountImage, which reads it. It
        /// stays empty until a photo has been uploaded in this view model.
        /// </summary>
        string url = "";

        /// <summary>
        /// LoadDefault runs during construction and reads Session.CurrentUser at once, so the
        /// session user must be set before the page is built.
        /// </summary>
        public VMProfile(INavigation navigation, PageProfile parent)
        {
            this.parent = parent;
            this.Navigation = navigation;
            LoadDefault();
        }

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        public Command CommandBack
        {
            // The command is created on the first get and cached, so later reads return the same
            // instance.
            get { return commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack())); }
        }

        string textUserName;
        public const string TextUserNamePropertyName = "TextUserName";
        /// <summary>
        /// Bindings can write through this setter, but nothing is notified. LoadDefault writes the
        /// field directly and then raises TextUserNamePropertyName itself.
        /// </summary>
        public string TextUserName
        {
            get { return textUserName; }
            set { textUserName = value; }
        }

        string textName;
        public const string TextNamePropertyName = "TextName";
        public string TextName
        {
            get { return textName; }
            set { textName = value; }
        }

        string textLastName;
        public const string TextLastNamePropertyName = "TextLastName";
        public string TextLastName
        {
            get { return textLastName; }
            set { textLastName = value; }
        }

        string textSecondLastName;
        public const string TextSecondLastNamePropertyName = "TextSecondLastName";
        public string TextSecondLastName
        {
            get { return textSecondLastName; }
            set { textSecondLastName = value; }
        }

        DateTime datePickerBirthDay;
        public const string DatePickerBirthDayPropertyName = "DatePickerBirthDay";
        /// <summary>
        /// LoadDefault sets it from the stored birth date, or to today when that date counts as
        /// unset. ExecuteCommandSend formats it as yyyy-MM-dd.
        /// </summary>
        public DateTime DatePickerBirthDay
        {
            get { return datePickerBirthDay; }
            set { datePickerBirthDay = value; }
        }

        string textPhone;
        public const string TextPhonePropertyName = "TextPhone";
        public string TextPhone
        {
            get { return textPhone; }
            set { textPhone = value; }
        }

        string textPassword;
        public const string TextPasswordPropertyName = "TextPassword";
        public string TextPassword
        {
            // The notification is raised before OnPasswordChanged starts. That method is async
            // void, so the setter returns before verification ends and the four flags can briefly
            // reflect the previous text.
            set
            {
                textPassword = value;
                OnPropertyChanged(TextPasswordPropertyName);
                OnPasswordChanged();
            }
            get
            {
                return textPassword;
            }
        }

        string passwrd;
        /// <summary>
        /// Only OnPasswordChanged writes it here, as TextPassword or an empty string when that is
        /// null. It is the value sent for verification.
        /// </summary>
        public string Password
        {
            set
            {
                this.passwrd = value; OnPropertyChanged("Password");
            }
            get
            {
                return this.passwrd;
            }
        }

        bool passwordHasEightLetters;
        /// <summary>
        /// Set from the latest finished verification. ExecuteCommandSend refuses to send unless
        /// this flag and the other three rule flags are all true.
        /// </summary>
        public bool PasswordHasEightLetters
        {
            set
            {
                this.passwordHasEightLetters = value; OnPropertyChanged("PasswordHasEightLetters");
            }
            get
            {
                return this.passwordHasEightLetters;
            }
        }

        bool passwordHasCamelCase;
        public bool PasswordHasCamelCase
        {
            set
            {
                this.passwordHasCamelCase = value; OnPropertyChanged("PasswordHasCamelCase");
            }
            get
            {
                return this.passwordHasCamelCase;
            }
        }

        bool passwordHasNumbers;
        public bool PasswordHasNumbers
        {
            set
            {
                this.passwordHasNumbers = value; OnPropertyChanged("PasswordHasNumbers");
            }
            get
            {
                return this.passwordHasNumbers;
            }
        }


        string textpassword2;
        /// <summary>
        /// The confirmation field. ExecuteCommandSend needs it to be non-empty and exactly equal to
        /// TextPassword under ordinal string comparison.
        /// </summary>
        public string TextPassword2
        {
            set
            {
                textpassword2 = value;
                OnPropertyChanged("TextPassword2");
            }
            get
            {
                return textpassword2;
            }
        }

        /// <summary>
        /// Index 0 is a placeholder, so a selected index below 1 means no gender was chosen. On
        /// send, "Hombre" maps to "M" and any other entry to "F". For example, index 2 gives
        /// "Mujer", which is not "Hombre", so "F" is sent.
        /// </summary>
        List<string> pickerOptions = new List<string>() { "Selecciona", "Hombre", "Mujer" };
        public const string SourcePickerGenderPropertyName = "SourcePickerGender";
        List<string> sourcePickerGender;
        public List<string> SourcePickerGender
        {
            get { return sourcePickerGender; }
            set { sourcePickerGender = value; }
        }


        public const string SelectedIndexPickerGenderPropertyName = "SelectedIndexPickerGender";
        int selectedIndexPickerGender;
        /// <summary>
        /// It stays 0, the placeholder, when the stored user has no genero.
        /// </summary>
        public int SelectedIndexPickerGender
        {
            get { return selectedIndexPickerGender; }
            set { selectedIndexPickerGender = value; }
        }

        Command commandSend;
        public const string CommandSendPropertyName = "CommandSend";
        public Command CommandSend
        {
            get { return commandSend ?? (commandSend = new Command(async () => await ExecuteCommandSend())); }
        }

        public const string IsVisibleSuccesLayoutPropertyName = "IsVisibleSuccesLayout";
        bool isVisibleSuccesLayout;
        /// <summary>
        /// LoadDefault sets it to false and then raises the notification itself, because this
        /// setter does not notify.
        /// </summary>
        public bool IsVisibleSuccesLayout
        {
            get { return isVisibleSuccesLayout; }
            set { isVisibleSuccesLayout = value; }
        }

        public const string SourcePhotoUserPropertyName = "SourcePhotoUser";
        ImageSource sourcePhotoUser;
        /// <summary>
        /// It holds an embedded resource image, a downloaded image, or after an upload an
        /// ImageSource built from the URL string.
        /// </summary>
        public ImageSource SourcePhotoUser
        {
            get { return sourcePhotoUser; }
            set { sourcePhotoUser = value; }
        }

        Command commandTakePhoto;
        public const string CommandTakePhotoPropertyName = "CommandTakePhoto";
        public Command CommandTakePhoto
        {
            get { return commandTakePhoto ?? (commandTakePhoto = new Command(async () => await ExecuteCommandTakePhoto())); }
        }

        /// <summary>
        /// The method is async void, so an exception cannot reach the caller. The try/catch keeps a
        /// failed verification from escaping, and the service is resolved again from
        /// DependencyService on each call.
        /// </summary>
        async void OnPasswordChanged()
        {
            // This runs before the connectivity check, so Password follows the typed text even
            // when verification is skipped.
            Password = TextPassword ?? string.Empty;

            // Only full internet access lets the check proceed. Constrained, local or no access
            // shows the toast and leaves the flags unchanged.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet) {
                UserDialogs.Instance.Toast("Para validar tu contraseña necesitas estar contectado a internet");
                return;
            }

            try
            {
                var service = DependencyService.Get<IPasswordVerificationService>();
                var verification = await service.Verify(Password);
                this.PasswordHasEightLetters = verification.HasEightLetters;
                this.PasswordHasCamelCase = verification.HasCamelCase;
                this.PasswordHasNumbers = verification.HasNumbers;
                this.PasswordHasSpecialChar = verification.HasSpecialChar;
            }
            catch (Exception)
            {
                // The flags keep their previous values, as when offline.
            }
        }
        bool passwordhasspecialchar;
        public bool PasswordHasSpecialChar
        {
            get { return passwordhasspecialchar; }
            set
            {
                this.passwordhasspecialchar = value; OnPropertyChanged("PasswordHasSpecialChar");
            }
        }

        
        /// <summary>
        /// Most fields are written directly and then notified in one batch. textPassword is set
        /// through its field so the verifying setter does not fire here. TextPassword2 goes through
        /// its property, so it notifies at once.
        /// </summary>
        public void LoadDefault()
        {
            User usuario = Session.CurrentUser;

            textUserName = usuario.username;
            textName = usuario.nombre;
            textLastName = usuario.apPaterno;
            textSecondLastName = usuario.apMaterno; ;
            textPhone = usuario.telefono;
            textPassword = usuario.password;
            TextPassword2 = usuario.password;

            string fechaNac = usuario.fechaNac;

            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("es-ES");
            // Dates that contain "0000" or "1900" count as unset and fall back to today. For
            // example, "1900-01-01" gives DateTime.Now, while "1990-05-12" is parsed with the
            // es-ES culture.
            if (!fechaNac.Contains("0000") && !fechaNac.Contains("1900"))
            {
                datePickerBirthDay = DateTime.Parse(fechaNac, culture);
            }
            else
            {
                datePickerBirthDay = DateTime.Now;
            }

            sourcePickerGender = pickerOptions;
            if (!String.IsNullOrEmpty(usuario.genero))
            {
                // "M" selects index 1 ("Hombre"), and any other non-empty value selects index 2.
                // For example, "F" gives 2.
                selectedIndexPickerGender = usuario.genero.Equals("M") ? 1 : 2;
            }

            // An empty or null fotoURL shows the embedded default image. Otherwise the image comes
            // from ImageSourceDownloader.download.
            if (string.IsNullOrEmpty(usuario.fotoURL))
            {
                sourcePhotoUser = ImageSource.FromResource("SolnoVio.Images.img_solnovio_menu_user.png");
            }
            else
            {
                sourcePhotoUser = ImageSourceDownloader.download(usuario.fotoURL);
            }

            OnPropertyChanged(TextUserNamePropertyName);
            OnPropertyChanged(TextNamePropertyName);
            OnPropertyChanged(TextLastNamePropertyName);
            OnPropertyChanged(TextSecondLastNamePropertyName);
            OnPropertyChanged(DatePickerBirthDayPropertyName);
            OnPropertyChanged(TextPhonePropertyName);
            OnPropertyChanged(SourcePickerGenderPropertyName);
            OnPropertyChanged(SelectedIndexPickerGenderPropertyName);
            OnPropertyChanged(SourcePhotoUserPropertyName);
            IsVisibleSuccesLayout = false;
            OnPropertyChanged(IsVisibleSuccesLayoutPropertyName);

            // Runs one verification for the stored password. The flags start false, so if this run
            // is skipped because the device is offline, sending is refused until a later
            // verification succeeds.
            OnPasswordChanged();


        }

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }
        
        /// <summary>
        /// The checks run in a fixed order and stop at the first failure with an alert. The user
        /// therefore sees one problem at a time, and nothing is sent until every check passes.
        /// </summary>
        async Task ExecuteCommandSend()
        {
            if(String.IsNullOrEmpty(textName))
            {
                UserDialogs.Instance.Alert("Debes ingresar tu nombre", "Atención", "Aceptar");
                return;
            }
            if (String.IsNullOrEmpty(textLastName))
            {
                UserDialogs.Instance.Alert("Debes ingresar tu apellido paterno", "Atención", "Aceptar");
                return;
            }
            // The phone number must pass Regex.IsNumeric and have at least 10 characters. A
            // 9-digit number is rejected, and a 10-digit number is accepted if IsNumeric passes.
            if (String.IsNullOrEmpty(textPhone) || !Regex.IsNumeric(textPhone) || textPhone.Length < 10)
            {
                UserDialogs.Instance.Alert("Ingrese un número de teléfono válido", "Atención", "Aceptar");
                return;
            }
            if (selectedIndexPickerGender < 1)
            {
                UserDialogs.Instance.Alert("Selecciona tu género", "Atención", "Aceptar");
                return;
            }
            if (!Regex.IsValidDate(this.DatePickerBirthDay))
            {
                UserDialogs.Instance.Alert("Debes ingresar una fecha válida", "Atención", "Aceptar");
                return;
            }

            if (String.IsNullOrEmpty(textPassword))
            {
                UserDialogs.Instance.Alert("Debes ingresar tu contraseña", "Atención", "Aceptar");
                return;
            }

            if (String.IsNullOrEmpty(TextPassword2))
            {
                UserDialogs.Instance.Alert("Debes confirmar tu contraseña", "Atención", "Aceptar");
                return;
            }
            if (TextPassword != TextPassword2)
            {
                UserDialogs.Instance.Alert("Las contraseñas no coinciden", "Atención", "Aceptar");
                return;
            }


            // The flags come from the last finished verification. A send right after typing can be
            // judged against the rules for the earlier text.
            if (!PasswordHasEightLetters || !PasswordHasNumbers || !PasswordHasCamelCase || !PasswordHasSpecialChar)
            {
                UserDialogs.Instance.Alert("La contraseña no cumple con nuestras reglas de seguridad", "Atención", "Aceptar");
                return;
            }
            // The JSON round trip builds a separate User, so Session.CurrentUser stays untouched
            // if the update fails. The session is replaced only after success.
            User cachedUser = JsonConvert.DeserializeObject<User>(JsonConvert.SerializeObject(Session.CurrentUser));
            cachedUser.nombre = textName;
            cachedUser.apPaterno = textLastName;
            cachedUser.apMaterno = textSecondLastName;
            cachedUser.fechaNac = DatePickerBirthDay.ToString("yyyy-MM-dd");
            cachedUser.genero = pickerOptions.ElementAt(selectedIndexPickerGender).Equals("Hombre") ? "M" : "F";
            cachedUser.telefono = textPhone;
            cachedUser.password = textPassword;
            // crmId and email come unchanged from the session user. chain carries the same value
            // as password.
            var userData = new {
                nombre = cachedUser.nombre,
                apPaterno = cachedUser.apPaterno,
                apMaterno = cachedUser.apMaterno,
                fechaNac = cachedUser.fechaNac,
                genero = cachedUser.genero,
                telefono = cachedUser.telefono,
                crmId = cachedUser.crmId,
                password = cachedUser.password,
                email = cachedUser.email,
                chain = cachedUser.password
            };
            OperResult<Newtonsoft.Json.Linq.JObject> oper = new OperResult<Newtonsoft.Json.Linq.JObject>();
            // Disposing the loading handle closes the dialog when the block exits, whether the
            // await finishes or throws.
            using (UserDialogs.Instance.Loading(""))
            {
                
                oper = await operServices.UpdateUserAccount(userData);
               
            }
           
            
            // On success the cache is rewritten in one of two ways. An owner's cached User is
            // replaced outright. Otherwise the cached User keeps this user inside its family list,
            // and only that entry is swapped.
            if (oper.success)
            {
                if (Session.IsOwner)
                {
                    Melveto.Cache.SetCachedObject<User>(CacheKeys.User, cachedUser,90000);
                }
                else
                {
                    User cachedUser2 = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
                    // The ids are compared as integers, so "17" and "017" match. Convert.ToInt32
                    // throws if either id is not numeric.
                    User usuario = cachedUser2.family.Where(x =>  Convert.ToInt32(x.usuarioId) ==  Convert.ToInt32(Session.CurrentUser.usuarioId)).FirstOrDefault();
                    if (usuario != null)
                    {
                        // usuario was taken from this same list, so IndexOf finds it unless the
                        // list changed in between. The -1 check guards that case.
                        var itemIndex = cachedUser2.family.IndexOf(usuario);
                        if (itemIndex != -1)
                        {
                            cachedUser2.family[itemIndex] = cachedUser;
                            Melveto.Cache.SetCachedObject<User>(CacheKeys.User, cachedUser2, 90000);
                        }
                    }
                }
                // The session takes the new user only after the server accepted it. The menu, if
                // it exists, is then refreshed and the app returns home.
                Session.CurrentUser = cachedUser;
                UserDialogs.Instance.Toast("Datos actualizados");
                if (VMMenuPage.instance != null)
                {
                    VMMenuPage.instance.UpdateProfile();

                }
                RootPage.Instance.setHome();

            }
            else
            {
                // The no-connection message is shown whatever caused the failure.
                await UserDialogs.Instance.AlertAsync(
                              message: MelvetoException.NoConection.Message
                          );
            }
            
            
        }
        async Task ExecuteCommandTakePhoto()
        {
            // The returned string is the tapped button's text. "Tomar foto" opens the camera, and
            // any result other than "Cancelar" opens the gallery.
            var fileId = await UserDialogs.Instance.ActionSheetAsync(null, "Cancelar", null, null,
            new string[] { "Tomar foto", "Seleccionar una foto" });
            if (fileId.Equals("Tomar foto"))
            {
                await TakePhotoAsync();
            }
            else if(!fileId.Equals("Cancelar"))
            {
                await SelectPhotoAsync();
            }
        }

        /// <summary>
        /// The photo name is a random number from 0 to 99, followed by the user id and ".png". For
        /// example, 42 and id "17" give "4217.png".
        /// </summary>
        async Task TakePhotoAsync()
        {
            try
            {
                await CrossMedia.Current.Initialize();

                int max = 100; int min = 0;
                Random rnd = new Random();
                int num = rnd.Next(min, max);
                string keyStr = num.ToString() + Session.CurrentUser.usuarioId + ".png";

                var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);

                // Permissions are requested only when either one is missing. The statuses are then
                // reread from the request results, so the check below sees the user's answer.
                if (cameraStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted || storageStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Plugin.Permissions.Abstractions.Permission.Camera, Plugin.Permissions.Abstractions.Permission.Storage });
                    cameraStatus = results[Plugin.Permissions.Abstractions.Permission.Camera];
                    storageStatus = results[Plugin.Permissions.Abstractions.Permission.Storage];
                }

                if (cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted && storageStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                    {
                        CompressionQuality = 10,
                        Directory = "Sample",
                        PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small,
                        Name = keyStr
                    });
                    // Null is returned when the user closes the camera without taking a photo.
                    // Nothing is uploaded in that case.
                    if (file == null)
                        return;

                    using (UserDialogs.Instance.Loading(""))
                    {
                        await UpdatePhoto(file);
                    
                        // The name after the last "/" becomes the end of the public URL. For
                        // example, ".../Sample/4217.png" gives "4217.png".
                        int index = file.Path.LastIndexOf("/") + 1;
                        var rest = file.Path.Substring(index, file.Path.Length - index);
                        Console.WriteLine(rest);
                        url = "https://s3.amazonaws.com/solnovio-customers-photos/" + rest;
                        // A string that is an absolute non-file URI converts to a URI-based
                        // ImageSource, so the view loads the image from that address.
                        sourcePhotoUser = url;
                        OnPropertyChanged(SourcePhotoUserPropertyName);
                    }
                    // This runs after the loading dialog is disposed, because in the non-owner
                    // case updateAaccountImage shows its own loading dialog.
                    await updateAaccountImage();
                }
                else
                {
                    // "Configuración" returns true. The page is then popped and the app settings
                    // open, through the app-settings: URI on iOS or ISettingsService on other
                    // platforms.
                    if (await Application.Current.MainPage.DisplayAlert("Cámara", "Para utilizar esta función, es necesario que actives los permisos de tu cámara.", "Configuración", "Cancelar"))
                    {
                        await Navigation.PopAsync();
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            Device.OpenUri(new Uri("app-settings:"));
                        }
                        else
                        {
                            Xamarin.Forms.DependencyService.Get<ISettingsService>().OpenSettings();
                        }
                    }
                }
            }
            catch (Exception ex)
            {            
                var error = ex.Message;
            }
        }

       /// <summary>
       /// From the upload onward this follows the same steps as the camera path. PickPhotoAsync
       /// returns null when the user cancels.
       /// </summary>
       async Task SelectPhotoAsync()
        {
            try
            {
                await CrossMedia.Current.Initialize();

                var file = await CrossMedia.Current.PickPhotoAsync();
                if (file == null)
                    return;

                using (UserDialogs.Instance.Loading(""))
                {

                    await UpdatePhoto(file);

                    int index = file.Path.LastIndexOf("/") + 1;
                    var rest = file.Path.Substring(index, file.Path.Length - index);
                    Console.WriteLine(rest);
                    url = "https://s3.amazonaws.com/solnovio-customers-photos/" + rest;
                    sourcePhotoUser = url;
                    OnPropertyChanged(SourcePhotoUserPropertyName);
                }

                await updateAaccountImage();

            }
            catch (Exception ex) {
                var error=ex.Message;
            }
        }

        /// <summary>
        /// Only fotoURL is sent, and it is copied first onto the live session user. Both branches
        /// finish by giving the same url to the menu.
        /// </summary>
        async Task updateAaccountImage()
        {
            Session.CurrentUser.fotoURL = url;
            var userData = new
            {

                fotoURL = Session.CurrentUser.fotoURL

            };

            var oper = await operServices.UpdateUserAccount(userData);

            if (Session.IsOwner)
            {
                User cachedUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
              
                
                // For an owner, the session user itself is written to the cache, including the new
                // fotoURL.
                Melveto.Cache.SetCachedObject<User>(CacheKeys.User, Session.CurrentUser, 90000);
            }
            else
            {
                UserDialogs.Instance.ShowLoading("");
  
                // Session.CurrentUser is swapped for the cached User while the family list is
                // fetched. The family list is then stored on it and cached, and Session.Family is
                // set.
                User tempUser = Session.CurrentUser;
                Session.CurrentUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
                try
                {
                  
                    OperResult<List<User>> family = await operServices.GetFamily();
     
                    UserDialogs.Instance.HideLoading();
                    if (family.data != null && family.success == true)
                    {
                        Session.CurrentUser.family = family.data;
                        Melveto.Cache.SetCachedObject<User>(CacheKeys.User, Session.CurrentUser, 90000);
                        Session.Family = family.data;
                    }
                }
                catch
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Toast(MelvetoException.NoConection.Message);
                }
                // The original session user is restored after both a successful fetch and a caught
                // failure.
                Session.CurrentUser = tempUser;
            }
            Session.vmMenuPage.UpdateMenuPage(url);
        }

        /// <summary>
        /// The local file at file.Path is uploaded to the bucket. Exceptions are not caught here,
        /// so they reach the catch in TakePhotoAsync or SelectPhotoAsync, and the URL is never set.
        /// </summary>
        async Task UpdatePhoto(MediaFile file)
        {
            var config = new AmazonS3Config { ServiceURL = "https://s3.amazonaws.com/solnovio-customers-photos/", RegionEndpoint = RegionEndpoint.USEast1 };
            // Under the SOLNOVIO_SERVER setting S3 is reached at that server, as every host in Endpoints.
            if (Endpoints.OnServer("https://s3.amazonaws.com/") != "https://s3.amazonaws.com/")
            {
                config.ServiceURL = Endpoints.OnServer("https://s3.amazonaws.com/").TrimEnd('/');
                // With a replaced endpoint, path-style addressing puts the bucket name in the path
                // rather than the host name.
                config.ForcePathStyle = true;
            }
            var utility = new TransferUtility(new AmazonS3Client("YOUR_AWS_ACCESS_KEY_ID", "YOUR_AWS_SECRET_ACCESS_KEY", config));

            var request = new TransferUtilityUploadRequest();
            // The bucket name matches the last segment of the URL that the photo paths build.
            request.BucketName = "solnovio-customers-photos";
            request.FilePath = file.Path;

            await utility.UploadAsync(request);
        }
    }
}
