/*
 * Drives the code-confirmation step of password recovery. The user enters the code sent by mail,
 * and BtnContinue checks it through IOtpService with the action PASSWORD_RECOVERY. On success it
 * pushes NewPasswordPage with a NewPasswordViewModel that carries UserName and the UserId returned
 * by the service. TapResend asks the same service to generate a new code keyed by UserName. Both
 * commands share the inherited IsBusy flag, so a tap on either is ignored while a request from the
 * other is still pending.
 */
using System.Windows.Input;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Views;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace SolnoVio.ViewModels
{
    public class ConfirmIdentityViewModel: ViewModelMaster
    {
        private string code;

        public string Code
        {
            get { return code; }
            set { code = value; OnPropertyChanged("Code"); }
        }

        /// <summary>
        /// Raises no change notification, so it has to be set in the creating object initializer
        /// before binding, as UnlockAccountViewModel does.
        /// </summary>
        public string UserName { get; set; } 

        /// <summary>
        /// Only forwarded: it becomes the Title of the NewPasswordPage pushed after a successful
        /// verification.
        /// </summary>
        public string NewPasswordTitle { get; internal set; }

        private ICommand tapresend;
        private ICommand btncontinue;


        public ICommand TapResend
        {
            get { return tapresend; }
            set { tapresend = value; OnPropertyChanged("TapResend"); }
        }

        public ICommand BtnContinue
        {
            get { return btncontinue; }
            set { btncontinue = value; OnPropertyChanged("BtnContinue"); }
        }
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; OnPropertyChanged("Description"); }
        }
        public ConfirmIdentityViewModel()
        {
            BtnContinue = new Command(BtnContinue_Clicked);
            TapResend = new Command(TapResend_Clicked);
            Description = "Para tu seguridad hemos enviado un código de verificación a tu correo electrónico.";
        }

        /// <summary>
        /// Checks run in this order: user name, network, code, then the busy guard. A validation
        /// alert can therefore appear even while a verification is in flight.
        /// </summary>
        private async void BtnContinue_Clicked(object obj)
        {
            if (string.IsNullOrEmpty(UserName))
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Debes ingresar tu usuario o correo", "Aceptar");
                return;
            }

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención","Necesitas una conexión a internet para enviar el código OTP", "Aceptar");
                return;
            }
            if(string.IsNullOrEmpty(Code))
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Debes ingresar tu código de verificación", "Aceptar");
                // Clearing IsBusy here touches no request of this method, because the busy guard
                // comes after this check.
                IsBusy = false;
                return;
            }

            if(IsBusy)
            {
                return;
            }
            IsBusy =  true;

            // The return value of TryParse is ignored. A non-numeric code, or one beyond the range
            // of long, leaves c at 0, and 0 is sent. The text "004321" becomes 4321, so leading
            // zeros are not kept.
            long.TryParse(Code, out long c);
            var response = await DependencyService.Get<IOtpService>().Verify(new VerifyOtpRequest {
                Code = c,
                Action = "PASSWORD_RECOVERY"
            });
            if(!response.Success)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Código incorrecto", "El código ingresado no es válido o no corresponde a la cuenta de correo.", "Aceptar");
                // IsBusy is released so that the user can correct the code and tap again.
                IsBusy = false;
                return;
            }

            // IsBusy stays true until the push completes, so repeated taps during the page
            // transition are ignored.
            await Application.Current.MainPage.Navigation
           .PushAsync(new NewPasswordPage() 
           {
               Title = NewPasswordTitle,
               BindingContext = new NewPasswordViewModel
               {
                    Username = UserName,
                    UserId = response.UserId
                    
               }
               
           });
            
            IsBusy = false;
        }


        /// <summary>
        /// Only network access and the busy flag are checked here; UserName is sent as the key as
        /// it stands.
        /// </summary>
        private async void TapResend_Clicked(object obj)
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención","Necesitas una conexión a internet para enviar el código OTP", "Aceptar");
                return;
            }

            if(IsBusy)
            {
                return;
            }

            IsBusy = true;
            var generateOTPResponse = await DependencyService.Get<IOtpService>()
                                .Generate(new GenerateOTPREquest{
                                    Action = "PASSWORD_RECOVERY",
                                    Key = UserName
                                });
            
            if(!generateOTPResponse.Success)
            {
                // Uses the server's message when it has one, and falls back to a generic text when
                // Message is null or empty.
                var message = string.IsNullOrEmpty(generateOTPResponse.Message) ?  "Ocurrio un error al enviar el código OTP" :  generateOTPResponse.Message;
                await DependencyService.Get<IDisplayAlert>().Show("Atención", message , "Aceptar");
                IsBusy = false;
                return;
            }
            await DependencyService.Get<IDisplayAlert>().Show("Atención","Se ha enviado un nuevo código OTP", "Aceptar");
            IsBusy = false;
        }
    }
}
