/*
 * Hosts the app shell: a MasterDetailPage with MenuPage as master and a detail that is always a
 * new NavigationPage with a white bar. Picking a menu item builds that item's TargetType page by
 * reflection and makes it the detail. The drawer's open state is two-way bound to a VMRoot kept in
 * Mclub.Session.
 */
using System;
using SolnoVio.Helpers;
using SolnoVio.Pages;
using SolnoVio.Pages.Tabbed;
using Xamarin.Forms;

namespace SolnoVio.MasterDetail
{
    public class RootPage : MasterDetailPage
    {
        MenuPage menuPage;
        /// <summary>
        /// Set by the parameterless constructor so other code can reach the live root page.
        /// </summary>
        public static RootPage Instance { get; internal set; }

        public RootPage()
        {
            Instance = this;
            MasterBehavior = MasterBehavior.SplitOnPortrait;
            menuPage = new MenuPage();

            // Menu can be subscribed here only because the MenuPage constructor has already run
            // MenuBuilder.
            menuPage.Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
            Master = menuPage;
            Mclub.Session.CurrentPage = new PageHome();
            this.Detail = new NavigationPage(Mclub.Session.CurrentPage) { BarBackgroundColor = Color.White, BarTextColor = Color.DimGray };
            Mclub.Session.vmRoot = new VMRoot(this.Navigation);
            this.IsGestureEnabled = true;
            this.BindingContext = Mclub.Session.vmRoot;
            // TwoWay lets the view model open or close the drawer, and also passes user swipes
            // back to it.
            SetBinding(IsPresentedProperty, new Binding(VMRoot.IsPresentedPropertyName, BindingMode.TwoWay));
        }

        public RootPage(ContentPage page)
        {

            MasterBehavior = MasterBehavior.SplitOnPortrait;
            menuPage = new MenuPage();

            menuPage.Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
            Master = menuPage;

            Mclub.Session.CurrentPage = new PageHome();

            this.Detail = new NavigationPage(Mclub.Session.CurrentPage) { BarBackgroundColor = Color.White, BarTextColor = Color.DimGray };
            Mclub.Session.vmRoot = new VMRoot(this.Navigation);
            this.BindingContext = Mclub.Session.vmRoot;
            SetBinding(IsPresentedProperty, new Binding(VMRoot.IsPresentedPropertyName, BindingMode.TwoWay));
        }

        public void NavigateToItem(MenuItem Item) {
            NavigateTo(Item);
        }

        public void setHome()
        {
            Mclub.Session.CurrentPage = new PageHome();
            this.Detail = new NavigationPage(Mclub.Session.CurrentPage) { BarBackgroundColor = Color.White, BarTextColor = Color.DimGray };
        }
        public void setProtocols(Page page)
        {
            this.Detail = new NavigationPage(page) { BarBackgroundColor = Color.White, BarTextColor = Color.DimGray };
        }

        public void NavigateTo(MenuItem menu)
        {
            if (menu == null)
                return;

            // TargetType must be a Page type with a public parameterless constructor; otherwise
            // CreateInstance or the cast throws.
            var displayPage = (Page)Activator.CreateInstance(menu.TargetType);

            Detail = new NavigationPage(displayPage) { BarBackgroundColor = Color.White, BarTextColor = Color.DimGray };

            // Clearing the selection lets the same item be picked again, since ListView raises
            // ItemSelected only when the selection changes. The clear itself raises ItemSelected
            // with a null item, which the null check at the start ignores.
            menuPage.Menu.SelectedItem = null;

            Mclub.Session.vmRoot.isPresentedMenu(false);

        }
    }
}
