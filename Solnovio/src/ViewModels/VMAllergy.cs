/*
 * Collects the user's allergies for the health survey and then starts the survey. The "Sí"/"No"
 * commands switch the highlighted option and show or hide the allergy entry list. The add and
 * delete methods keep one backing collection, its count text and the list height in step. The Next
 * command stores any listed allergies in the remote profile, loads the current survey and its
 * topics into Melveto.Session.Encuesta, and opens either the important-info page or the first
 * survey section, depending on the user's age. The property setters only store values; each method
 * raises the change notifications for the fields it changes.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using SolnoVio.Helpers;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using SolnoVio.Pages.HealthSurvey;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using SolnoVio.Implementations;
using SolnoVio.Models;
using Akavache;
using System.Net.Http;
using SolnoVio.Interfaces;

namespace SolnoVio.ViewModels
{
    /// <summary>
    /// View-model bound by the allergy page; the page must also set labelSI and labelNo, because
    /// the Sí/No commands recolor those labels directly.
    /// </summary>
    public class VMAllergy : ViewModelMaster
    {

        public VMAllergy(INavigation navigation)
        {
            this.Navigation = navigation;
            LoadDefault();
        }

        /// <summary>
        /// Each command is built on first read and kept in its field, so every binding gets the
        /// same Command instance.
        /// </summary>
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

        private int counter;
        Command commandAddMedicine;
        public const string CommandAddMedicinePropertyName = "CommandAddMedicine";
        public Command CommandAddMedicine
        {
            get
            {
                return commandAddMedicine ?? (commandAddMedicine = new Command(() =>
                    ExecuteCommandAddMedicine()));
            }
        }

        Command commandSi;
        public const string CommandSiPropertyName = "CommandSi";
        public Command CommandSi
        {
            get
            {
                return commandSi ?? (commandSi = new Command(() =>
                    ExecuteCommandSi()));
            }
        }

        Command commandNo;
        public const string CommandNoPropertyName = "CommandNo";
        public Command CommandNo
        {
            get
            {
                return commandNo ?? (commandNo = new Command(() =>
                    ExecuteCommandNo()));
            }
        }

        /// <summary>
        /// Height of the allergy list, set to 30 per entry by the add and delete methods; the
        /// setter does not notify, so only the methods' explicit OnPropertyChanged calls update the
        /// view.
        /// </summary>
        private int heightList;
        public const string HeightListPropertyName = "HeightList";
        public int HeightList
        {
            get
            {
                return heightList;
            }
            set
            {
                heightList = value;
            }
        }

        Color colorSi;
        public const string ColorSiPropertyName = "ColorSi";
        public Color ColorSi
        {
            get
            {
                return colorSi;
            }
            set
            {
                colorSi = value;
            }
        }

        Color colorNo;
        public const string ColorNoPropertyName = "ColorNo";
        public Color ColorNo
        {
            get
            {
                return colorNo;
            }
            set
            {
                colorNo = value;
            }
        }

        /// <summary>
        /// These labels are read without a null check in ExecuteCommandSi and ExecuteCommandNo, so
        /// they must be assigned before either command runs.
        /// </summary>
        public Label labelSI { get; set; }
        public Label labelNo { get; set; }

        public const string TextCountPropertyName = "TextCount";
        private string textCount;
        public string TextCount
        {
            get { return textCount; }
            set
            {
                textCount = value;
            }
        }

        public const string TextOnePropertyName = "TextOne";
        private string textOne;
        public string TextOne
        {
            get { return textOne; }
            set
            {
                textOne = value;
            }
        }

        public const string IsVisibleMedicinePropertyName = "IsVisibleMedicine";
        private bool isVisibleMedicine;
        public bool IsVisibleMedicine
        {
            get
            {
                return isVisibleMedicine;
            }
            set
            {
                isVisibleMedicine = value;
            }
        }

        private readonly IOperations operServices = new Operations();

        /// <summary>
        /// The single backing collection for all entered allergies; sourceLisMedicine is pointed at
        /// this same instance, so additions and removals show up through the bound property.
        /// </summary>
        ObservableCollection<string> sourceMedicine = new ObservableCollection<string>();
        public const string SourceLisMedicinePropertyName = "SourceLisMedicine";
        private ObservableCollection<string> sourceLisMedicine;
        public ObservableCollection<string> SourceLisMedicine
        {
            get { return sourceLisMedicine; }
            set
            {
                sourceLisMedicine = value;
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

        /// <summary>
        /// Resets the page to its start state: no allergies shown, empty input, count "0", and "No"
        /// highlighted to match the hidden list.
        /// </summary>
        public void LoadDefault()
        {
            counter = 0;
            heightList = 0;
            OnPropertyChanged(HeightListPropertyName);

            textOne = "";
            OnPropertyChanged(TextOnePropertyName);

            textCount = "0";
            OnPropertyChanged(TextCountPropertyName);

            // Binds the list to the backing collection; entries added earlier to sourceMedicine
            // remain in it, because LoadDefault does not clear it.
            sourceLisMedicine = sourceMedicine;
            OnPropertyChanged(SourceLisMedicinePropertyName);

            isVisibleMedicine = false;
            OnPropertyChanged(IsVisibleMedicinePropertyName);

            // "No" is highlighted at start, which matches isVisibleMedicine being false.
            colorNo = ColorManager.UIKitPurple;
            colorSi = ColorManager.UIKitWhite;

            OnPropertyChanged(ColorNoPropertyName);
            OnPropertyChanged(ColorSiPropertyName);
        }

        async Task ExecuteCommandBack()
        {

            await Navigation.PopAsync();
        }

        /// <summary>
        /// Saves the allergies when "Sí" is chosen, then loads survey data and navigates; each
        /// stage shows its own loading dialog, and a failed survey fetch stops the flow with an
        /// alert.
        /// </summary>
        async Task ExecuteCommandNext()
        {
            // Text still in the input box counts as an entry, so the user need not press add for
            // the last allergy.
            if (!string.IsNullOrEmpty(textOne)){
                sourceMedicine.Add(textOne);
            }

            // With "Sí" chosen, at least one allergy is required; with "No", this check and the
            // profile update below are skipped.
            if (isVisibleMedicine && sourceMedicine.Count == 0)
            {
                UserDialogs.Instance.Toast(" Por favor agrega una alergia");
                return;
            }

            // The whole profile is sent with the current session values, and only otros_alergias
            // carries new data; for example ["polen", "nuez"] becomes "polen, nuez".
            if(isVisibleMedicine && sourceMedicine.Count > 0){
                var request = new
                {
                    nombres = Melveto.Session.CurrentUser.nombre,
                    apellido_paterno = Melveto.Session.CurrentUser.apPaterno,
                    apellido_materno = Melveto.Session.CurrentUser.apMaterno,
                    email = Melveto.Session.CurrentUser.email,
                    fecha_nacimiento = Melveto.Session.CurrentUser.fechaNac,
                    edad = Melveto.Session.CurrentUser.edad,
                    genero = Melveto.Session.CurrentUser.genero,
                    tipo_sangre = Melveto.Session.CurrentUser.tipo_sangre,
                    estatura = Melveto.Session.CurrentUser.estatura,
                    peso = Melveto.Session.CurrentUser.peso,
                    imc = Melveto.Session.CurrentUser.imc,
                    user_medico = 2,
                    ehrid_value = Melveto.Session.CurrentUser.ehtId,
                    otros_alergias = String.Join(", ", sourceMedicine.Select(item => item)),
                    medicamentos = Melveto.Session.CurrentUser.medicamentos
                };

                // The Loading dialog is disposable, so leaving the using block closes it even if
                // the awaited call throws.
                using (UserDialogs.Instance.Loading())
                {
                    await operServices.CreateUpdUserHrm(request);
                }
            }

            using (UserDialogs.Instance.Loading())
            {
                var user = Melveto.Session.CurrentUser;
                // Survey metadata must be stored before topics are loaded, since later pages read
                // Melveto.Session.Encuesta.
                OperResult<JObject> operd = await operServices.getSurvey();
                if (operd.success)
                {
                    // The response must contain data.id, data.num_encuesta and
                    // data.fecha_creacion; the explicit casts convert the JSON tokens to int and
                    // string.
                    Melveto.Session.Encuesta.id = (int)operd.data["data"]["id"];
                    Melveto.Session.Encuesta.num_encuesta = (String)operd.data["data"]["num_encuesta"];
                    Melveto.Session.Encuesta.fecha_creacion = (String)operd.data["data"]["fecha_creacion"];
                }
                else
                {
                    // Without survey metadata the flow cannot continue, so the method returns
                    // without loading topics or navigating.
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Precaución", MelvetoException.Generic2.Message, "Aceptar");
                    return;
                }
            }

            using (UserDialogs.Instance.Loading())
            {
                // A failed topic fetch leaves Encuesta.temas unchanged, and the null/empty check
                // below decides whether to go on.
                OperResult<List<SolnoVio.Models.Tema>> opertema = await operServices.getSurveyTemas(1);
                if (opertema.success)
                {
                    Melveto.Session.Encuesta.temas = opertema.data;
                }
            }

            

            // Users under 12 see the important-info page first, and everyone else starts at
            // section index 0.
            if (Melveto.Session.Encuesta.temas != null && Melveto.Session.Encuesta.temas.Count > 0)
            {
                if (Convert.ToInt16(Melveto.Session.CurrentUser.edad) < 12)
                    await Navigation.PushAsync(new PageImportantInfo());
                else
                    await Navigation.PushAsync(new PageSection(0));
            }
            else
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Precaución", MelvetoException.Generic2.Message, "Aceptar");
            }
        }

        /// <summary>
        /// Adds the typed allergy, clears the input, and recomputes list height and count; an empty
        /// input only shows a toast.
        /// </summary>
        void ExecuteCommandAddMedicine()
        {
            if (string.IsNullOrEmpty(textOne))
            {
                UserDialogs.Instance.Toast(" Por favor agrega una alergia");
                return;
            }

            // Duplicates are not checked, so the same text can be listed more than once.
            sourceMedicine.Add(textOne);
            sourceLisMedicine = sourceMedicine;
            OnPropertyChanged(SourceLisMedicinePropertyName);

            textOne = "";
            OnPropertyChanged(TextOnePropertyName);

            // For example, 3 entries give a height of 3 × 30 = 90.
            heightList = sourceMedicine.Count * 30;
            OnPropertyChanged(HeightListPropertyName);
            countMedicine();
        }

        /// <summary>
        /// Refreshes the count label from the backing collection; add and delete call it after each
        /// change.
        /// </summary>
        public void countMedicine()
        {
            textCount = sourceMedicine.Count.ToString();
            OnPropertyChanged(TextCountPropertyName);
        }

        /// <summary>
        /// Removes the first entry equal to the given text; if it is absent nothing is removed, but
        /// height and count are still recomputed.
        /// </summary>
        public void deleteAllergy(string medicine)
        {
            sourceMedicine.Remove(medicine);
            sourceLisMedicine = sourceMedicine;
            OnPropertyChanged(SourceLisMedicinePropertyName);

            heightList = sourceMedicine.Count * 30;
            OnPropertyChanged(HeightListPropertyName);
            countMedicine();
        }

        /// <summary>
        /// Highlights "Sí", shows the allergy entry list and prompts the user; ExecuteCommandNext
        /// then requires at least one allergy.
        /// </summary>
        void ExecuteCommandSi()
        {
            colorSi = ColorManager.UIKitPurple;
            colorNo = ColorManager.UIKitWhite;


            isVisibleMedicine = true;

            labelSI.TextColor = ColorManager.UIKitWhite;
            labelNo.TextColor = Color.Black;

            OnPropertyChanged(ColorSiPropertyName);
            OnPropertyChanged(ColorNoPropertyName);
            OnPropertyChanged(IsVisibleMedicinePropertyName);

            UserDialogs.Instance.Toast("Indícanos a que eres alérgico");
        }

        /// <summary>
        /// Highlights "No" and hides the list; entries already added stay in the collection but are
        /// not sent, because the profile update runs only while the list is visible.
        /// </summary>
        void ExecuteCommandNo()
        {
            colorSi = ColorManager.UIKitWhite;
            colorNo = ColorManager.UIKitPurple;

            labelSI.TextColor = Color.Black;
            labelNo.TextColor = ColorManager.UIKitWhite;


            isVisibleMedicine = false;

            OnPropertyChanged(ColorSiPropertyName);
            OnPropertyChanged(ColorNoPropertyName);
            OnPropertyChanged(IsVisibleMedicinePropertyName);
        }
    }
}
