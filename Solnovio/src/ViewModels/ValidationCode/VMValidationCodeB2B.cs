/*
 * Links a signed-in user to a company through a code and refreshes what the app knows about their
 * membership. ExecuteCommandSend validates the code with the cached user's e-mail and token and
 * stores the returned requisition. It then signs in again with the cached credentials to read
 * membresiaId, and when a membership exists it fetches the membership type and the company logo.
 * The updated user is written back to the cache and to Melveto.Session.CurrentUser before the
 * welcome popup offers to rebuild the home page.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;
using SolnoVio.AlertDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.ValidationCode
{
    /// <summary>
    /// Company code for a signed-in user without a membership. A valid code links the user to the
    /// company requisition; signing in again brings the membership the company grants.
    /// </summary>
    public class VMValidationCodeB2B : ViewModelMaster
    {
        readonly IOperations operServices = new Operations();
        /// <summary>
        /// Blocks a second send while one is running; every early return and the normal end set it
        /// back to false.
        /// </summary>
        bool isloading;

        public VMValidationCodeB2B(INavigation navigation)
        {
            Navigation = navigation;
        }

        string textCode;
        public const string TextCodePropertyName = "TextCode";
        public string TextCode
        {
            get { return textCode; }
            // The setter raises no property change, so the binding only writes this value.
            set { textCode = value; }
        }

        Command commandSend;
        public const string CommandSendPropertyName = "CommandSend";
        public Command CommandSend
        {
            // Created on first read and reused after that.
            get { return commandSend ?? (commandSend = new Command(async () => await ExecuteCommandSend())); }
        }

        async Task ExecuteCommandSend()
        {
            if (isloading)
                return;
            isloading = true;

            // Whitespace-only input counts as empty and is rejected before any network call is
            // made.
            if (string.IsNullOrWhiteSpace(textCode))
            {
                UserDialogs.Instance.Toast("Todos los datos son necesarios");
                isloading = false;
                return;
            }

            var user = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            UserDialogs.Instance.ShowLoading("");
            // The code is trimmed, so " AB12 " is sent as "AB12", and the cached token authorizes
            // the call.
            var response = await operServices.EmailAndCodeValidation(new { code = textCode.Trim(), email = user.email }, user.token);
            if (!response.success)
            {
                UserDialogs.Instance.HideLoading();
                // Shows the server's localized message when it has one, otherwise a generic one.
                var localizedMessage = string.IsNullOrEmpty(response.localizedMessage) ? "Por el momento no se pude realizar la operación, intente mas tarde, si el problema persiste comunicarse con el proveedor" : response.localizedMessage;
                await UserDialogs.Instance.AlertAsync(localizedMessage);
                isloading = false;
                return;
            }

            user.requisitionId = response.requisition;
            // Posts to CandidatesRPM with the requisition that was just stored.
            await operServices.CandidatesRPM(new { eventoAuditoria = 3, description = "SOLNOVIO" }, user.requisitionId);

            // Signing in again is how the membership granted by the company is obtained. If this
            // sign-in fails, membresiaId keeps its cached value.
            var responseLog = await operServices.SignIn(new { username = user.username, password = user.password });
            if (responseLog.success && responseLog.data != null)
            {
                user.membresiaId = (string)responseLog.data["membresiaId"];
            }

            // The literal string "NULL" counts as no membership, so the type and logo are fetched
            // only for a real id.
            if (!string.IsNullOrEmpty(user.membresiaId) && user.membresiaId != "NULL")
            {
                var detail = await operServices.getMembershipDetail(user.membresiaId);
                if (detail.data != null)
                {
                    user.tipoMembresia = detail.data.tipoMembresia;
                }
                var resLogo = await operServices.GetImageB2B(user.requisitionId);
                // The logo is kept only when the portal.brand path exists and its logo string is
                // non-empty; otherwise logoB2B stays as cached.
                if (resLogo.success && resLogo.data?["portal"]?["brand"] != null && !string.IsNullOrEmpty((string)resLogo.data["portal"]["brand"]["logo"]))
                {
                    user.logoB2B = (string)resLogo.data["portal"]["brand"]["logo"];
                }
            }

            // 90000 is passed as the cache lifetime argument.
            Melveto.Cache.SetCachedObject(CacheKeys.User, user, 90000);
            // The session copy is updated field by field with the same four values just written to
            // the cache.
            Melveto.Session.CurrentUser.requisitionId = user.requisitionId;
            Melveto.Session.CurrentUser.membresiaId = user.membresiaId;
            Melveto.Session.CurrentUser.logoB2B = user.logoB2B;
            Melveto.Session.CurrentUser.tipoMembresia = user.tipoMembresia;
            UserDialogs.Instance.HideLoading();

            // This awaits only the popup being shown, not the user's tap, so isloading clears
            // while the popup is still open.
            await WelcomeToSolnovio();
            isloading = false;
        }

        /// <summary>
        /// "Ir a Inicio" replaces the main page, so the home page is rebuilt with the membership.
        /// </summary>
        async Task WelcomeToSolnovio()
        {
            var dialog = new InfoGeneralDialog("¡Bienvenido a Solnovio!", "Ahora como miembro, disfruta de todos los beneficios que tenemos para ti", null, "Ir a Inicio", Navigation);
            await PopupNavigation.Instance.PushAsync(dialog);
            // The tap handler is attached after the push. It closes the popup and replaces
            // MainPage with a new RootPage.
            dialog.button1.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    await PopupNavigation.Instance.PopAsync();
                    Application.Current.MainPage = new MasterDetail.RootPage();
                })
            });
        }
    }
}
