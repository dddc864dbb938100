/*
 * Backs a screen where a member builds a list of family members to buy memberships for, holding
 * the entry form, the pending entries and the visibility of the form, add and buy controls.
 * Entries come either from the typed form (CommandReady, which checks the fields, the password
 * rules reported by a password verification service and a server lookup of the email or user name)
 * or from a record picked in a popup (CommandVerify, with OnFinishAsync and OnCancelAsync as the
 * handlers). Each accepted entry gets a running id, a plan and a membership id. It is then added
 * to sourceListNewUsers and mirrored as a button on the page through PageFamily.instance, and
 * RemoveElementAt keeps the page rows in step with the list. CheckMaxMembers recomputes the add
 * and buy flags after entries are added or removed, comparing pending plus existing family members
 * against Accesibility.MaxFamily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SolnoVio.AlertDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages;
using SolnoVio.Pages.Family;
using SolnoVio.Validations;
using SolnoVio.Pages.Plans;
using SolnoVio.Pages.Payments;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    /// <summary>
    /// Passes itself to the popups it opens; OnFinishAsync and OnCancelAsync receive a picked
    /// record, or a cancel with a status.
    /// </summary>
    public class VMFamily : ViewModelMaster, IPreviousStatus
    {
        #region Properties

        /// <summary>
        /// Assigned by each constructor, so it points at the most recently built instance.
        /// </summary>
        public static VMFamily instance;
        private string newUserName;
        public const string NewUserNamePropertyName = "NewUserName";
        public string NewUserName
        {
            get
            {
                return newUserName;
            }
            set
            {
                newUserName = value;

                OnPropertyChanged(NewUserNamePropertyName);
            }
        }

        private Plan planSelected;

        private int _autoIndex;

        /// <summary>
        /// Each read advances the counter before returning it, so the first read gives 1 and every
        /// read consumes an id. The ids are what CheckDuplicate compares to skip the entry being
        /// edited.
        /// </summary>
        private int autoIndex
        {
            get
            {
                _autoIndex = _autoIndex + 1;
                return _autoIndex;
            }
        }

        // Usuario
        private string newUserLastNamePaterno;
        public const string NewUserLastNamePaternoPropertyName = "NewUserLastNamePaterno";
        public string NewUserLastNamePaterno
        {
            get
            {
                return newUserLastNamePaterno;
            }
            set
            {
                newUserLastNamePaterno = value;

                OnPropertyChanged(NewUserLastNamePaternoPropertyName);
            }
        }

        private string newUserLastNameMaterno;
        public const string NewUserLastNameMaternoPropertyName = "NewUserLastNameMaterno";
        public string NewUserLastNameMaterno
        {
            get
            {
                return newUserLastNameMaterno;
            }
            set
            {
                newUserLastNameMaterno = value;

                OnPropertyChanged(NewUserLastNameMaternoPropertyName);
            }
        }

        private string newUserValidator;
        public const string NewUserValidatorPropertyName = "NewUserValidator";
        public string NewUserValidator
        {
            get
            {
                return newUserValidator;
            }
            set
            {
                newUserValidator = value;

                OnPropertyChanged(NewUserValidatorPropertyName);
            }
        }

        private string newUserPass;
        public const string NewUserPassPropertyName = "NewUserPass";
        public string NewUserPass
        {
            get
            {
                return newUserPass;
            }
            set
            {
                newUserPass = value;

                OnPropertyChanged(NewUserPassPropertyName);

                // Every assignment through this setter starts a new verification, including the
                // resets in ExecuteCommandCancel and ExecuteCommandAdd; code that clears the
                // backing field directly skips it.
                OnPasswordChanged();
            }
        }

        private bool isVisibleNewUser = true;
        public const string IsVisibleNewUserPropertyName = "IsVisibleNewUser";
        public bool IsVisibleNewUser
        {
            get
            {
                return isVisibleNewUser;
            }
            set
            {
                isVisibleNewUser = value;
                OnPropertyChanged(IsVisibleNewUserPropertyName);
            }
        }

        private bool isVisibleAddUser = true;
        public const string IsVisibleAddUserPropertyName = "IsVisibleAddUser";
        public bool IsVisibleAddUser
        {
            get
            {
                return isVisibleAddUser;
            }
            set
            {
                isVisibleAddUser = value;
                OnPropertyChanged(IsVisibleAddUserPropertyName);
                // Opening the add path hides the buy button, and closing it lets CheckMaxMembers
                // decide both flags again. CheckMaxMembers writes the backing field rather than
                // this setter, so it does not loop back here.
                if(value)
                {
                    IsVisibleBuy = false;
                    OnPropertyChanged(IsVisibleBuyPropertyName);
                }
                else
                {
                    this.CheckMaxMembers();
                }
            }
        }

        /// <summary>
        /// Each command is created on first read and reused on later reads.
        /// </summary>
        private Xamarin.Forms.Command commandCancel;
        public const string CommandCancelPropertyName = "CommandCancel";
        public Xamarin.Forms.Command CommandCancel
        {
            get
            {
                return commandCancel ?? (commandCancel = new Xamarin.Forms.Command(ExecuteCommandCancel));
            }
        }

        private Xamarin.Forms.Command commandReady;
        public const string ReadyPropertyName = "CommandReady";
        public Xamarin.Forms.Command CommandReady
        {
            get
            {
                return commandReady ?? (commandReady = new Xamarin.Forms.Command(ExecuteCommandReady));
            }
        }

        private Xamarin.Forms.Command commandAdd;
        public const string AddPropertyName = "CommandAdd";
        public Xamarin.Forms.Command CommandAdd
        {
            get
            {
                return commandAdd ?? (commandAdd = new Xamarin.Forms.Command(async () => ExecuteCommandAdd()));
            }
        }

        private Xamarin.Forms.Command commandBuy;
        public const string BuyPropertyName = "CommandBuy";
        public Xamarin.Forms.Command CommandBuy
        {
            get
            {
                // Checkout; runs ExecuteCommandResultsAsync with the pending list.
                return commandBuy ?? (commandBuy = new Xamarin.Forms.Command(async () => await ExecuteCommandResultsAsync()));
            }
        }

        private Xamarin.Forms.Command commandVerify;
        public const string CommandVerifyPropertyName = "CommandVerify";
        public Xamarin.Forms.Command CommandVerify
        {
            get
            {
                // Looks up an existing record for the typed identifier through the expedient
                // picker popup.
                return commandVerify ?? (commandVerify = new Xamarin.Forms.Command(ExecuteCommandVerifyAsync));    
            }
        }

        private const double HeightPerRow = 44;
        private double heightListNewUser = 1;
        public const string HeightListNewUserPropertyName = "HeightListNewUser";
        public double HeightListNewUser
        {
            get
            {
                return heightListNewUser;
            }
            set
            {
                heightListNewUser = value;
                OnPropertyChanged(HeightListNewUserPropertyName);
            }
        }

        /// <summary>
        /// Pending entries to buy. When addTitular is true, index 0 holds the account owner added
        /// by LoadDefault, and the page buttons are kept in the same order.
        /// </summary>
        private List<UserOnCar> sourceListNewUsers = new List<UserOnCar>();

        public bool IsVisibleAlertJoinClub
        {
            get { return isVisibleAlertJoinClub; }
            set { isVisibleAlertJoinClub = value; }
        }
        /// <summary>
        /// These setters raise no change notification, so code that assigns IsVisibleBuy raises
        /// IsVisibleBuyPropertyName itself.
        /// </summary>
        public bool IsVisibleBuy
        {
            get { return isVisibleBuy; }
            set { isVisibleBuy = value; }
        }

        private bool isVisibleAlertJoinClub = false;
        public const string IsVisibleAlertJoinClubPropertyName = "IsVisibleAlertJoinClub";

        private bool isVisibleBuy = false;
        public const string IsVisibleBuyPropertyName = "IsVisibleBuy";

        private string newuserpass2;
        public string NewUserPass2
        {
            get { return newuserpass2; }
            set
            {
                newuserpass2 = value;
                OnPropertyChanged(nameof(this.NewUserPass2));
            }
        }

        /// <summary>
        /// The four password flags are filled from the verification result, and ExecuteCommandReady
        /// accepts the password only when all four are true.
        /// </summary>
        private bool passwordHasEightLetters = false;
        public bool PasswordHasEightLetters
        {
            get { return passwordHasEightLetters; }
            set
            {
                passwordHasEightLetters = value;
                OnPropertyChanged(nameof(this.PasswordHasEightLetters));
            }
        }

        private bool passwordHasCamelCase = false;
        public bool PasswordHasCamelCase
        {
            get { return passwordHasCamelCase; }
            set
            {
                passwordHasCamelCase = value;
                OnPropertyChanged(nameof(this.PasswordHasCamelCase));
            }
        }

        private bool passwordHasNumbers = false;
        public bool PasswordHasNumbers
        {
            get { return passwordHasNumbers; }
            set
            {
                passwordHasNumbers = value;
                OnPropertyChanged(nameof(this.PasswordHasNumbers));
            }
        }

        private bool passwordhasspecialchar = false;
        public bool PasswordHasSpecialChar
        {
            get { return passwordhasspecialchar; }
            set
            {
                passwordhasspecialchar = value;
                OnPropertyChanged(nameof(this.PasswordHasSpecialChar));
            }
        }

        #endregion Properties

        /// <summary>
        /// Server calls used by CheckExistUser for the clinics token and the user search.
        /// </summary>
        private readonly IOperations operServices = new Operations();

        /// <summary>
        /// True when LoadDefault added the owner as the first entry; that entry is left out of the
        /// member count and shifts page row indexes by one.
        /// </summary>
        private bool addTitular = false;
        /// <summary>
        /// Existing family members of an account that already has a membership, counted against the
        /// family limit.
        /// </summary>
        private int defaultUsers = 0;

        #region Initialize

        /// <summary>
        /// Leaves planSelected null, so the paths that read planSelected.programaId need the
        /// constructor that takes a plan.
        /// </summary>
        public VMFamily(Xamarin.Forms.INavigation navigation)
        {
            instance = this;
            this.Navigation = navigation;

            // LoadDefault may call PageFamily.instance, so the page must exist before this view
            // model is built.
            this.LoadDefault();
        }

        public VMFamily(Xamarin.Forms.INavigation navigation,Plan plan)
        {
            instance = this;
            this.Navigation = navigation;
            this.planSelected = plan;

            this.LoadDefault();
        }

        #endregion Initialize

        /// <summary>
        /// Asks the registered IPasswordVerificationService to grade the password and copies its
        /// four flags. Offline it only shows a toast, and with no registered service it returns, so
        /// in both cases the flags keep their earlier values (false at first). Being async void,
        /// the setter that calls it does not wait for the result.
        /// </summary>
        private async void OnPasswordChanged()
        {
            var password = this.NewUserPass ?? string.Empty;
            if(Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Para validar tu contraseña necesitas estar contectado a internet");
                return;
            }
            var verificationService = DependencyService.Get<IPasswordVerificationService>();
            if (verificationService == null)
                return;
            Verification result = await verificationService.Verify(password);
            this.PasswordHasEightLetters = result.HasEightLetters;
            this.PasswordHasCamelCase = result.HasCamelCase;
            this.PasswordHasNumbers = result.HasNumbers;
            this.PasswordHasSpecialChar = result.HasSpecialChar;

        }

        /// <summary>
        /// Set by ExecuteCommandModify and cleared by ExecuteCommandAdd. While set, CheckDuplicate
        /// skips preSelected and the accept paths remove the old entry before adding the edited
        /// one.
        /// </summary>
        public bool modifyMode = false;
        public int selectedUser = -1;
        private UserOnCar preSelected;
        public int VerificationMode;
        /// <summary>
        /// Continues to checkout from the cached user, opening PageFamilyB2B with the pending list.
        /// </summary>
        public async Task ExecuteCommandResultsAsync()
        {
            User user = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

            if (user.requisitionId != 0 || user.requisitionId == 0)
            {
                await this.Navigation.PushAsync(new PageFamilyB2B(this.sourceListNewUsers));
            }
            else
            {
                // Card path: with saved cards but none selected, the card picker opens; with a
                // selected card, the summary for planSelected opens; with no saved cards, the
                // add-payment form opens with this view model.
                var cards = Accesibility.CurrentCreditCards;
                if (cards != null && cards.Count > 0)
                {
                    if (Accesibility.SelectedCreditCard == null)
                    {
                        ExecuteCommandToShowModalPayment();
                    }

                    else
                    {
                        await this.Navigation.PushAsync(new PageSummary(this.planSelected.programaId, this.sourceListNewUsers));
                    }
                }
                else
                {
                    await this.Navigation.PushAsync(new PageFormAddPayment(planSelected, this));
                }
            }

        }

        /// <summary>
        /// Opens the card picker popup with this view model.
        /// </summary>
        private async void ExecuteCommandToShowModalPayment()
        {
            await PopupNavigation.Instance.PushAsync(new PickCardPopup(this.Navigation, this));
        }

        /// <summary>
        /// Clears the list. When the cached user has no membership id, it adds the signed-in user
        /// as the owner entry with a page button; otherwise it records how many family members the
        /// account already has. It ends with CheckMaxMembers so the add and buy flags match the
        /// starting list.
        /// </summary>
        private void LoadDefault()
        {
            this.sourceListNewUsers.Clear();
            User userCache = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);
            // Null, empty and the literal text NULL all count as having no membership.
            if ((string.IsNullOrEmpty(userCache.membresiaId) || (userCache.membresiaId == "NULL")))
            {
                var currentUser = Mclub.Session.CurrentUser;
                var plan = Accesibility.GetPlan(PageFamily.defaultMembresy, currentUser, false);

                var user = new UserOnCar();
                user.id = this.autoIndex;
                user.nombre = currentUser.nombre;
                user.apPaterno = currentUser.apPaterno;
                user.email = currentUser.email;
                user.apMaterno = currentUser.apMaterno;
                user.password = currentUser.password;
                user.isOwner = true;
                user.tipoPlan = plan;
                user.userToBuy = currentUser;
                // Twelve zeros plus the plan's programaId padded to two digits, or 02 when no plan
                // was found: programaId 5 gives 00000000000005, 12 gives 00000000000012, and 123
                // gives a 15-character id.
                user.membresiaId = "000000000000" + (plan != null ? plan.programaId <= 9 ? "0" + plan.programaId.ToString() : plan.programaId.ToString() : "02");
                this.sourceListNewUsers.Add(user);
                PageFamily.instance.CreateNewUsersButton(user);
                this.addTitular = true;
            }
            else
            {
                // Needs the cached user's family list to be non-null.
                this.defaultUsers = userCache.family.Count;
            }
            this.CheckMaxMembers();
        }

        /// <summary>
        /// Buy shows only while the entry form is hidden and the list has an entry or an owner
        /// entry. Add shows while new members (owner excluded) plus existing family stay under
        /// Accesibility.MaxFamily, unless ignoreAdd is set, as ExecuteCommandAdd does while the
        /// form is open.
        /// </summary>
        private void CheckMaxMembers(bool ignoreAdd = false)
        {
            var countNewUsers = sourceListNewUsers.Count;
            
            if(this.addTitular)
            {
                countNewUsers--;
            }

            if(!this.IsVisibleNewUser)
            {
                if(sourceListNewUsers.Count > 0 || this.addTitular)
                {
                    IsVisibleBuy = true;
                }
                else
                {
                    IsVisibleBuy = false;
                }
            }
            else
            {
                IsVisibleBuy = false;
            }
            OnPropertyChanged(IsVisibleBuyPropertyName);

            // With MaxFamily 4, two existing family members, and a list holding the owner plus one
            // member, countNewUsers is 1 and 1 + 2 < 4 keeps Add visible. One more member gives 2
            // + 2 = 4, which hides it.
            if ((countNewUsers + this.defaultUsers) < Accesibility.MaxFamily && !ignoreAdd)
            {
                // Writes the backing field so the IsVisibleAddUser setter, which calls this
                // method, is not re-entered.
                isVisibleAddUser = true;
            }
            else
            {
                isVisibleAddUser = false;
            }
            OnPropertyChanged(IsVisibleAddUserPropertyName);
        }

        /// <summary>
        /// Builds the join popup, wires its first button to the plans page and its second to
        /// closing the popup, then shows it animated.
        /// </summary>
        private async void ShowJoinPop()
        {

            var popup = new JoinSolnovioPopup("¿Aún no eres parte de Solnovio?",
                                              "Con tu membresía obtén orientación médica ilimitada 24/7 sin salir de casa o continúa gratis para agendar una cita.",
                                              Navigation, true);

            var gotoPlans = new TapGestureRecognizer();
            gotoPlans.Command = new Xamarin.Forms.Command(ExecuteCommandGotoPlansFromPop);
            popup.button1.GestureRecognizers.Add(gotoPlans);

            var closePop = new TapGestureRecognizer();
            closePop.Command = new Xamarin.Forms.Command(ExecuteCommandClosePop);
            popup.button2.GestureRecognizers.Add(closePop);

            await PopupNavigation.Instance.PushAsync(popup, true);
        }

        private async void ExecuteCommandGotoPlansFromPop()
        {
            // Closes the popup first, then pushes the plans page on this view model's navigation.
            await PopupNavigation.Instance.PopAsync(animate: true);
            await this.Navigation.PushAsync(new PagePlans());
        }

        private async void ExecuteCommandClosePop()
        {
            await PopupNavigation.Instance.PopAsync(animate: true);
        }

        /// <summary>
        /// Returns true when the email, or the user name if there is no email, already belongs to
        /// the signed-in user, another pending entry, or the signed-in user's family. A null
        /// argument is built from NewUserValidator: as an email when it validates as one, else as a
        /// user name. In modify mode preSelected is dereferenced, so it must be set.
        /// </summary>
        public bool CheckDuplicate(UserEHT user)
        {
            if (user == null)
            {
                if (!Mclub.Regex.IsValidEmail(this.NewUserValidator))
                {

                    user = new UserEHT();
                    user.userName = this.NewUserValidator;

                }
                else
                {
                    user = new UserEHT();
                    user.email = this.NewUserValidator;
                }
            }

            // A record with an email is checked by email only, even if it also has a user name.
            if (!string.IsNullOrEmpty(user.email))
            {
                // The owner entry that LoadDefault adds carries the signed-in email, so a clash
                // with it is caught here.
                if (Mclub.Session.CurrentUser.email == user.email)
                {
                    return true;
                }

                int count = 0;
                
                if (modifyMode)
                {
                    // Skips the entry being edited, so saving it unchanged is not flagged as its
                    // own duplicate.
                    count = this.sourceListNewUsers.Where(x => x.email == user.email && x.id != this.preSelected.id).Count();
                }
                else
                {
                    count = this.sourceListNewUsers.Where(x => x.email == user.email).Count();
                }
                if (this.sourceListNewUsers.Count > 0 && count > 0)
                {
                    return true;
                }

                count = Mclub.Session.CurrentUser.family.Where(x => x.email == user.email).Count();
                if (Mclub.Session.CurrentUser.family.Count > 0 && count > 0)
                {
                    return true;
                }
            }
            else
            {
                if (Mclub.Session.CurrentUser.username == user.userName)
                {
                    return true;
                }


                int count = 0;
                if (modifyMode)
                {
                    count = this.sourceListNewUsers.Where(x => x.username == user.userName && x.id != preSelected.id).Count();
                }
                else
                {
                    count = this.sourceListNewUsers.Where(x => x.username == user.userName).Count();
                }
                if (this.sourceListNewUsers.Count > 0 && count > 0)
                {
                    return true;
                }

                count = Mclub.Session.CurrentUser.family.Where(x => x.username == user.userName).Count();
                if (Mclub.Session.CurrentUser.family.Count > 0 && count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the typed form into a pending entry. Checks run in order and stop at the first
        /// failure: connection, each required field, matching confirmation, the four password
        /// flags, the local duplicate check, and last the server lookup. The whole run sits inside
        /// a loading dialog.
        /// </summary>
        private async void ExecuteCommandReady()
        {
            using (UserDialogs.Instance.Loading())
            {
                var app = new ServicesFactory();
                if (await app.IsConnected())
                {
                    #region Validaciones

                    if (string.IsNullOrEmpty(this.newUserValidator))
                    {
                        UserDialogs.Instance.Alert("Debes ingresar una autentificación", "Atención", "Aceptar");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.newUserName))
                    {
                        UserDialogs.Instance.Alert("Debes ingresar un nombre", "Atención", "Aceptar");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.newUserLastNamePaterno))
                    {
                        UserDialogs.Instance.Alert("Debes ingresar un apellido paterno", "Atención", "Aceptar");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.NewUserLastNameMaterno))
                    {
                        UserDialogs.Instance.Alert("Debes ingresar un apellido materno", "Atención", "Aceptar");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.newUserPass))
                    {
                        UserDialogs.Instance.Alert("Debes ingresar una contraseña", "Atención", "Aceptar");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.NewUserPass2))
                    {
                        UserDialogs.Instance.Alert("Debes confirmar tu contraseña", "Atención", "Aceptar");
                        return;
                    }

                    if (this.NewUserPass != this.NewUserPass2)
                    {
                        UserDialogs.Instance.Alert("Las contraseñas no coinciden", "Atención", "Aceptar");
                        return;
                    }

                    // The flags come from the most recent verification of NewUserPass, not from
                    // this call.
                    if (!this.PasswordHasEightLetters || !this.PasswordHasNumbers || !this.PasswordHasCamelCase
                    || !this.PasswordHasSpecialChar)
                    {
                        UserDialogs.Instance.Alert("La contraseña no cumple con nuestras reglas de seguridad", "Atención", "Aceptar");
                        return;
                    }

                    // The local clash check runs before the server lookup, so a clash found
                    // locally makes no network call.
                    if (CheckDuplicate(null))
                    {
                        UserDialogs.Instance.Alert("Los datos del familiar estan duplicados, modificalos por favor", "Atención", "Aceptar");
                        return;
                    }
                    #endregion
                    UserDialogs.Instance.ShowLoading("");
                    int result = await this.CheckExistUser();
                    UserDialogs.Instance.HideLoading();

                    // CheckExistUser returns 1 when the server already has the user, -1 when the
                    // lookup failed, and 0 when the identifier is free; only 0 goes on.
                    if (result == 1)
                    {
                        UserDialogs.Instance.Toast(Mclub.Regex.IsValidEmail(this.NewUserValidator) ?
                                                   "El correo ya existe en el sistema, modificalo por favor" :
                                                   "El nombre de usuario ya existe en el sistema, modificalo por favor");
                        return;
                    }
                    if (result == -1)
                    {
                        UserDialogs.Instance.Toast("No se pudo validar los usuarios en el sistema, vuelve a intentar");
                        return;
                    }
                    new Validator<string>(this.newUserValidator);
                    var validUser = new ValidationResult<bool, string>(true, "Error");
                    if (validUser.success)
                    {
                        // The identifier fills exactly one of userName or email, depending on
                        // whether it validates as an email.
                        string userName = !Mclub.Regex.IsValidEmail(NewUserValidator) ? NewUserValidator : null;
                        string email = Mclub.Regex.IsValidEmail(this.NewUserValidator) ? this.NewUserValidator : null;

                        var userOnCard = new UserOnCar
                        {
                            id = this.autoIndex,
                            nombre = this.newUserName,
                            apPaterno = this.newUserLastNamePaterno,
                            apMaterno = this.NewUserLastNameMaterno,
                            username = userName,
                            email = email,
                            password = this.NewUserPass,
                            userToBuy = new User
                            {
                                nombre = this.NewUserName,
                                apPaterno = this.newUserLastNamePaterno,
                                apMaterno = NewUserLastNameMaterno,
                                username = userName,
                                email = email,
                                password = this.NewUserPass
                            }
                        };

                        var plan = Accesibility.GetPlan(PageFamily.defaultMembresy,userOnCard,true);

                        userOnCard.tipoPlan = plan;
                        userOnCard.membresiaId = "000000000000" + (plan != null ? plan.programaId <= 9 ? "0" + plan.programaId.ToString() : plan.programaId.ToString() : "02");

                        // Clears through the backing fields, so NewUserPass does not start a
                        // verification of an empty password; the notifications are raised by hand
                        // below.
                        this.newUserName = "";
                        this.newUserLastNamePaterno = "";
                        this.newUserLastNameMaterno = "";
                        this.newUserValidator = "";
                        this.newUserPass = "";

                        OnPropertyChanged(NewUserNamePropertyName);
                        OnPropertyChanged(NewUserLastNamePaternoPropertyName);
                        OnPropertyChanged(NewUserLastNameMaternoPropertyName);
                        OnPropertyChanged(NewUserValidatorPropertyName);
                        OnPropertyChanged(NewUserPassPropertyName);

                        IsVisibleNewUser = false;
                        OnPropertyChanged(IsVisibleNewUserPropertyName);

                        // The page button is added first. In modify mode the old entry and its row
                        // are then removed and the edited entry appended, so an edited member
                        // moves to the end of both the list and the page.
                        PageFamily.instance.CreateNewUsersButton(userOnCard);
                        if (this.modifyMode)
                        {
                            this.RemoveElement();
                        }
                        this.sourceListNewUsers.Add(userOnCard);

                        IsVisibleBuy = true;
                        OnPropertyChanged(IsVisibleBuyPropertyName);

                        // With the form now hidden and the list non-empty, CheckMaxMembers keeps
                        // Buy visible and decides Add from the new count.
                        this.CheckMaxMembers();
                        UserDialogs.Instance.Toast("Usuario agregado a la lista de compra");
                    }
                    else
                    {
                        try
                        {
                            UserDialogs.Instance.Toast(validUser.message);

                        }
                        catch (Exception ex)
                        {
                            UserDialogs.Instance.Toast(MclubException.Generic2.Message);
                        }
                    }

                }
                else
                {
                    // Offline, no validation runs; only the no-connection alert is shown.
                    await App.Current.MainPage.DisplayAlert("Precaución", MclubException.NoConection.Message, "Aceptar");
                }
            }
        }

        /// <summary>
        /// Fetches a clinics token and stores it in Mclub.Session.tokenClinic, then searches by
        /// email or by user name depending on the identifier's form. Returns 0 when the response's
        /// data.user is null, 1 when it is present, and -1 when the token or search call reports
        /// failure.
        /// </summary>
        private async Task<int> CheckExistUser()
        {
            var result = await operServices.GetClinicsToken();
            if (result.success)
            {
                Mclub.Session.tokenClinic = (string)result.data["access_token"];
                if (Mclub.Regex.IsValidEmail(this.newUserValidator))
                {
                    var resultEmail = await operServices.getUserSearchEHTByEmail(this.newUserValidator);
                    if (resultEmail.success)
                    {
                        if (resultEmail.data["data"]["user"] == null)
                        {
                            return 0;
                        }
                        return 1;
                    }
                }
                else
                {
                    var resultuname = await operServices.getUserSearchEHTByUserName(this.newUserValidator);
                    if (resultuname.success)
                    {
                        if (resultuname.data["data"]["user"] == null)
                        {
                            return 0;
                        }
                        return 1;
                    }
                }
            }

            return -1;
        }
        /// <summary>
        /// Builds a pending entry after a record was picked in the expedient popup. Unlike
        /// ExecuteCommandReady, it writes the identifier into both username and email, copies
        /// phone, birth date and gender from the picked record (empty when missing), and keeps its
        /// id as ehtId. Plan, membership id, form reset, page button, modify handling and flags
        /// follow the same steps.
        /// </summary>
        private void GeneratUserOnCar(string ehtID = null, UserEHT user = null)
        {
            var userOnCard = new UserOnCar
            {
                id = this.autoIndex,
                nombre = this.newUserName,
                apPaterno = this.newUserLastNamePaterno,
                apMaterno = this.newUserLastNameMaterno,
                username = this.newUserValidator,
                email = this.newUserValidator,
                password = this.newUserPass,
                telefono = user != null && !string.IsNullOrEmpty(user.telefono) ? user.telefono : "",
                fechaNac = user != null && !string.IsNullOrEmpty(user.bithday) ? user.bithday : "",
                genero = user != null && !string.IsNullOrEmpty(user.sexo) ? user.sexo : "",
                userToBuy = new User
                {
                    nombre = this.newUserName,
                    apPaterno = this.newUserLastNamePaterno,
                    apMaterno = this.newUserLastNameMaterno,
                    email = this.newUserValidator,
                    username = this.newUserValidator,
                    password = this.newUserPass,
                    telefono = user != null && !string.IsNullOrEmpty(user.telefono) ? user.telefono : "",
                    fechaNac = user != null && !string.IsNullOrEmpty(user.bithday) ? user.bithday : "",
                    genero = user != null && !string.IsNullOrEmpty(user.sexo) ? user.sexo : "",
                    ehtId = ehtID != null ? ehtID : null
                }
            };

            var plan = Accesibility.GetPlan(PageFamily.defaultMembresy, userOnCard,true);
            userOnCard.tipoPlan = plan;
            userOnCard.membresiaId = "000000000000" + (plan != null ? plan.programaId <= 9 ? "0" + plan.programaId.ToString() : plan.programaId.ToString() : "02");
            this.newUserName = "";
            this.newUserLastNamePaterno = "";
            this.newUserLastNameMaterno = "";
            this.newUserValidator = "";
            this.newUserPass = "";

            OnPropertyChanged(NewUserNamePropertyName);
            OnPropertyChanged(NewUserLastNamePaternoPropertyName);
            OnPropertyChanged(NewUserLastNameMaternoPropertyName);
            OnPropertyChanged(NewUserValidatorPropertyName);
            OnPropertyChanged(NewUserPassPropertyName);

            IsVisibleNewUser = false;
            OnPropertyChanged(IsVisibleNewUserPropertyName);

            PageFamily.instance.CreateNewUsersButton(userOnCard);
            if (this.modifyMode)
            {
                this.RemoveElement();
            }
            this.sourceListNewUsers.Add(userOnCard);

            IsVisibleBuy = true;
            OnPropertyChanged(IsVisibleBuyPropertyName);

            this.CheckMaxMembers();
            UserDialogs.Instance.Toast("Usuario agregado a la lista de compra");
        }

        /// <summary>
        /// Records the entry's list index and the entry itself, which CheckDuplicate and
        /// RemoveElement rely on, then loads it into the form.
        /// </summary>
        public void ExecuteCommandModify(UserOnCar user)
        {
            this.modifyMode = true;
            this.selectedUser = sourceListNewUsers.IndexOf(user);
            this.preSelected = user;
            this.ModifyUser(user);
        }

        /// <summary>
        /// The identifier becomes the email when set, otherwise the user name, and stays as it was
        /// when both are empty. Assigning NewUserPass re-runs verification, so the four flags match
        /// the stored password.
        /// </summary>
        private void ModifyUser(UserOnCar user)
        {
            this.NewUserName = user.nombre;
            this.NewUserLastNamePaterno = user.apPaterno;
            this.NewUserLastNameMaterno = user.apMaterno;
            if (!string.IsNullOrEmpty(user.email))
            {
                this.NewUserValidator = user.email;
            }
            else
            if (!string.IsNullOrEmpty(user.username))
            {
                this.NewUserValidator = user.username;
            }
            this.NewUserPass = user.password;

            OnPropertyChanged(NewUserNamePropertyName);
            OnPropertyChanged(NewUserLastNamePaternoPropertyName);
            OnPropertyChanged(NewUserLastNameMaternoPropertyName);
            OnPropertyChanged(NewUserValidatorPropertyName);
            OnPropertyChanged(NewUserPassPropertyName);

            this.IsVisibleNewUser = true;
            this.IsVisibleBuy = true;
        }
        /// <summary>
        /// Looks up the entry's list position and removes it from both list and page.
        /// </summary>
        public void RemoveElement(UserOnCar user)
        {
            int index = this.sourceListNewUsers.IndexOf(user);
            this.RemoveElementAt(index, user);
        }
        /// <summary>
        /// Removes the entry being edited, only if it is still in the list.
        /// </summary>
        public void RemoveElement()
        {
            int index = this.sourceListNewUsers.IndexOf(this.preSelected);
            if (index != -1)
            {
                this.RemoveElementAt(index, this.sourceListNewUsers[index]);
            }
        }
        
        /// <summary>
        /// Removes the page row and the list entry together. The page index is the list index minus
        /// one while the owner entry is present: owner at 0 and a member at list index 2 gives page
        /// row 1.
        /// </summary>
        private void RemoveElementAt(int index, UserOnCar user)
        {
            PageFamily.instance.RemoveUser(index - (this.addTitular ? 1 : 0));
            this.sourceListNewUsers.Remove(user);

            // Hides Buy at once when nothing is left and there is no owner entry; CheckMaxMembers
            // then sets both flags from the new count.
            if (this.sourceListNewUsers.Count < 1 && !this.addTitular)
            {
                this.IsVisibleBuy = false;
                OnPropertyChanged(IsVisibleBuyPropertyName);
            }
            this.CheckMaxMembers();
        }

        /// <summary>
        /// Height for the entry list at 44 per row, with an empty list getting 1 instead of 0:
        /// three entries give 132.
        /// </summary>
        private void CalculateHeight()
        {
            double heightForList = sourceListNewUsers.Count * HeightPerRow;
            if (heightForList <= 0)
            {
                heightForList = 1;
            }
            HeightListNewUser = heightForList;
        }

        /// <summary>
        /// Clears through the properties, so NewUserPass = "" starts a verification of the empty
        /// password. It then hides the form and lets CheckMaxMembers restore the add and buy
        /// buttons.
        /// </summary>
        private void ExecuteCommandCancel()
        {
            this.NewUserName = "";
            this.NewUserLastNamePaterno = "";
            this.NewUserValidator = "";
            this.NewUserPass = "";
            this.NewUserLastNameMaterno = "";

            OnPropertyChanged(NewUserNamePropertyName);
            OnPropertyChanged(NewUserLastNamePaternoPropertyName);
            OnPropertyChanged(NewUserLastNameMaternoPropertyName);
            OnPropertyChanged(NewUserValidatorPropertyName);

            if (this.IsVisibleNewUser)
            {
                IsVisibleNewUser = false;
            }

            this.CheckMaxMembers();
        }

        /// <summary>
        /// Leaves modify mode and calls CheckMaxMembers with ignoreAdd, so Add hides while the form
        /// is open; with the form visible, Buy hides too.
        /// </summary>
        private void ExecuteCommandAdd()
        {
            if (!this.IsVisibleNewUser)
            {
                this.IsVisibleNewUser = true;
            }
            this.modifyMode = false;
            this.CheckMaxMembers(true);

            this.NewUserName = "";
            this.NewUserLastNamePaterno = "";
            this.NewUserValidator = "";
            this.NewUserPass = "";
            this.NewUserLastNameMaterno = "";
        }

        /// <summary>
        /// Opens the expedient picker for the typed identifier, keyed as email or user name by its
        /// form, with this view model and status 0, wrapped in a LoaderDialog.
        /// </summary>
        private void ExecuteCommandVerifyAsync()
        {
            //Validaciones

            if (string.IsNullOrEmpty(this.NewUserValidator))
            {
                UserDialogs.Instance.Toast("Debes ingresar una autentificación");
                return;
            }

            PickExpedientPopup popup = null;
            if (Mclub.Regex.IsValidEmail(this.NewUserValidator))
            {
                popup = new PickExpedientPopup(new UserEHT() { email = this.newUserValidator }, this.Navigation, this, 0);
            }
            else
            {
                popup = new PickExpedientPopup(new UserEHT() { userName = this.newUserValidator }, this.Navigation, this, 0);
            }
            new LoaderDialog(popup);
        }

        /// <summary>
        /// If the argument's runtime type is exactly UserEHT, it closes the popup and rejects the
        /// record when CheckDuplicate finds a clash; otherwise it copies the names and password
        /// into the form and adds the record through GeneratUserOnCar. Any other argument, null
        /// included, pops the current page and opens the summary for planSelected, which must then
        /// be set.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
            if (obj != null && obj.GetType() == typeof(UserEHT))
            {
                await PopupNavigation.Instance.PopAsync(animate: true);
                UserEHT user = (UserEHT)obj;


                if (this.CheckDuplicate(user))
                {
                    UserDialogs.Instance.Toast("El nombre usuario o correo seleccionado esta duplicado");
                    return;
                }

                this.NewUserName = user.name;
                this.NewUserLastNamePaterno = user.apPaterno;
                this.NewUserLastNameMaterno = user.apMaterno;
                this.NewUserPass = user.password;

                OnPropertyChanged(NewUserNamePropertyName);
                OnPropertyChanged(NewUserLastNameMaternoPropertyName);
                OnPropertyChanged(NewUserLastNamePaternoPropertyName);
                OnPropertyChanged(NewUserPassPropertyName);

                // newUserValidator still holds the identifier typed before the lookup, and
                // GeneratUserOnCar writes it into both username and email.
                this.GeneratUserOnCar(user.userId, user);
            }
            else
            {
                await Navigation.PopAsync();
                await Navigation.PushAsync(new PageSummary(this.planSelected.programaId, this.sourceListNewUsers));
            }
        }

        /// <summary>
        /// Status 1 means no record matched: the popup is closed, any exception from closing it is
        /// swallowed, and a toast says nothing was found. Any other status just closes the top
        /// popup.
        /// </summary>
        public async Task OnCancelAsync(object obj = null, int status = 0)
        {
            if (status == 1)
            {
                try
                {
                    await PopupNavigation.Instance.PopAsync(animate: true);
                }
                catch (Exception e)
                {

                }
                UserDialogs.Instance.Toast("No se encontraron expedientes con ese correo o nombre de usuario");
            }
            else
            {
                await PopupNavigation.Instance.PopAsync(animate: true);
            }
        }
    }
}
