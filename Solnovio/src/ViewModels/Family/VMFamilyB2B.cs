/*
 * Registers each pending family member as a B2B membership under the cached user. For a registered
 * member that has no ehtId, it also creates and links an account through the clinics token and EHT
 * calls. ExecuteCommandAddFamily handles members one by one and records failures by email or
 * username. It then refreshes credentials and shows either a single error toast or a success toast
 * followed by a reset of the main page. The constructor's list must not be null, because the
 * command calls Where on it.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using SolnoVio.Pages.Family;
using System.Threading.Tasks;
using System.Linq;
using SolnoVio.Pages.Tabbed;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Rg.Plugins.Popup.Services;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace SolnoVio.ViewModels.Family
{
    public class VMFamilyB2B : ViewModelMaster 
    {
        /// <summary>
        /// Static and overwritten by every constructor call, so it always refers to the most
        /// recently created view model.
        /// </summary>
        public static VMFamilyB2B instance;
        IList<UserOnCar> lUsersToBuy;

        Command commandAddFamily;
        public const string CommandPropertyName = "CommandAddFamily";
        private const double HeightPerRow = 44.0;
        public const string HeightListNewUserPropertyName = "HeightListNewUser";
        /// <summary>
        /// Created on first access and reused after that. Each execution awaits the whole
        /// registration run.
        /// </summary>
        public Command CommandAddFamily
        {
            get
            {
                return commandAddFamily ??
                    (commandAddFamily = new Command(async () => {
                        await ExecuteCommandAddFamily();
                    }));
            }
        }
        /// <summary>
        /// Starts at 1.0. Each set raises a notification under the name in
        /// HeightListNewUserPropertyName.
        /// </summary>
        public double HeightListNewUser
        {
            get { return heightListNewUser; }
            set { heightListNewUser = value; OnPropertyChanged(HeightListNewUserPropertyName); }
        }
        private readonly IOperations operServices = new Implementations.Operations();
        private double heightListNewUser = 1.0;

        private List<UserOnCar> sourceListNewUsers = new List<UserOnCar>();

        public VMFamilyB2B(INavigation navigation, List<UserOnCar> lUsersToBuy = null)
        {
            instance = this;
            Navigation = navigation;
            this.lUsersToBuy = lUsersToBuy;
        }


        public async Task ExecuteCommandAddFamily()
        {

            // The cached user's usuarioId and requisitionId go with every membership request in
            // the loop.
            var usuario = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            Console.WriteLine("=============>" + usuario?.usuarioId);
            UserDialogs.Instance.ShowLoading("");
            List<User> lUsuariosErrors = new List<User>();
            Dictionary<string, string> dErrors = new Dictionary<string, string>();

            // The owner is the first list member flagged isOwner, or the cached user if none is.
            // Only its email is used, as a fallback for members whose own email fails validation.
            User root = lUsersToBuy.Where(userBuy => userBuy.isOwner == true).FirstOrDefault();
            if (root == null)
            {
                root = usuario;
            }

            // Requests are awaited in sequence. A failed member does not stop the loop and is
            // reported after all members are processed.
            foreach (var user in lUsersToBuy)
            {
                Console.WriteLine("=============>" + (user.userToBuy?.username ?? user.userToBuy?.email));
                // Birth date and gender are fixed values. The username falls back to the email
                // when null. For example, a member with an invalid email is registered with the
                // owner's email but keeps their own username.
                var newMember = new
                {
                    nombre = user.userToBuy.nombre,
                    apPaterno = user.userToBuy.apPaterno,
                    apMaterno = user.userToBuy.apMaterno,
                    email = !Regex.IsValidEmail(user.userToBuy.email) ? root.email : user.userToBuy.email,
					username = user.userToBuy.username == null ? user.userToBuy.email : user.userToBuy.username,
					fechaNacimiento = "1900-01-01",
                    genero = false,
                    ehtId = user.userToBuy.ehtId,
                    password = user.userToBuy.password
                };

                var response = await operServices.MembershipB2B(new
                {
                    newMember = newMember,
                    usuarioId = usuario.usuarioId,
                    requisitionId = usuario.requisitionId,
                    membershipType = "B2B"
                });

                if (!response.success)
                {
                    lUsuariosErrors.Add(user.userToBuy);
                    dErrors[user.userToBuy.email != null ? user.userToBuy.email : user.userToBuy.username] = response.message;
                    continue;
                }
                else
                {
                    // Only members whose membership succeeded and who lack an ehtId reach this
                    // step. If the token or the EHT save fails, nothing is added to the errors, so
                    // the member still counts as successful.
                    if (string.IsNullOrEmpty(user.userToBuy.ehtId))
                    {
                        OperResult<JObject> tokenClinic = await operServices.GetClinicsToken();
                        if (tokenClinic.success)
                        {
                            // A new clinics token is requested for each such member and stored in
                            // Session.tokenClinic before saveUserEHT runs.
                            Session.tokenClinic = (string)tokenClinic.data["access_token"];
                            OperResult<JObject> saveUserResponse = await operServices.saveUserEHT(
                     user.userToBuy.username != null ? user.userToBuy.username : user.userToBuy.email,
                     user.userToBuy.password,
                     null,
                     "1",
                     user.userToBuy.nombre,
                     user.userToBuy.apPaterno,
                     user.userToBuy.apMaterno != null ? user.userToBuy.apMaterno : "",
                     "1900-01-01T00:00:00", null, null
                    );
                            if (saveUserResponse.success)
                            {
                                // Writes the new EHT id back onto the member object in the list
                                // passed to the constructor, so that list reflects it after the
                                // run.
                                user.userToBuy.ehtId = (string)saveUserResponse.data["data"]["result"]["ehtuser"];

                                var updateUser = new
                                {
                                    userId = user.userToBuy.ehtId,
                                    username = user.userToBuy.username != null ? user.userToBuy.username : user.userToBuy.email
                                };
                                OperResult < JObject > data = new OperResult<JObject>();
                                // Links the new EHT user id to the username, or to the email when
                                // there is no username.
                                var userUpdateEHT = await operServices.UpdateUserEHT(updateUser);
                                if (!response.success) { continue; }
                            }
                        } 
                    }
                }

            }
            // Credentials are refreshed once after the loop, whether or not any member failed,
            // before the loading dialog is hidden.
            var servicesFactory = new ServicesFactory();
            await servicesFactory.RefreshCredentials();
            UserDialogs.Instance.HideLoading();
            string mensajeErrores = "";
            // After any failure only the error toast is shown. The session flag is not set and the
            // page does not change.
            if (lUsuariosErrors.Count > 0)
            {
                foreach (User user in lUsuariosErrors)
                {
                    var mailOrUserNameError = user.email != null ? user.email : user.username;
                    if (dErrors[mailOrUserNameError] == null)
                    {
                        mensajeErrores += "No se puede crear la membresía del usuario " + mailOrUserNameError + "\n";
                    }
                    else
                    {
                        mensajeErrores += "No se puede crear la membresía del usuario " + mailOrUserNameError + " debido a que " + dErrors[mailOrUserNameError] + "\n";
                    }
                }
                UserDialogs.Instance.Toast(mensajeErrores);
            }
            else
            {
                UserDialogs.Instance.Toast("¡Bienvenido al Club!");
                // Full success marks the cached user as in session before the page is replaced.
                Melveto.Cache.GetCachedObject<User>(CacheKeys.User).onSession = true;
                AddedFamiliar();
            }
        }

        public void AddedFamiliar()
        {
            // Replacing MainPage drops the current navigation stack. This toast follows the
            // welcome toast shown by the caller.
            Application.Current.MainPage = new MasterDetail.RootPage();
            UserDialogs.Instance.Toast("Familiar(es) registrados");
        }
    }
}
