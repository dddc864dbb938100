using System.Collections.Generic;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Pages.Protocol;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Protocol
{
    /// <summary>
    /// Health programme tips: all of them, the favourites and one list per category. The lists are
    /// copies of Accesibility.ProtocolsData, so a reload gives the page new lists to show.
    /// </summary>
    public class VMProtocol : ViewModelMaster
    {
        readonly PageProtocol page;
        bool isBuilt;

        /// <summary>
        /// Set by the page before it asks for the next page of tips; cleared here once the load
        /// has moved on, so a load that brought nothing new is not tried again.
        /// </summary>
        public bool isLoadingSteps;

        public VMProtocol(INavigation navigation, PageProtocol page)
        {
            Navigation = navigation;
            this.page = page;
            var user = Melveto.Session.CurrentUser;
            sourceProfile = user == null || string.IsNullOrEmpty(user.fotoURL)
                ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_user_switch.png")
                : (ImageSource)user.fotoURL;
        }

        #region Lists
        List<Tip> sourceListTips = new List<Tip>();
        public const string SourceListTipsPropertyName = "SourceListTips";
        public List<Tip> SourceListTips
        {
            get { return sourceListTips; }
            set { sourceListTips = value; OnPropertyChanged(SourceListTipsPropertyName); }
        }

        List<Tip> sourceListFav = new List<Tip>();
        public const string SourceListFavPropertyName = "SourceListFav";
        public List<Tip> SourceListFav
        {
            get { return sourceListFav; }
            set { sourceListFav = value; OnPropertyChanged(SourceListFavPropertyName); }
        }

        List<Tip> sourceListNutrition = new List<Tip>();
        public const string SourceListNutritionPropertyName = "SourceListNutrition";
        public List<Tip> SourceListNutrition
        {
            get { return sourceListNutrition; }
            set { sourceListNutrition = value; OnPropertyChanged(SourceListNutritionPropertyName); }
        }

        List<Tip> sourceListMental = new List<Tip>();
        public const string SourceListMentalPropertyName = "SourceListMental";
        public List<Tip> SourceListMental
        {
            get { return sourceListMental; }
            set { sourceListMental = value; OnPropertyChanged(SourceListMentalPropertyName); }
        }

        List<Tip> sourceListActivity = new List<Tip>();
        public const string SourceListActivityPropertyName = "SourceListActivity";
        public List<Tip> SourceListActivity
        {
            get { return sourceListActivity; }
            set { sourceListActivity = value; OnPropertyChanged(SourceListActivityPropertyName); }
        }
        #endregion

        #region Selection
        /// <summary>
        /// A tapped tip opens its detail page. The lists clear their selection right after, which
        /// writes null back here; null is ignored.
        /// </summary>
        public Tip SelectedTip
        {
            get { return null; }
            set { OpenTip(value); }
        }

        public Tip SelectedFav
        {
            get { return null; }
            set { OpenTip(value); }
        }

        public Tip SelectedNutrition
        {
            get { return null; }
            set { OpenTip(value); }
        }

        public Tip SelectedMental
        {
            get { return null; }
            set { OpenTip(value); }
        }

        public Tip SelectedActivity
        {
            get { return null; }
            set { OpenTip(value); }
        }

        async void OpenTip(Tip tip)
        {
            if (tip == null)
                return;
            await Navigation.PushAsync(new PageTipDetail(tip, this));
        }
        #endregion

        ImageSource sourceProfile;
        public const string SourceProfilePropertyName = "SourceProfile";
        public ImageSource SourceProfile
        {
            get { return sourceProfile; }
            set { sourceProfile = value; OnPropertyChanged(SourceProfilePropertyName); }
        }

        /// <summary>
        /// Loads the tips (cache or server) and then builds the page's tabs and header, which bind
        /// to the lists filled here. Called once before the page is pushed.
        /// </summary>
        public async Task LoadProtocols()
        {
            var data = await Task.Run(() => Accesibility.LoadProtocols());
            FillLists(data);
            if (!isBuilt)
            {
                isBuilt = true;
                page.ScreenBuild();
                page.buildNavBar();
            }
        }

        /// <summary>
        /// Asks for the page of tips after the current one while the server has more.
        /// </summary>
        public async Task ReloadSteps()
        {
            int current;
            int.TryParse(Melveto.Session.currentPageProtocol, out current);
            if (current >= Melveto.Session.totalPagesProtocol)
                return;

            IsBusy = true;
            var data = await Task.Run(() => Accesibility.LoadProtocols(current + 1));
            IsBusy = false;
            if (data != null)
            {
                FillLists(data);
                page.UpdateList();
            }

            int loaded;
            int.TryParse(Melveto.Session.currentPageProtocol, out loaded);
            if (loaded != current)
                isLoadingSteps = false;
        }

        /// <summary>
        /// Refreshes every list after a favourite changed, so each cell redraws its heart.
        /// </summary>
        public void ReloadFavorites()
        {
            FillLists(Accesibility.ProtocolsData);
        }

        /// <summary>
        /// Saves the favourite state the caller has already set on the tip. On failure the tip keeps
        /// that state; the caller turns it back.
        /// </summary>
        public async Task<bool> updateFav(Tip tip)
        {
            // ToggleProtocolFavorite flips the flag before saving, so it is turned back first.
            tip.isFavorite = !tip.isFavorite;
            var saved = await Task.Run(() => Accesibility.ToggleProtocolFavorite(tip));
            if (saved)
                ReloadFavorites();
            return saved;
        }

        void FillLists(Accesibility.ProtocolPage data)
        {
            if (data == null)
                return;
            SourceListTips = new List<Tip>(data.all);
            SourceListFav = data.favoritos;
            SourceListNutrition = data.nutricion;
            SourceListMental = data.salud;
            SourceListActivity = data.actividad;
        }
    }
}
