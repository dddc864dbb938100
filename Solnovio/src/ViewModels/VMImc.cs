/*
 * Gathers age, weight, height and blood type for the health profile and shows a live body-mass
 * index. Age is derived from the session user's birth date when the view-model is built, or again
 * when the overlay is accepted, and it decides whether the index is shown. Typing a weight or
 * height recomputes the index through the property setters. The Next command checks every field,
 * sends the profile to the remote service, copies the returned ids, token and entered values into
 * the session user (and cache for owners), and opens the medicine page. The "not now" command
 * leaves the flow by replacing the main page.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using SolnoVio.Helpers;
using SolnoVio.Pages.Tabbed;
using System.Collections.Generic;
using SolnoVio.Pages.HealthSurvey;
using Acr.UserDialogs;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Newtonsoft.Json.Linq;
using Akavache;
using System.Globalization;

namespace SolnoVio.ViewModels
{
    public class VMImc : ViewModelMaster
    {
        public VMImc(INavigation navigation)
        {
            this.Navigation = navigation;
            LoadDefault();
        }

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        public Command CommandBack
        {
            get
            {
                return commandBack ?? (commandBack = new Command(async () => await
                    ExecuteCommandBack()));
            }
        }

        public const string TextAgePropertyName = "TextAge";
        string textAge;
        public string TextAge
        {
            get { return textAge; }
            set
            {
                textAge = value;
            }
        }

        /// <summary>
        /// Every new weight value recomputes the index immediately, so TextImc follows typing.
        /// </summary>
        public const string TextWeightPropertyName = "TextWeight";
        string textWeight;
        public string TextWeight
        {
            get { return textWeight; }
            set
            {
                textWeight = value;
                getImc();
            }
        }

        public const string TextWaistPropertyName = "TextWaist";
        string textWaist;
        public string TextWaist
        {
            get { return textWaist; }
            set
            {
                textWaist = value;
            }
        }

        /// <summary>
        /// Like the weight setter, a new height value triggers an immediate recompute of the index.
        /// </summary>
        public const string TextHeightPropertyName = "TextHeight";
        string textHeight;
        public string TextHeight
        {
            get { return textHeight; }
            set
            {
                textHeight = value; 
                getImc();
            }
        }

        /// <summary>
        /// Holds either the formatted index, such as "22.86", or the placeholder text when weight
        /// or height does not parse.
        /// </summary>
        public const string TextImcPropertyName = "TextImc";
        string textImc;
        public string TextImc
        {
            get { return textImc; }
            set
            {
                textImc = value;
            }
        }

        /// <summary>
        /// True only when the computed age is over 11; set in Init.
        /// </summary>
        public const string IsVisibleImcPropertyName = "IsVisibleImc";
        bool isVisibleImc;
        public bool IsVisibleImc
        {
            get
            {
                return isVisibleImc;
            }
            set
            {
                isVisibleImc = value;
            }
        }

        Command commandNext;
        public const string CommandNextPropertyName = "CommandNext";
        public Command CommandNext
        {
            get
            {
                return commandNext ?? (commandNext = new Command(async () => await
                    ExecuteCommandNext()));
            }
        }


        private readonly IOperations operServices = new Implementations.Operations();

        /// <summary>
        /// Index 0 is the placeholder "Tipo de sangre", so a selected index of 0 means no blood
        /// type was chosen.
        /// </summary>
        private List<string> pickerOptions = new List<string>
        {
            "Tipo de sangre",
            "O-",
            "O+",
            "A-",
            "A+",
            "B-",
            "B+",
            "AB-",
            "AB+",
            "Desconocido"
        };

        public const string SourcePkBloodPropertyName = "SourcePkBlood";
        List<string> sourcePkBlood;
        public List<string> SourcePkBlood
        {
            get { return sourcePkBlood; }
            set
            {
                sourcePkBlood = value;
            }
        }

        public const string SelectedIndexPkBloodPropertyName = "SelectedIndexPkBlood";
        int selectedIndexPkBlood;
        public int SelectedIndexPkBlood
        {
            get { return selectedIndexPkBlood; }
            set
            {
                selectedIndexPkBlood = value;
            }
        }

        /// <summary>
        /// Controls the overlay alert; LoadDefault shows it and Init hides it again.
        /// </summary>
        public const string IsVisibleOverAlertLayoutPropertyName = "IsVisibleOverAlertLayout";
        private bool isVisibleOverAlertLayout;
        public bool IsVisibleOverAlertLayout
        {
            get { return isVisibleOverAlertLayout; }
            set
            {
                isVisibleOverAlertLayout = value;
            }
        }

        Command commandAccept;
        public const string CommandAcceptPropertyName = "CommandAccept";
        public Command CommandAccept
        {
            get
            {
                return commandAccept ?? (commandAccept = new Command(async () => await
                    ExecuteCommandAccept()));
            }
        }

        Command commandNotNow;
        public const string CommandNotNowPropertyName = "CommandNotNow";
        public Command CommandNotNow
        {
            get
            {
                return commandNotNow ?? (commandNotNow = new Command(() =>ExecuteCommandNotNow()));
            }
        }


        /// <summary>
        /// Binds the picker options, selects the placeholder, and computes the age through Init.
        /// </summary>
        public void LoadDefault()
        {
            sourcePkBlood = pickerOptions;
            OnPropertyChanged(SourcePkBloodPropertyName);

            selectedIndexPkBlood = 0;
            OnPropertyChanged(SelectedIndexPkBloodPropertyName);

            // Init, called just below, immediately sets this back to false.
            isVisibleOverAlertLayout = true;
            OnPropertyChanged(IsVisibleOverAlertLayoutPropertyName);

            Init();
        }

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync(); 
        }

        /// <summary>
        /// Validates the form, sends the profile update, and on success saves the results to the
        /// session and moves on; on failure it shows the service message.
        /// </summary>
        async Task ExecuteCommandNext()
        {
            // Re-raises weight and height so bound controls re-read the current values before
            // validation.
            OnPropertyChanged(TextWeightPropertyName); // Reload
            OnPropertyChanged(TextHeightPropertyName); // Reload

            // All fields are required; "0" is rejected for weight and height, and blood type must
            // not be the placeholder at index 0.
            if (string.IsNullOrEmpty(textAge ) || string.IsNullOrEmpty(textWeight) || textWeight.Equals("0") 
                || string.IsNullOrEmpty(textHeight) || textHeight.Equals("0") || selectedIndexPkBlood == 0)
            {
                UserDialogs.Instance.Toast(" Todos los datos son necesarios");
                return;
            }

            UserDialogs.Instance.ShowLoading("");

            var cachedUsr = Melveto.Session.CurrentUser;
            // Height is entered in centimeters and sent in meters, for example "175" becomes 1.75;
            // the blood type is sent as its picker text, and imc as the displayed string.
            var request = new
            {
                apellido_materno = cachedUsr.apMaterno,
                apellido_paterno = cachedUsr.apPaterno,
                email =  cachedUsr.email,
                estatura = ((Convert.ToDouble(textHeight)) / 100.0),
                fecha_nacimiento = cachedUsr.fechaNac,
                genero = cachedUsr.genero,
                imc = textImc,
                nombres = cachedUsr.nombre,
                peso = textWeight,
                tipo_sangre = pickerOptions[selectedIndexPkBlood],
                ehrid_value = cachedUsr.ehtId,
                user_medico = 2             // constant parameter
            };

            // The loading dialog shown above is hidden as soon as this call returns, whatever the
            // result.
            OperResult<JObject> oper = await operServices.CreateUpdUserHrm(request);
            UserDialogs.Instance.HideLoading();

            if (oper.success)
            {                
                // The response must contain data.id_usuario_hra and token; the same token is
                // stored as both tokenSurvey and hraToken.
                cachedUsr.idHra = (String)oper.data["data"]["id_usuario_hra"];
                cachedUsr.tokenSurvey = (String)oper.data["token"];
                cachedUsr.hraToken = cachedUsr.tokenSurvey;
                cachedUsr.tipo_sangre = pickerOptions[selectedIndexPkBlood];
                cachedUsr.edad = textAge;
                cachedUsr.estatura = request.estatura;
                cachedUsr.peso = request.peso;
                cachedUsr.imc = request.imc;
                Melveto.Session.CurrentUser = cachedUsr;
                // Only the owner's user is cached, for 25 × 3600 = 90000 seconds.
                if(Melveto.Session.IsOwner)
                    Melveto.Cache.SetCachedObject(CacheKeys.User, cachedUsr, 25 * 3600); // 25h
                
                // Sends the new HRA id and token to the account record; this call is not awaited,
                // so navigation proceeds without waiting for it.
                var request2 = new
                {
                    id_usuario_hra = cachedUsr.idHra,
                    hr_token = cachedUsr.hraToken
                };
                operServices.UpdateUserAccount(request2);
                await Navigation.PushAsync(new PageMedicine());
                return;
            }

            // With no message from the service, the alert shows the raw data.data value of the
            // response instead.
            if (string.IsNullOrEmpty(oper.message))
            {
                
              await  UserDialogs.Instance.AlertAsync("Error HRA: " + oper.data["data"]); 
              
             
            }
            
            else
            {
                 await  UserDialogs.Instance.AlertAsync(oper.message);
            }
            

        }

        /// <summary>
        /// Computes weight in kg divided by height in meters squared; for example 70 and 175 give
        /// 70 / (1.75 × 1.75) ≈ 22.857.
        /// </summary>
        public void getImc()
        {
            double weight, height;
            if (double.TryParse(textWeight, out weight) && double.TryParse(textHeight, out height))
            {
                
                double  ins = weight / ((height/100.0)* (height / 100.0));
                // "#.##" keeps at most two decimals, and es-ES prints a decimal comma that is
                // swapped for a dot, so 22.857 becomes "22,86" and then "22.86".
                textImc = ins.ToString("#.##", new CultureInfo("es-ES")).Replace(',', '.');

                OnPropertyChanged(TextImcPropertyName);
            }

            else
            {
                // When either field does not parse as a number, the label text replaces the index.
                textImc = "Índice de masa corporal";
                OnPropertyChanged(TextImcPropertyName);
            }

        }

        /// <summary>
        /// Accepting the overlay recomputes the age and hides the overlay.
        /// </summary>
        public async Task ExecuteCommandAccept()
        {
            Init();
        }
        /// <summary>
        /// Derives the age from the session birth date and sets visibility of the index section and
        /// the overlay.
        /// </summary>
        void Init()
        {
            var culture = new CultureInfo("es-ES");
            // The birth date is parsed with es-ES rules; when it is empty, today is used, which
            // gives age 0 and hides the index.
            var birthday = string.IsNullOrEmpty(Melveto.Session.CurrentUser.fechaNac)
                ? DateTime.Now : Convert.ToDateTime(Melveto.Session.CurrentUser.fechaNac, culture);

            var age = DateDiffYears(birthday, DateTime.Now);

            textAge = age.ToString();
            OnPropertyChanged(TextAgePropertyName);

            // Age 12 and over shows the index, matching the under-12 split in the survey
            // navigation.
            IsVisibleImc = age > 11;
            OnPropertyChanged(IsVisibleImcPropertyName);

            isVisibleOverAlertLayout = false;
            OnPropertyChanged(IsVisibleOverAlertLayoutPropertyName);
        }

        /// <summary>
        /// Leaves the survey by replacing the whole main page with the root page, not by popping
        /// the navigation stack.
        /// </summary>
        public void ExecuteCommandNotNow()
        {
            Xamarin.Forms.Application.Current.MainPage = new MasterDetail.RootPage();
        }

        /// <summary>
        /// Counts full years: 2000-05-20 to 2024-05-10 gives 24 - 1 = 23 (same month, earlier day),
        /// to 2024-04-30 gives 23 (earlier month), and to 2024-06-01 gives 24.
        /// </summary>
        public static int DateDiffYears(DateTime startDate, DateTime endDate)
        {

            int diff = endDate.Year - startDate.Year;

            if ((startDate.Month == endDate.Month && endDate.Day < startDate.Day) || endDate.Month < startDate.Month)
            {
                diff--;
            }

            return diff;
        }

    }
}
