/*
 * Backs a benefits screen. On construction it reads the cached user to decide whether to show a
 * success layout, and it builds a fixed list of benefit cards for binding. Its commands are
 * created lazily on first access. Each one either navigates (back, to the plans page, to the B2B
 * code page, or by resetting the app's main page) or hides the success layout. The two bindable
 * state properties do not raise change notifications from their setters, so every writer calls
 * OnPropertyChanged with the matching name constant afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SolnoVio.Interfaces;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Helpers;

using Xamarin.Forms;
using SolnoVio.MasterDetail;
using SolnoVio.Pages.ValidationCode;

namespace SolnoVio.ViewModels
{
    public class VMBenefit : ViewModelMaster
    {
        #region Attributes

        Command commandBack;
        /// <summary>
        /// Each PropertyName constant is the name passed to OnPropertyChanged, and it must match
        /// its property's name for bindings to refresh.
        /// </summary>
        public const string CommandBackPropertyName = "CommandBack";

        Command commandJoinClub;
        public const string CommandJoinClubPropertyName = "CommandJoinClub";

        bool isVisibleSuccesLayout;
        public const string IsVisibleSuccesLayoutPropertyName = "IsVisibleSuccesLayout";

        Command commandNotNow;
        public const string CommandNotNowPropertyName = "CommandNotNow";

        Command commandHaveACode;
        public const string CommandHaveACodePropertyName = "CommandHaveACode";

        Command commandBenefits;
        public const string CommandBenefitsPropertyName = "CommandBenefits";

        List<Benefit> sourceListBenefits;
        public const string SourceListBenefitsPropertyName = "SourceListBenefits";

        Command commandPartSolnovio;
        public const string CommandPartSolnovioPropertyName = "CommandPartSolnovio";

        readonly IOperations operServices = new Operations();

        #endregion

        /// <summary>
        /// Stores the navigation used by the navigating commands, then fills the bound state once,
        /// synchronously, inside the constructor.
        /// </summary>
        public VMBenefit(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
        }

        #region Properties

        /// <summary>
        /// Each command is built on first read and cached in its field, so repeated reads from a
        /// binding get the same instance.
        /// </summary>
        public Command CommandBack => commandBack ?? (commandBack = new Command(async () => await ExecuteCommandBack()));

        public Command CommandJoinClub => commandJoinClub ?? (commandJoinClub = new Command(async () => await ExecuteCommandJoinClub()));

        public bool IsVisibleSuccesLayout
        {
            get => isVisibleSuccesLayout;
            // The setter only stores the value; callers raise the change notification themselves.
            set { isVisibleSuccesLayout = value; }
        }

        public Command CommandNotNow => commandNotNow ?? (commandNotNow = new Command(async () => await ExecuteCommandNotNow()));

        public Command CommandHaveACode => commandHaveACode = commandHaveACode ?? (commandHaveACode = new Command(async () => await ExecuteCommandHaveACode()));

        public Command CommandBenefits => commandBenefits = commandBenefits ?? (commandBenefits = new Command(async () => await ExecuteCommandBenefits()));

        public List<Benefit> SourceListBenefits
        {
            get => sourceListBenefits;
            set { sourceListBenefits = value; }
        }

        public Command CommandPartSolnovio => commandPartSolnovio ?? (commandPartSolnovio = new Command(async () => await ExecuteCommandPartSolnovio()));

        #endregion

        /// <summary>
        /// Reads the User cached under CacheKeys.User. A membership id that is null, empty or the
        /// literal text "NULL" counts as no membership and turns the success layout on; otherwise
        /// the layout keeps its default of false.
        /// </summary>
        public void LoadDefault()
        {
            User user = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

            if (string.IsNullOrEmpty(user.membresiaId) || user.membresiaId == "NULL")
            {
                IsVisibleSuccesLayout = true;
                OnPropertyChanged(IsVisibleSuccesLayoutPropertyName);
            }

            // Assigns the backing field directly, so the list is announced explicitly afterwards.
            // Every card's image comes from ImageSourceDownloader.download with a fixed image
            // location. The last card's description concatenates the monthly price of plan 1; for
            // example, a precioMensual of 99 yields "Por $99 al mes ...".
            sourceListBenefits = new List<Benefit>() {
                new Benefit() { title = "Atención médica en consultorios Quaterix", description = "Tienes acceso a más de 300 consultorios. Ubica el más cercano a ti.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_consultas_ilimitadas.png") },
                new Benefit() { title = "Orientación médica al instante", description = "Puedes hablar con nuestros médicos generales y pediatras las 24 hrs.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_atencion_medica.png") },
                new Benefit() { title = "Especialistas para cualquier necesidad", description = "Te programamos consultas personalizadas con más de 3,500 especialistas a nivel nacional (cardiólogos, ortopedístas, oncólogos, entre otros) por un costo preferencial.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_especialista.png") },
                new Benefit() { title = "Médico a domicilio (a costo preferencial)", description = "Si prefieres la comodidad de tu casa, uno de nuestros médicos puede visitarte en menos de 2 hrs. por un costo preferencial.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_medico_casa.png") },
                new Benefit() { title = "Medicamentos en tu casa", description = "Si no puedes salir de casa, no te preocupes. Pide medicamentos desde la app y nosotros los llevamos a la puerta de tu casa.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_medicamentos_casa.png") },
                new Benefit() { title = "Servicio de ambulancia", description = "Si se complica tu estado de salud o el de algún familiar, tienes derecho a un servicio de ambulancia sin costo.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_ambulancia.png") },
                new Benefit() { title = "Limpieza dental", description = "Mantén saludables dientes y encías. Agenda una cita y cuida esa sonrisa.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_limpieza_dental.png") },
                new Benefit() { title = "Programa de salud personalizado", description = "Te enviaremos información para cuidar tu salud y la de tu familia.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_plan_salud.png") },
                new Benefit() { title = "Cuidamos de ti", description = "Nuestros médicos te conocen e integran tus diagnósticos a tu expediente clínico electrónico.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_cuidamos_ti.png") },
                new Benefit() { title = "Protege a tus padres e hijos fácilmente", description = "Regala Solnovio Quaterix a tus seres más queridos y cuidalos.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_protege_familia.png") },
                new Benefit() { title = "Descuentos", description = "Disfruta de descuentos exclusivos en farmacias y con médicos especialistas.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_descuento.png") },
                new Benefit() { title = "Salud al mejor precio", description = "Por $" + Accesibility.GetPlan(1).precioMensual + " al mes tienes todo un hospital a tu alcance.", imgUri = ImageSourceDownloader.download("https://assets.example/benefits/mc_saled_mejor_precio.png") },
            };

            // Needed because the field, not the property, was assigned above; without it, a view
            // that is already bound would keep showing the old list.
            OnPropertyChanged(SourceListBenefitsPropertyName);
        }

        #region CommandMethods

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync();
        }

        async Task ExecuteCommandJoinClub()
        {
            // Pushes a new plans page onto the current stack, so going back returns to this
            // screen.
            await Navigation.PushAsync(new Pages.Plans.PagePlans());
        }

        async Task ExecuteCommandNotNow()
        {
            // Replaces the whole main page instead of popping, which discards this navigation
            // stack.
            Application.Current.MainPage = new RootPage();
        }

        async Task ExecuteCommandHaveACode()
        {
            await Navigation.PushAsync(new PageValidationCodeB2B());

            return;
        }

        async Task ExecuteCommandBenefits()
        {
            // Only stores the flag; the notification that follows is what makes the view hide the
            // layout.
            IsVisibleSuccesLayout = false;

            OnPropertyChanged(IsVisibleSuccesLayoutPropertyName);
        }

        async Task ExecuteCommandPartSolnovio()
        {
            // Goes to the same destination as CommandJoinClub; each tap pushes a fresh plans page.
            await Navigation.PushAsync(new Pages.Plans.PagePlans());
        }

        #endregion
    }
}
