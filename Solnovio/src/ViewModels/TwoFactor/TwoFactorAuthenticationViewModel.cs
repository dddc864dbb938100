using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.TwoFactor
{
    /// <summary>
    /// Second sign-in step: a one-time code sent to the user's e-mail must be verified before
    /// Completed runs and the session is opened.
    /// </summary>
    public class TwoFactorAuthenticationViewModel : ViewModelMaster
    {
        const string OtpAction = "2FA";

        /// <summary>
        /// The e-mail the code is sent to; it is also the key for a resend.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Runs once the code is verified.
        /// </summary>
        public Func<Task> Completed { get; set; }

        string code;
        public string Code
        {
            get { return code; }
            set { code = value; OnPropertyChanged("Code"); }
        }

        string description;
        public string Description
        {
            get { return description; }
            set { description = value; OnPropertyChanged("Description"); }
        }

        public ICommand BtnContinue { get; }
        public ICommand TapResend { get; }

        /// <summary>
        /// With sendCode true a code is requested for email as soon as the page is built.
        /// </summary>
        public TwoFactorAuthenticationViewModel(bool sendCode, string email)
        {
            Email = email;
            BtnContinue = new Command(BtnContinue_Clicked);
            TapResend = new Command(TapResend_Clicked);
            Description = "Para tu seguridad hemos enviado un código de verificación a tu correo electrónico.";
            if (sendCode)
                SendCode(false);
        }

        private async void BtnContinue_Clicked(object obj)
        {
            if (string.IsNullOrEmpty(Code))
            {
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Debes ingresar tu código de verificación", "Aceptar");
                return;
            }
            if (IsBusy)
                return;
            IsBusy = true;

            long.TryParse(Code, out long c);
            var response = await DependencyService.Get<IOtpService>().Verify(new VerifyOtpRequest
            {
                Code = c,
                Action = OtpAction
            });
            IsBusy = false;
            if (!response.Success)
            {
                await DependencyService.Get<IDisplayAlert>().Show("Código incorrecto", "El código ingresado no es válido o no corresponde a la cuenta de correo.", "Aceptar");
                return;
            }

            if (Completed != null)
                await Completed();
        }

        private void TapResend_Clicked(object obj)
        {
            SendCode(true);
        }

        async void SendCode(bool isResend)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var response = await DependencyService.Get<IOtpService>().Generate(new GenerateOTPREquest
            {
                Action = OtpAction,
                Key = Email
            });
            IsBusy = false;

            if (!response.Success)
            {
                var message = string.IsNullOrEmpty(response.Message) ? "Ocurrio un error al enviar el código OTP" : response.Message;
                await DependencyService.Get<IDisplayAlert>().Show("Atención", message, "Aceptar");
                return;
            }
            if (isResend)
                await DependencyService.Get<IDisplayAlert>().Show("Atención", "Se ha enviado un nuevo código OTP", "Aceptar");
        }
    }
}
