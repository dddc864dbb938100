/*
 * Drives a password-reset screen. The send command rejects an empty user name, asks the operations
 * service to reset the password, and then reports the outcome. On success it also leaves the page.
 * Both commands are created on first access and pop the page through the navigation passed to the
 * constructor.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class VMResetPasssword : ViewModelMaster
    {

        public VMResetPasssword(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
        }

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        /// <summary>
        /// Built once on first read and cached, so every binding gets the same instance.
        /// </summary>
        public Command CommandBack => commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack()));

        Command commandSend;
        public const string CommandSendPropertyName = "CommandSend";
        public Command CommandSend => commandSend ?? (commandSend = new Command(async () => await ExecuteCommandSend()));

        private string textUserName;
        public const string TextUserNamePropertyName = "TextUserName";
        public string TextUserName
        {
            get
            {
                return this.textUserName;
            }
            set
            {
                // The setter raises no change notification, so setting it in code will not refresh
                // the view.
                this.textUserName = value;
            }
        }

        private readonly IOperations operServices = new Operations();

        public void LoadDefault()
        {
        }

        private async Task ExecuteCommandSend()
        {
            if (string.IsNullOrEmpty(textUserName))
            {
                // Null or empty input stops here, before the service is called.
                UserDialogs.Instance.Toast(" Ingrese su correo electrónico"); return;
            }
            // The value sent as phone is true whenever the text fails the email check.
            var tipo = !SolnoVio.Helpers.Melveto.Regex.IsValidEmail(textUserName);
            var loginData = new { userName = textUserName, phone = tipo };
            OperResult<Newtonsoft.Json.Linq.JObject> result;
            // Disposing the loading indicator closes it after the call returns and before any
            // dialog appears.
            using (UserDialogs.Instance.Loading(""))
            {
                result = await operServices.ResetPassword(loginData);
            }
            // On failure the page stays open and the service's message is shown.
            if (result.success)
            {
                await App.Current.MainPage.DisplayAlert("Revisa tu bandeja de entrada", "Te hemos enviado una nueva contraseña", "Aceptar");
                await Navigation.PopAsync();
            }
            else
                await UserDialogs.Instance.AlertAsync(result.message);
        }

        private async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }
    }
}
