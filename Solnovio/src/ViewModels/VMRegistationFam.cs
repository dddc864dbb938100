/*
 * Runs a sign-up form for a family member tied to a chosen plan. The constructor stores the plan
 * and the navigation, then LoadDefault blanks the form and raises change notices so the bound view
 * shows the starting values. CommandSend runs ExecuteCommandSend, which checks the fields in a
 * fixed order, builds a registration request and sends it through operServices behind a loading
 * dialog. On success it adds a copy of the plan, carrying the new user, to the session's family
 * plan list and shows the success panel. CommandBack and CommandNotNow both pop the current page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Implementations;
using Xamarin.Forms;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using static SolnoVio.Helpers.Melveto;
using System.Net.Http;
using Newtonsoft.Json;
using SolnoVio.Models;

namespace SolnoVio.ViewModels
{
    /// <summary>
    /// Navigation and OnPropertyChanged come from ViewModelMaster. All form state sits in private
    /// fields, and the send logic reads those fields directly rather than going through the
    /// properties.
    /// </summary>
    public class VMRegistationFam :ViewModelMaster
    {
        /// <summary>
        /// Each instance builds its own Operations object. ExecuteCommandSend calls its
        /// UserRegistration once for each send that passes validation.
        /// </summary>
        private readonly IOperations operServices = new Operations();

        /// <summary>
        /// Index 0 is a placeholder, so the send check needs SelectedIndexPickerGender to be at
        /// least 1. Index 1 maps to "M" and index 2 maps to "F", because the mapping only tests for
        /// "Hombre". LoadDefault hands this same list instance to SourcePickerGender.
        /// </summary>
        List<string> pickerOptions = new List<string> { "Selecciona", "Hombre", "Mujer" };
        /// <summary>
        /// Must be non-null whenever a registration succeeds, because its name, description, price,
        /// status, image and payment type are read then to build the new Plan.
        /// </summary>
        private Plan planSelected;

        /// <summary>
        /// LoadDefault runs here so the view starts with blank text fields, today's date and the
        /// gender options.
        /// </summary>
        public VMRegistationFam(INavigation navigation, Plan planSelected)
        {
            this.planSelected = planSelected;
            Navigation = navigation;
            LoadDefault();
        }

        #region Binding properties

        private Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        /// <summary>
        /// Created on first read and cached in commandBack, so every binding shares one Command
        /// instance.
        /// </summary>
        public Command CommandBack
        {
            get
            {
                return commandBack
                    ?? (commandBack = new Command(
                                          async () => await ExecuteCommandBack()));
            }
        }

        private string textUserName;
        public const string TextUserNamePropertyName = "TextUserName";
        /// <summary>
        /// Holds the email. It is validated as an email and sent as both username and email. Like
        /// the other name and password properties, its setter stores the value without raising a
        /// change notice, so LoadDefault raises those notices itself.
        /// </summary>
        public string TextUserName
        {
            get
            {
                return textUserName;
            }
            set
            {
                textUserName = value;
            }
        }

        private string textName;
        public const string TextNamePropertyName = "TextName";
        public string TextName
        {
            get
            {
                return textName;
            }
            set
            {
                textName = value;
            }
        }

        private string textLastName;
        public const string TextLastNamePropertyName = "TextLastName";
        public string TextLastName
        {
            get
            {
                return textLastName;
            }
            set
            {
                textLastName = value;
            }
        }

        private string textSecondLastName;
        public const string TextSecondLastNamePropertyName = "TextSecondLastName";
        public string TextSecondLastName
        {
            get
            {
                return textSecondLastName;
            }
            set
            {
                textSecondLastName = value;
            }
        }

        /// <summary>
        /// LoadDefault sets this to the current date and time. Only the date part reaches the
        /// request, formatted as yyyy-MM-dd, so 5 March 1990 becomes 1990-03-05.
        /// </summary>
        private DateTime datePickerBirthDay;
        public const string DatePickerBirthDayPropertyName = "DatePickerBirthDay";
        public DateTime DatePickerBirthDay
        {
            get
            {
                return datePickerBirthDay;
            }
            set
            {
                datePickerBirthDay = value;
            }
        }

        /// <summary>
        /// Optional. If it is null or empty it passes validation; otherwise it must be numeric and
        /// at least 10 characters long.
        /// </summary>
        private string textPhone;
        public const string TextPhonePropertyName = "TextPhone";
        public string TextPhone
        {
            get
            {
                return textPhone;
            }
            set
            {
                textPhone = value;
            }
        }

        /// <summary>
        /// From here down, the address properties raise change notices in their setters, unlike the
        /// name and password properties above. The send checks require every one of them.
        /// </summary>
        private string textCountry;
        public const string TextCountryPropertyName = "TextCountry";
        public string TextCountry
        {
            get { return textCountry; }
            set { textCountry = value; OnPropertyChanged(TextCountryPropertyName); }
        }

        private string textState;
        public const string TextStatePropertyName = "TextState";
        public string TextState
        {
            get { return textState; }
            set { textState = value; OnPropertyChanged(TextStatePropertyName); }
        }

        private string textCity;
        public const string TextCityPropertyName = "TextCity";
        public string TextCity
        {
            get { return textCity; }
            set { textCity = value; OnPropertyChanged(TextCityPropertyName); }
        }

        private string textColony;
        public const string TextColonyPropertyName = "TextColony";
        public string TextColony
        {
            get { return textColony; }
            set { textColony = value; OnPropertyChanged(TextColonyPropertyName); }
        }

        private string textAddress;
        public const string TextAddressPropertyName = "TextAddress";
        public string TextAddress
        {
            get { return textAddress; }
            set { textAddress = value; OnPropertyChanged(TextAddressPropertyName); }
        }

        private string textCodePost;
        public const string TextCodePostPropertyName = "TextCodePost";
        public string TextCodePost
        {
            get { return textCodePost; }
            set { textCodePost = value; OnPropertyChanged(TextCodePostPropertyName); }
        }

        private bool textSwitchParent;
        public const string TextSwitchParentPropertyName = "TextSwitchParent";
        public bool TextSwitchParent
        {
            get { return textSwitchParent; }
            set { textSwitchParent = value; OnPropertyChanged(TextSwitchParentPropertyName); }
        }

        private List<string> sourcePickerGender;
        public const string SourcePickerGenderPropertyName = "SourcePickerGender";
        public List<string> SourcePickerGender
        {
            get { return sourcePickerGender; }
            set
            {
                sourcePickerGender = value;
            }

        }

        private int selectedIndexPickerGender;
        public const string SelectedIndexPickerGenderPropertyName = "SelectedIndexPickerGender";
        /// <summary>
        /// A value of 0 selects the placeholder and fails the send check. The same value indexes
        /// pickerOptions directly when the request and the User are built.
        /// </summary>
        public int SelectedIndexPickerGender
        {
            get { return selectedIndexPickerGender; }
            set 
            { selectedIndexPickerGender = value;
            }
        }

        private string textPassword;
        public const string TextPasswordPropertyName = "TextPassword";
        public string TextPassword
        {
            get { return textPassword; }
            set
            {
                textPassword = value;
            }
        }

        private string textConfirmPassword;
        public const string TextConfirmPasswordPropertyName = "TextConfirmPassword";
        /// <summary>
        /// Must match TextPassword, meaning string.Compare returns 0. An empty confirmation fails
        /// before any comparison is made.
        /// </summary>
        public string TextConfirmPassword
        {
            get { return textConfirmPassword; }
            set
            {
                textConfirmPassword = value;
            }
        }
            

        private Command commandSend;
        public const string CommandSendPropertyName = "CommandSend";
        /// <summary>
        /// Created lazily and cached like CommandBack, so repeated reads return the same Command.
        /// </summary>
        public Command CommandSend
        {
            get
            {
                return commandSend
                    ?? (commandSend = new Command(
                                          async () => await ExecuteCommandSend()));
            }
        }

        private bool isVisibleSuccesLayout;
        public const string IsVisibleSuccesLayoutPropertyName = "IsVisibleSuccesLayout";
        /// <summary>
        /// The setter stores the value without a change notice, so LoadDefault and the success path
        /// raise IsVisibleSuccesLayoutPropertyName themselves after writing.
        /// </summary>
        public bool IsVisibleSuccesLayout
        {
            get { return isVisibleSuccesLayout; }
            set { isVisibleSuccesLayout = value; }
        }

        private Command commandNotNow;
        public const string CommandNotNowPropertyName = "CommandNotNow";
        public Command CommandNotNow
        {
            get
            {
                return commandNotNow
                    ?? (commandNotNow = new Command(
                                          async () => await ExecuteCommandNotNow()));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writes the backing fields directly, which skips any setter notices, then raises one
        /// notice per property so the view rereads them. The address fields are not cleared here,
        /// only announced again. SelectedIndexPickerGender is neither reset nor announced, so on a
        /// new instance it starts at 0, the placeholder.
        /// </summary>
        public void LoadDefault()
        {
            textUserName = "";
            textName = "";
            textLastName = "";
            textSecondLastName = "";
            datePickerBirthDay = DateTime.Now;
            sourcePickerGender = pickerOptions;
            textPassword = "";
            textConfirmPassword = "";

            OnPropertyChanged(TextUserNamePropertyName);
            OnPropertyChanged(TextNamePropertyName);
            OnPropertyChanged(TextLastNamePropertyName);
            OnPropertyChanged(TextSecondLastNamePropertyName);
            OnPropertyChanged(DatePickerBirthDayPropertyName);
            OnPropertyChanged(SourcePickerGenderPropertyName);
            OnPropertyChanged(TextPasswordPropertyName);
            OnPropertyChanged(TextConfirmPasswordPropertyName);
            OnPropertyChanged(TextCountryPropertyName);
            OnPropertyChanged(TextCityPropertyName);
            OnPropertyChanged(TextStatePropertyName);
            OnPropertyChanged(TextColonyPropertyName);
            OnPropertyChanged(TextAddressPropertyName);
            OnPropertyChanged(TextCodePostPropertyName); 

            // This goes through the setter, which does not notify, so the explicit notice on the
            // next line is what actually hides the success panel.
            IsVisibleSuccesLayout = false;
            OnPropertyChanged(IsVisibleSuccesLayoutPropertyName);
        }

        /// <summary>
        /// Removes this page from the navigation stack; ExecuteCommandNotNow does the same.
        /// </summary>
        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// The checks run in order, and the first failure shows a toast and ends the send, so only
        /// one message appears at a time. For example, a valid email with an empty last name
        /// reports only the last name. The request goes out only when every check passes.
        /// </summary>
        async Task ExecuteCommandSend()
        {
            if (!Melveto.Regex.IsValidEmail(textUserName)) {
                UserDialogs.Instance.Toast("Ingrese un correo válido");
            }
            else if (string.IsNullOrEmpty(textLastName))
            {
                UserDialogs.Instance.Toast("Debe ingresar su apellido paterno");
            }
            else if (string.IsNullOrEmpty(textName))
            {
                UserDialogs.Instance.Toast("Debe ingresar su nombre");
            }
            else if (string.IsNullOrEmpty(textSecondLastName))
            {
                UserDialogs.Instance.Toast("Debe ingresar su apellido materno");
            }
            else if (string.IsNullOrEmpty(textPassword))
            {
                UserDialogs.Instance.Toast("Debe ingresar su contraseña");
            }
            else if (string.IsNullOrEmpty(textConfirmPassword) ||
                      string.Compare(textPassword, textConfirmPassword) != 0)
            {
                UserDialogs.Instance.Toast("El password no coincide");
            } 
            else if (!string.IsNullOrEmpty(textPhone) &&
                     (!Melveto.Regex.IsNumeric(textPhone) || textPhone.Length < 10))
            {
                // Reached when the phone is non-empty but not numeric or too short. For example,
                // "55123" is numeric but has 5 characters, so it fails the length test.
                UserDialogs.Instance.Toast("Ingrese un número de teléfono correcto");
            }
            else
            {
                // The gender and address checks run only after all the account fields above have
                // passed.
                if (selectedIndexPickerGender < 1)
                {
                    UserDialogs.Instance.Toast(" Seleccione su género");
                }
                else if (string.IsNullOrEmpty(textCountry))
                {
                    UserDialogs.Instance.Toast("Debe ingresar su país");
                }
                else if (string.IsNullOrEmpty(textState))
                {
                    UserDialogs.Instance.Toast("Debe ingresar su estado");
                }
                else if (string.IsNullOrEmpty(textColony))
                {
                    UserDialogs.Instance.Toast("Debe ingresar su colonia");
                }
                else if (string.IsNullOrEmpty(textCity))
                {
                    UserDialogs.Instance.Toast("Debe ingresar su ciudad");
                }
                else if (string.IsNullOrEmpty(textAddress))
                {
                    UserDialogs.Instance.Toast("Debe ingresar su calle y número");
                }
                else if (string.IsNullOrEmpty(textCodePost))
                {
                    UserDialogs.Instance.Toast("Debe ingresar su código postal");
                }
                else
                {
                // The arguments are positional. The email fills the first two slots, the birth
                // date is formatted text, and gender is reduced to M or F from pickerOptions. A
                // fixed token literal fills the tenth slot, and the six address fields follow it.
                FamilyRegistrationRequest<
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string,
                    string
                    > userFam =
                new FamilyRegistrationRequest<
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string,
                        string
                        >
                        (
                            textUserName,
                            textUserName,
                            textName,
                            textLastName,
                            textSecondLastName,
                            datePickerBirthDay.ToString("yyyy-MM-dd"),
                            textPhone,
                            pickerOptions[selectedIndexPickerGender].Equals("Hombre") ? "M" : "F",
                            textPassword,
                            "SinToken",
                            textCountry,
                            textState,
                            textCity,
                            textColony,
                            textAddress,
                            textCodePost
                        );

                    // This empty result is only a starting value so the variable exists outside
                    // the using block; the awaited call inside the block replaces it.
                    OperResult<JObject> serviceResult = new OperResult<JObject>();
                    // The loading dialog is disposed when the block ends, which closes it before
                    // any alert appears, including when the call throws.
                    using (UserDialogs.Instance.Loading(""))
                    {
                    serviceResult = await operServices.UserRegistration(userFam);
                    }

                    // Any failed result shows a generic warning and returns, so the service's own
                    // message is not shown on this path.
                    if (!serviceResult.success)
                    {
                        await Application.Current.MainPage.DisplayAlert("Precaución", MelvetoException.Generic2.Message, "Aceptar");
                        return;
                    }

                    if (serviceResult.success)
                    {
                        // Builds a new Plan instead of changing planSelected, copying its display
                        // fields. It attaches a User whose id, token and crm id come from the
                        // response data, while the other fields repeat the form values sent in the
                        // request.
                        Plan planSelectedUser = new Plan()
                        {
                            nombre = planSelected.nombre,
                            descripcion = planSelected.descripcion,
                            precio = planSelected.precio,
                            status = planSelected.status,
                            imagenUrl = planSelected.imagenUrl,
                            tipoPago = planSelected.tipoPago,
                            fam = new User()
                            {
                                usuarioId = (string)serviceResult.data["usuarioId"],
                                token = (string)serviceResult.data["token"],
                                crmId = (string)serviceResult.data["crmId"],
                                username = textUserName,
                                email = textUserName,
                                nombre = textName,
                                apPaterno = textLastName,
                                apMaterno = textSecondLastName,
                                fechaNac = datePickerBirthDay.ToString("yyyy-MM-dd"),
                                telefono = textPhone,
                                genero = pickerOptions[selectedIndexPickerGender].Equals("Hombre") ? "M" : "F",
                                password = textPassword,
                                country = textCountry,
                                state = textState,
                                city = textCity,
                                colony = textColony,
                                address = textAddress,
                                codepost = textCodePost
                            }
                        };

                        // Appends without checking for an existing entry, so each successful send
                        // adds one more plan to the session list.
                        Melveto.Session.PlansFam.Add(planSelectedUser);

                        // planSelected is kept after use, so a second successful send from this
                        // screen can still build the new Plan from it.
                        // The backing field is set and the change is raised by hand, so the bound
                        // confirmation panel appears.
                        isVisibleSuccesLayout = true;
                        OnPropertyChanged(IsVisibleSuccesLayoutPropertyName);
                    }
                    else
                    {
                        string message = serviceResult.message;
                        if (message.Equals("Datos duplicados"))
                        {
                            message = "El correo que ingresaste, ya se encuentra registrado";
                        }
                        await UserDialogs.Instance.AlertAsync(message);
                    }
                }


            }
        }

        /// <summary>
        /// Has the same effect as ExecuteCommandBack: it pops this page without sending anything.
        /// </summary>
        async Task ExecuteCommandNotNow()
        {
            await Navigation.PopAsync();
        }
        #endregion

    }
}
