/*
 * View model for a side menu that exposes the signed-in user's photo, name and username, whether
 * the profile block and the menu are shown, and a sign-out command. Its methods write the backing
 * fields directly and then raise PropertyChanged by the matching name constant, so bindings
 * refresh only through those methods. ShowMenu, HideMenu and UpdateMenuPage each end by rereading
 * the profile from the session user and the cached user. Signing out resets both of these and
 * swaps the application's main page.
 */
using System;
using System.ComponentModel;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Pages.Session;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace SolnoVio.MasterDetail
{
    public partial class VMMenuPage : INotifyPropertyChanged
    {
        INavigation Navigation;

        /// <summary>
        /// Points at the most recently constructed instance; it is assigned only after
        /// StartLoadDefault has finished.
        /// </summary>
        public static VMMenuPage instance;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, passing the given name as is.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Defaults are loaded before the static instance is replaced.
        /// </summary>
        public VMMenuPage(INavigation navigation)
        {
            Navigation = navigation;
            StartLoadDefault();
            instance = this;
        }

        #region IMAGE USER MENU
        Color imgUserBorderColor;
        public const string ImgUserBorderColorPropertyName = "ImgUserBorderColor";
        /// <summary>
        /// Like the other public properties here, the setter only stores the value and raises no
        /// notification; the methods below write fields and notify on their own.
        /// </summary>
        public Color ImgUserBorderColor
        {
            set { imgUserBorderColor = value; }
            get { return imgUserBorderColor; }
        }
        #endregion

        #region SOURCE IMAGE USER
        public const string SourcePhotoUserPropertyName = "SourcePhotoUser";
        private ImageSource sourcePhotoUser;

        public ImageSource SourcePhotoUser
        {
            get { return sourcePhotoUser; }
            set { sourcePhotoUser = value; }
        }
        #endregion

        #region TEXT NAME USER
        public const string TextNameUserPropertyName = "TextNameUser";
        private String textNameUser;
        
        public string TextNameUser
        {
            get { return textNameUser; }
            set { textNameUser = value; }
        }
        #endregion

        #region TEXT EMAIL USER
        public const string TextEmailUserPropertyName = "TextEmailUser";
        private string textEmailUser;

        public string TextEmailUser
        {
            get { return textEmailUser; }
            set { textEmailUser = value; }
        }
        #endregion

        #region TEXT PHONE USER
        public const string TextPhoneUserPropertyName = "TextPhoneUser";
        private string textPhoneUser;

        public string TextPhoneUser
        {
            get { return textPhoneUser; }
            set { textPhoneUser = value; }
        }
        #endregion

        #region IS VISIBLE PROFILE USER
        public const string IsVisibleProfielPropertyName = "IsVisibleProfiel";
        private bool isVisibleProfiel;
        public bool IsVisibleProfiel { 
            get { return isVisibleProfiel; } 
            set { isVisibleProfiel = value;  } 
        }
        #endregion

        #region IS PRESENTED MENU
        public const string IsPresentedMenuPropertyName = "IsPresentedMenu";
        private bool isPresentedMenu;

        public bool IsPresentedMenu
        {
            get { return isPresentedMenu; }
            set { isPresentedMenu = value; }
        }
        #endregion

        #region COMMAND CLOSE SESION
        public const string CommanddCloseSessionPropertyName = "CommanddCloseSession";
        private Command commanddCloseSession;
        public Command CommanddCloseSession
        {
            get
            {
                // Created on first read and reused afterwards, so every binding shares one
                // Command.
                return commanddCloseSession ?? (commanddCloseSession = new Command(async () => await ExecuteCommanddCloseSession()));
            }
        }
        #endregion

        /// <summary>
        /// Sets a white border, loads the profile, and marks the menu closed, notifying each
        /// change.
        /// </summary>
        public void StartLoadDefault()
        {
            imgUserBorderColor = Color.White;
            OnPropertyChanged(ImgUserBorderColorPropertyName);
            BuildProfile();
            isPresentedMenu = false;
            OnPropertyChanged(IsPresentedMenuPropertyName);

        }

        public void BuildProfile()
        {
            UpdateProfile();
        }

        /// <summary>
        /// Visibility comes from the cached user's onSession flag, while the displayed data comes
        /// from Session.CurrentUser. When the flag is false, the photo, name and username keep
        /// whatever values they had before.
        /// </summary>
        public void UpdateProfile()
        {
            Models.User app = Helpers.Melveto.Session.CurrentUser;
            isVisibleProfiel = Helpers.Melveto.Cache.GetCachedObject<Models.User>(CacheKeys.User).onSession;
            OnPropertyChanged(IsVisibleProfielPropertyName);
            if (isVisibleProfiel)
            {
                // An empty or null fotoURL falls back to the embedded menu image; otherwise the
                // image is fetched from the URL.
                if (String.IsNullOrEmpty(app.fotoURL))
                {
                    sourcePhotoUser = ImageSource.FromResource("SolnoVio.Images.img_solnovio_menu_user.png");
                }
                else
                {
                    sourcePhotoUser = ImageSourceDownloader.download(app.fotoURL);
                }
                OnPropertyChanged(SourcePhotoUserPropertyName);
                // Empty names and usernames are replaced by fixed display text, so the labels are
                // never blank.
                if (String.IsNullOrEmpty(app.nombre)) { textNameUser = "Usuario Solnovio"; } else { textNameUser = app.nombre; };
                OnPropertyChanged(TextNameUserPropertyName);

                if (String.IsNullOrEmpty(app.username)) { textEmailUser = "prineria"; } else { textEmailUser = app.username; };
                OnPropertyChanged(TextEmailUserPropertyName);
            }
        }

        public void HideMenu()
        {
            isPresentedMenu = false;
            OnPropertyChanged(IsPresentedMenuPropertyName);
            UpdateProfile();
        }

        public void ShowMenu()
        {
            isPresentedMenu = true;
            OnPropertyChanged(IsPresentedMenuPropertyName);
            UpdateProfile();
        }

        /// <summary>
        /// Nothing changes unless the user confirms the dialog.
        /// </summary>
        public async Task ExecuteCommanddCloseSession()
        {
            if (await Application.Current.MainPage.DisplayAlert("Atención", "¿Deseas cerrar sesión?", "Aceptar", "Cancelar"))
            {
                Accesibility.ClearCreditCards();
                // A new User with onSession false goes into both the cache and the session.
                // Because of this, a later UpdateProfile reads the profile as hidden.
                Models.User app = new Models.User();
                app.onSession = false;
                Helpers.Melveto.Cache.SetCachedObject<Models.User>(CacheKeys.User, app, 90000);
                Helpers.Melveto.Session.CurrentUser = app;
                // Replacing MainPage drops the current navigation stack and leaves the login page
                // as the root.
                Application.Current.MainPage = new NavigationPage(new PageInitSession())
                {
                    BarBackgroundColor = Color.White,
                    BarTextColor = Color.DimGray
                };
            }
        }

        public void UpdateMenuPage(string url)
        {
            // The string is converted to an ImageSource through Xamarin.Forms' implicit
            // conversion.
            sourcePhotoUser = url;
            OnPropertyChanged(SourcePhotoUserPropertyName);
            // If the cached user is still on session, this call overwrites the photo just set with
            // the one built from the current user's fotoURL.
            UpdateProfile();
        }
    }
}
