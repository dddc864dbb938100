/*
 * A view model for a survey step that asks whether the user takes medicines. It offers a yes/no
 * toggle, a list of medicine names the user builds up, and a Next command that saves that list and
 * then opens the allergy page. The private sourceMedicine collection holds the names. Adding or
 * deleting a name changes that collection and then refreshes the bound list, count text and list
 * height through explicit OnPropertyChanged calls. Several property setters here store the value
 * without raising any notification. The Si/No commands write to labelSI and labelNo, so the page
 * must assign both labels before either command runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.HealthSurvey;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class VMMedicine : ViewModelMaster
    {
        #region Constructor
        public VMMedicine(INavigation navigation)
        {
            Navigation = navigation;
            // Resets every bound value and raises change notifications, so the page starts with an
            // empty entry, a count of "0" and a hidden, zero-height list.
            this.LoadDefault();
        }
        #endregion

        #region Events Commands

        public const string CommandBackPropertyName = "CommandBack";
        Command commandBack;
        public Command CommandBack
        {
            get
            {
                return commandBack ??
                    (commandBack = new Command(async () =>
                    {
                        await ExecuteCommandBack();
                    }));
            }
        }

        public const string CommandAddMedicinePropertyName = "CommandAddMedicine";
        Command commandAddMedicine;
        public Command CommandAddMedicine
        {
            get
            {
                return commandAddMedicine ??
                    (commandAddMedicine = new Command(() =>
                    {
                        this.ExecuteCommandAddMedicine();
                    }));
            }
        }

        public const string CommandSiPropertyName = "CommandSi";
        Command commandSi;
        public Command CommandSi
        {
            get
            {
                return commandSi ??
                    (commandSi = new Command(() =>
                    {
                        this.ExecuteCommandSi();
                    }));
            }
        }

        public const string CommandNoPropertyName = "CommandNo";
        Command commandNo;
        public Command CommandNo
        {
            get
            {
                return commandNo ??
                    (commandNo = new Command(() =>
                    {
                        this.ExecuteCommandNo();
                    }));
            }
        }

        public const string HeightListPropertyName = "HeightList";
        /// <summary>
        /// The setter only stores the value; code that changes the height writes the field and
        /// raises HeightListPropertyName itself.
        /// </summary>
        int heightList;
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
                SetProperty<Color>(ref colorSi, value);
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
                SetProperty<Color>(ref colorNo, value);
            }
        }

        public Label labelSI { get; set; }
        public Label labelNo { get; set; }

        public const string TextCountPropertyName = "TextCount";
        string textCount;
        public string TextCount
        {
            get
            {
                return textCount;
            }
            set
            {
                textCount = value;
            }
        }

        public const string TextOnePropertyName = "TextOne";
        /// <summary>
        /// Holds the medicine name being typed; both Add and Next read this field directly.
        /// </summary>
        string textOne;
        public string TextOne
        {
            get
            {
                return textOne;
            }
            set
            {
                textOne = value;
            }
        }

        public const string IsVisibleMedicinePropertyName = "IsVisibleMedicine";
        /// <summary>
        /// Drives whether the medicine list is shown; it is true only after CommandSi and false
        /// after CommandNo or LoadDefault.
        /// </summary>
        bool isVisibleMedicine;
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

        public const string SourceLisMedicinePropertyName = "SourceLisMedicine";
        ObservableCollection<string> sourceLisMedicine;
        public ObservableCollection<string> SourceLisMedicine
        {
            get
            {
                return sourceLisMedicine;
            }
            set
            {
                sourceLisMedicine = value;
            }
        }

        #endregion

        public void LoadDefault()
        {

            counter = 0;
            heightList = 0;
            OnPropertyChanged(HeightListPropertyName);
            textOne = "";
            OnPropertyChanged(TextOnePropertyName);
            textCount = "0";
            OnPropertyChanged(TextCountPropertyName);
            // This points the bound list at the same instance as sourceMedicine, unlike Add, which
            // assigns a copy.
            sourceLisMedicine = sourceMedicine;
            OnPropertyChanged(SourceLisMedicinePropertyName);
            isVisibleMedicine = false;
            OnPropertyChanged(IsVisibleMedicinePropertyName);
            // The initial state shows "No" as selected (purple) and "Si" as unselected.
            colorNo = ColorManager.UIKitPurple;
            colorSi = ColorManager.UIKitWhite;

            OnPropertyChanged(ColorNoPropertyName);
            OnPropertyChanged(ColorSiPropertyName);

        }

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }


        public const string CommandNextPropertyName = "CommandNext";
        Command commandNext;
        public Command CommandNext
        {
            get
            {
                return commandNext ??
                    (commandNext = new Command(async () =>
                    {
                        await this.ExecuteCommandNext();
                    }));
            }
        }
        async Task ExecuteCommandNext()
        {
            // A name that was typed but never added with the add command is appended here, so it
            // is still included when the step is saved.
            if (!string.IsNullOrEmpty(textOne))
            {
                sourceMedicine.Add(textOne);

            }

            // The step is blocked only when the user chose "Si" and the list is still empty;
            // choosing "No" with an empty list goes straight to the next page.
            if (isVisibleMedicine && sourceMedicine.Count == 0)
            {
                UserDialogs.Instance.Toast(" Por favor agrega un medicamento");
                return;
            }

            // Saving happens whenever the list has entries, whatever the Si/No choice. With an
            // empty list the save is skipped and only the navigation runs.
            if (sourceMedicine.Count != 0)
            {
                // The payload repeats the session user's profile fields with p_activo fixed at 2
                // and p_aviso empty. The medicines are joined with ", ", so ["A", "B"] becomes "A,
                // B".
                var userHrm = new
                {

                    p_nombre = Session.CurrentUser.nombre,
                    p_pat = Session.CurrentUser.apPaterno,
                    p_mat = Session.CurrentUser.apMaterno,

                    p_email = Session.CurrentUser.email,
                    p_fec_nac = Session.CurrentUser.fechaNac,
                    p_edad = Session.CurrentUser.edad,
                    p_gender = Session.CurrentUser.genero,
                    p_tipo_sangre = Session.CurrentUser.tipo_sangre,

                    p_estatura = Session.CurrentUser.estatura,
                    p_peso = Session.CurrentUser.peso,
                    p_imc = Session.CurrentUser.imc,
                    p_activo = (2),
                    

                    p_aviso = "",
                    p_identity_user = Session.CurrentUser.ehtId,
                    

                    p_medicamentos = string.Join(", ", sourceMedicine.Select(item => item).ToList())

                };
                // The same joined string is written both to the cached User and to
                // Session.CurrentUser, so both copies agree before the remote call.
                var currentUser = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);
                currentUser.medicamentos = string.Join(", ", sourceMedicine.Select(item => item).ToList());
                Mclub.Cache.SetCachedObject<User>(CacheKeys.User, currentUser, 90000);
                Session.CurrentUser.medicamentos = string.Join(", ", sourceMedicine.Select(item => item).ToList());

                // The loading indicator is disposed when the using block ends, whether
                // CreateUpdUserHrm completes or throws.
                using (UserDialogs.Instance.Loading())
                {
                    await this.operServices.CreateUpdUserHrm(userHrm);
                }

            }
             
            // This is reached on every path that passes the empty-list check, so navigation
            // follows the save when one was made.
            await Navigation.PushAsync(new PageAllergy());

          
        }

        readonly IOperations operServices = new Operations();
        /// <summary>
        /// The single store of entered medicine names, shared by Add, delete and Next.
        /// </summary>
        ObservableCollection<string> sourceMedicine = new ObservableCollection<string>();
        int counter;

        void ExecuteCommandAddMedicine()
        {

            // An empty or null entry shows the toast and adds nothing.
            if (string.IsNullOrEmpty(textOne))
            {
                UserDialogs.Instance.Toast(" Por favor agrega un medicamento");
                return;
            }

            sourceMedicine.Add(textOne);
            // A new collection is assigned so the bound list gets a new instance and refreshes.
            sourceLisMedicine = new ObservableCollection<string>(sourceMedicine);
            OnPropertyChanged(SourceLisMedicinePropertyName);
            textOne = "";
            OnPropertyChanged(TextOnePropertyName);
            // Each row is given 30 units of height, so three medicines give a height of 90.
            heightList = (sourceMedicine.Count * 30);
            OnPropertyChanged(HeightListPropertyName);
            this.countMedicine();
        }

        /// <summary>
        /// Copies the current entry total into the count label; Add and delete both call it after
        /// changing the list.
        /// </summary>
        public void countMedicine()
        {
            textCount = sourceMedicine.Count.ToString();
            OnPropertyChanged(TextCountPropertyName);
        }

        /// <summary>
        /// Public so callers outside this class can remove a name. Remove takes out only the first
        /// matching entry and leaves the list unchanged when there is no match.
        /// </summary>
        public void deleteMedicine(string medicine)
        {
            sourceMedicine.Remove(medicine);
            // Unlike Add, this assigns the same instance rather than a copy, then raises the
            // change so the list redraws.
            sourceLisMedicine = sourceMedicine;
            OnPropertyChanged(SourceLisMedicinePropertyName);
            heightList = (sourceMedicine.Count * 30);
            OnPropertyChanged(HeightListPropertyName);
            this.countMedicine();


        }


        /// <summary>
        /// Marks "Si" as selected, swaps the colours on both buttons and labels, shows the list and
        /// prompts the user to enter their medicines.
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
            UserDialogs.Instance.Toast("Indícanos cuáles son los medicamentos que tomas");
        }

        /// <summary>
        /// Marks "No" as selected and hides the list. Names already added stay in sourceMedicine,
        /// so Next will still save them.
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
