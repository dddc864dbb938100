/*
 * Performs the first step of password recovery. It takes a user name or e-mail and asks
 * IOtpService to generate a PASSWORD_RECOVERY code keyed by it. On success it pushes
 * ConfirmIdentityPage with a ConfirmIdentityViewModel that carries the user name and
 * NewPasswordTitle forward. ConfirmIdentityTitle and NewPasswordTitle are plain properties set by
 * the creator and only forwarded. The inherited IsBusy flag makes repeated taps do nothing while a
 * request is pending.
 */
using System.Windows.Input;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Pages.Session;
using SolnoVio.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class UnlockAccountViewModel: ViewModelMaster
    {
        private string username;
        private ICommand btnsend;
        private string description;
        private string title;
        private bool hastitle;

        public string Username
        {
            get { return username; }
            set { username = value; OnPropertyChanged("Username"); }
        }

        public ICommand BtnSend
        {
            get { return btnsend; }
            set { btnsend = value; OnPropertyChanged("BtnSend"); }
        }

        /// <summary>
        /// Description, Title and HasTitle notify the view when they change; BtnSend_Clicked does
        /// not read them.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; OnPropertyChanged("Description"); }
        }

        public string Title
        {
            get { return title; }
            set { title = value; OnPropertyChanged("Title"); }
        }
        public bool HasTitle
        {
            get { return hastitle; }
            set { hastitle = value; OnPropertyChanged("HasTitle"); }
        }
        /// <summary>
        /// Raise no change notification; they are read only when the next page is built.
        /// </summary>
        public string ConfirmIdentityTitle { get; set; }
        public string NewPasswordTitle { get; set; }

        public UnlockAccountViewModel()
        {
            BtnSend = new Command(BtnSend_Clicked);
        }

        /// <summary>
        /// The name and network checks run before the busy guard, so their alerts can show even
        /// while a request is pending.
        /// </summary>
        private async void BtnSend_Clicked(object obj)
        {
           if(string.IsNullOrEmpty(Username))
           {
               await DependencyService.Get<IDisplayAlert>().Show("Atención", "Debes ingresar tu usuario o correo", "Aceptar");
               return;
           }
           if(Connectivity.NetworkAccess != NetworkAccess.Internet)
           {
               await DependencyService.Get<IDisplayAlert>().Show("Atención","Necesitas una conexión a internet para solicitar tu código de recuperación", "Aceptar");
               return;
           }

           if(IsBusy)
           {
               return;
           }
           IsBusy = true;

           // The Key is the raw Username text, whether it is a user name or an e-mail.
           var generateOTPResponse = await DependencyService.Get<IOtpService>()
                                .Generate(new GenerateOTPREquest{
                                    Action = "PASSWORD_RECOVERY",
                                    Key = Username
                                });
            
            if(!generateOTPResponse.Success)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Código incorrecto", "El código ingresado no es válido o no corresponde a la cuenta de correo.", "Aceptar");
                // IsBusy is released on failure so that the user can try again.
                IsBusy = false;
                return;
            }

            // The new view model gets this page's Username and the title for the page after it,
            // and ConfirmIdentityTitle becomes the title of the pushed page.
            await Application.Current.MainPage.Navigation
           .PushAsync(new ConfirmIdentityPage() 
           {
               Title = ConfirmIdentityTitle,
               BindingContext = new ConfirmIdentityViewModel
               {
                    NewPasswordTitle = NewPasswordTitle,
                    UserName = this.Username
               }
               
           }); 
           

           // Cleared only after the push completes, so taps during the transition are ignored.
           IsBusy = false;

        }
    }
}
