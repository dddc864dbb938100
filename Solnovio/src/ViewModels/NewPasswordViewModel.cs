/*
 * Collects a new password for the account with the given UserId and submits it. Each assignment to
 * Password calls OnPasswordChanged, which sends the text to IPasswordVerificationService and
 * copies its four results into the PasswordHas* flags. BtnContinue later requires all four flags
 * to be true. ChangeIsPassword toggles the boolean property named by its command parameter. After
 * a successful update through IAccountPasswordService, the application root is replaced by a new
 * navigation stack that leads to sign-in.
 */
using System;
using System.Windows.Input;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Pages.Session;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class NewPasswordViewModel: ViewModelMaster
    {
        private string username;
        private string password;
        private string confirmpassword;
        private bool passwordHasEightLetters;
        private bool passwordHasCamelCase;
        private bool passwordHasNumbers;
        /// <summary>
        /// Both visibility flags start true. ChangeIsPassword reaches them by their property names,
        /// so renaming them changes what the view's command parameter has to send.
        /// </summary>
        private bool isPasswordVisible = true;
        private ICommand btncontinue;
        private ICommand changeIsPassword;
        private bool isConfirmPasswordVisible = true;
        private bool passwordhasspecialchar;

        public string Username
        {
            get { return username; }
            set { username = value; OnPropertyChanged("Username"); }
        }

        public string Password
        {
            get { return password; }
            // OnPasswordChanged is async void, so the setter returns before verification finishes.
            // The rule flags update later, when the service answers.
            set { password = value; OnPropertyChanged("Password"); OnPasswordChanged() ; }
        }

        public string ConfirmPassword
        {
            get { return confirmpassword; }
            set { confirmpassword = value; OnPropertyChanged("ConfirmPassword"); }
        }

        public bool PasswordHasEightLetters
        {
            get { return passwordHasEightLetters; }
            set { passwordHasEightLetters = value; OnPropertyChanged("PasswordHasEightLetters"); }
        }

        public bool PasswordHasCamelCase
        {
            get { return passwordHasCamelCase; }
            set { passwordHasCamelCase = value; OnPropertyChanged("PasswordHasCamelCase"); }
        }

        public bool PasswordHasNumbers
        {
            get { return passwordHasNumbers; }
            set { passwordHasNumbers = value; OnPropertyChanged("PasswordHasNumbers"); }
        }

        /// <summary>
        /// The internal setter allows assignment only within this assembly, as
        /// ConfirmIdentityViewModel does in its object initializer.
        /// </summary>
        public int UserId { get; internal set; }

        public ICommand BtnContinue
        {
            get { return btncontinue; }
            set { btncontinue = value; OnPropertyChanged("BtnContinue"); }
        }

        public ICommand ChangeIsPassword
        {
            get { return changeIsPassword; }
            set { changeIsPassword = value; OnPropertyChanged("ChangeIsPassword"); }
        }

        public bool IsPasswordVisible
        {
            get { return isPasswordVisible; }
            set
            {
                isPasswordVisible = value;
                OnPropertyChanged("IsPasswordVisible");
            }
        }

        public bool IsConfirmPasswordVisible
        {
            get { return isConfirmPasswordVisible; }
            set
            {
                isConfirmPasswordVisible = value;
                OnPropertyChanged("IsConfirmPasswordVisible");
            }
        }

        public bool PasswordHasSpecialChar { get => passwordhasspecialchar; set { passwordhasspecialchar = value; OnPropertyChanged("PasswordHasSpecialChar"); } }

        public NewPasswordViewModel()
        {
            ChangeIsPassword = new Command<string>(ChangeIsPassword_Clicked);
            BtnContinue = new Command(BtnContinue_Clicked);
        }

        /// <summary>
        /// When offline it shows only a toast, and the flags keep whatever values the last
        /// completed check set.
        /// </summary>
        private async void OnPasswordChanged()
        {
            if(Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Toast("Para validar tu contraseña necesitas estar contectado a internet");
                return;
            }
            // Makes one service call per assignment to Password; each result overwrites all four
            // flags.
            var verification = await DependencyService.Get<IPasswordVerificationService>().Verify(Password);
            PasswordHasEightLetters = verification.HasEightLetters;
            PasswordHasCamelCase = verification.HasCamelCase;
            PasswordHasNumbers = verification.HasNumbers;
            PasswordHasSpecialChar =verification.HasSpecialChar;
        }
        /// <summary>
        /// Flips the boolean property whose name comes in as the command parameter. For
        /// "IsPasswordVisible" holding true: "True" is parsed to true, and false is then written
        /// back through the property setter, which raises its change notification.
        /// </summary>
        private void ChangeIsPassword_Clicked(string propertyname)
        {
            try
            {
                var prop = this.GetType().GetProperty(propertyname);
                var @val = false;
                // If the name matches no property, prop is null, and the exception from GetValue
                // is swallowed by the empty catch, so the tap does nothing. A non-boolean property
                // would parse as false and then fail on SetValue, with the same result.
                bool.TryParse(prop.GetValue(this).ToString(), out @val);
                prop.SetValue(this, !@val);
            }
            catch (Exception)
            {  
            }
        }

         /// <summary>
         /// Checks run in this order: user name, password, the four rules, confirmation present,
         /// confirmation equal. Only then is the busy guard reached.
         /// </summary>
         private async void BtnContinue_Clicked(object obj)
         {
            if(string.IsNullOrEmpty(Username))
            {
                UserDialogs.Instance.Toast ("Debes ingresar un correo o nombre de usuario");
                return;
            }
            if(string.IsNullOrEmpty(Password))
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Debes ingresar tu contraseña", "Aceptar");
                return;
            }
            
            // These flags come from the last completed server verification, not from a local check
            // of the current Password text.
            if(!PasswordHasCamelCase || !PasswordHasEightLetters || !PasswordHasNumbers || !PasswordHasSpecialChar)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "La contraseña no cumple con nuestras reglas de seguridad", "Aceptar");
                return;
            }
             
            if(string.IsNullOrEmpty(ConfirmPassword))
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Debes confirmar tu contraseña", "Aceptar");
                return;
            }

            if(Password != ConfirmPassword)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Las contraseñas no coinciden", "Aceptar");
                return;
            }

            if(IsBusy)
            {
                return;
            }

            IsBusy = true;
            
            var updated = await DependencyService.Get<IAccountPasswordService>().UpdatePassword(new UpdatePasswordRequest
            {
                UserId = UserId,
                ConfirmPassword = ConfirmPassword,
                Password = Password
            });

            // IsBusy is cleared before the outcome is handled, so it is already false while the
            // alert shows or the navigation runs.
            IsBusy = false;

            if(updated)
            {
                // Assigning a new MainPage discards every page pushed on the old stack during
                // recovery. Back from PageSignIn therefore leads to PageInitSession.
                Application.Current.MainPage = new NavigationPage(new Pages.Session.PageInitSession())
                {
                    BarBackgroundColor = Color.White,
                    BarTextColor = Color.DimGray
                };
                await Application.Current.MainPage.Navigation.PushAsync(new PageSignIn());
            }
            else
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "No se pudo actualizar el password", "Aceptar");
            }
         }
    }
}
