/*
 * Supplies the intro carousel: a fixed list of four slides, built in the constructor, each with an
 * embedded-resource image, a title and a subtitle. The view model also holds the position of the
 * slide on view. No slide is added or removed after construction, so the view binds once to Items
 * and follows the position through CurrentIndex.
 */
using System.Collections.ObjectModel;
using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Slider
{
    /// <summary>
    /// Intro slides shown before the first sign-in. Only the last slide shows "Comenzar".
    /// </summary>
    public class VMSlider : ViewModelMaster
    {
        /// <summary>
        /// One slide, made of plain auto-properties, so any change made after binding is not
        /// announced to the view.
        /// </summary>
        public class SlideItem
        {
            public ImageSource ImageSource { get; set; }
            public string Title { get; set; }
            public string SubTitle { get; set; }
            /// <summary>
            /// Set to true only on the fourth slide, which is the one that carries the start
            /// button.
            /// </summary>
            public bool ButtonLogin { get; set; }
        }

        /// <summary>
        /// Filled once in the constructor, and its order is the order the slides appear in.
        /// </summary>
        public ObservableCollection<SlideItem> Items { get; set; }

        /// <summary>
        /// The position of the slide on view within Items, so 0 is the first slide.
        /// </summary>
        int currentIndex;
        public const string CurrentIndexPropertyName = "CurrentIndex";
        public int CurrentIndex
        {
            get
            {
                return currentIndex;
            }
            set
            {
                // Each set raises a change notice, even when the new value equals the old one.
                currentIndex = value;
                OnPropertyChanged(CurrentIndexPropertyName);
            }
        }

        public VMSlider()
        {
            Items = new ObservableCollection<SlideItem>
            {
                new SlideItem
                {
                    // FromResource takes the manifest resource name, which is the image's
                    // namespace-qualified path inside the assembly.
                    ImageSource = ImageSource.FromResource("SolnoVio.Images.logo.png"),
                    Title = "Bienvenido a Solnovio",
                    SubTitle = "Tu club de salud: orientación médica, programas de salud y beneficios para ti y tu familia."
                },
                new SlideItem
                {
                    ImageSource = ImageSource.FromResource("SolnoVio.Images.IconosHome_consulta.png"),
                    Title = "Habla con tu médico",
                    SubTitle = "Chatea o haz una videollamada con uno de nuestros médicos sin salir de casa."
                },
                new SlideItem
                {
                    ImageSource = ImageSource.FromResource("SolnoVio.Images.IconosHome_plan.png"),
                    Title = "Mi programa de salud",
                    SubTitle = "Responde tu cuestionario de salud y recibe consejos personalizados de nutrición, actividad física y salud mental."
                },
                new SlideItem
                {
                    ImageSource = ImageSource.FromResource("SolnoVio.Images.IconosHome_farmacia.png"),
                    Title = "Farmacia y consultas",
                    SubTitle = "Pide tus medicamentos a domicilio y agenda una consulta en la sucursal más cercana a ti.",
                    ButtonLogin = true
                }
            };
        }
    }
}
