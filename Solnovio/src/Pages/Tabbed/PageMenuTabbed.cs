/*
 * Hosts the app's tab bar and reacts to each tab change by updating the page title and navigation
 * bar and checking connectivity. When the device is offline, it shows an alert and returns to the
 * first tab. The constructor adds only the PageHome tab. Other pages steer the tabs through
 * moveAtHome, setResults and moveAtProtocols, and most of these marshal the switch onto the main
 * thread.
 */
using System;
using Xamarin.Forms;
using ImageCircle.Forms.Plugin.Abstractions;
using Xamarin.Forms.Internals;
using System.Drawing;
using Xamarin.Forms.Maps;
using Akavache;
using System.Reactive.Linq;
using SolnoVio.Helpers;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration;
using SolnoVio.Models;
using SolnoVio.MasterDetail;
using Plugin.Geolocator;
using SolnoVio.Components;
using Plugin.Media;
using SolnoVio.Pages.Family;
using Rg.Plugins.Popup.Services;

namespace SolnoVio.Pages.Tabbed {
	public class PageMenuTabbed : CustomTabbed {
        
        Page tabPage1;
        public Page tabPage2;
        Page tabPage3;
        public Page tabPage4;
        public Page tabPage5;

        public PageMenuTabbed() {

            Title = "Inicio";

            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);

            // These Android-only settings put the tab bar at the bottom and colour the selected
            // and unselected items.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetToolbarPlacement(On<Android>(), ToolbarPlacement.Bottom);
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetBarSelectedItemColor(On<Android>(), ColorManager.UIKitPurple);
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetBarItemColor(On<Android>(), ColorManager.UIKitAqua);
            
            tabPage1 = new PageHome() {
                Icon = (FileImageSource)"img_solnovio_tabbedbar_home.png"
            };
            tabPage1.ToolbarItems.Add(new ToolbarItem { Icon = (FileImageSource)"img_solnovio_tabbedbar_home.png", Text = "Limpieza dental gratuita", Priority = 1 });
            Children.Add(tabPage1);
            CurrentPage = null;
            // The handler is subscribed only after the first child is added and CurrentPage is
            // set, so the constructor's own setup does not run the connectivity check.
            CurrentPageChanged += CurrentPageHasChanged;
        }

        protected void CurrentPageHasChanged(object sender, EventArgs e) {
            hasInternet();
        }

        /// <summary>
        /// async void, so callers cannot await or catch it. It expects Application.Current.MainPage
        /// to be a MasterDetailPage when the home tab is shown, and it closes that page's flyout.
        /// </summary>
        private async void hasInternet() {

            Title = CurrentPage.Title;

            if (CurrentPage is PageHome) {
                Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
                (Xamarin.Forms.Application.Current.MainPage as MasterDetailPage).IsPresented = false;
            } else {
                Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, true);
            }

            ServicesFactory sf = new ServicesFactory();
            var connected = await sf.IsConnected();
            // Switching to the first tab raises CurrentPageChanged again if that tab is not
            // already current, which reruns this check.
            if (!connected) {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(
                    "Precaución",
                    MelvetoException.NoConection.Message,
                    "Aceptar"
                );
                Device.BeginInvokeOnMainThread(() => {
                    CurrentPage = Children[0];
                });
            }
        }

        public void moveAtHome() {
            Device.BeginInvokeOnMainThread(() => {
                CurrentPage = Children[0];
            });
        }

        /// <summary>
        /// Removes whichever tab is last and appends tabPage5, then returns to the first tab. With
        /// no children, RemoveAt(-1) throws.
        /// </summary>
        public void setResults() {
            Children.RemoveAt(Children.Count - 1);
            Children.Add(tabPage5);
            Device.BeginInvokeOnMainThread(() => {
                CurrentPage = Children[0];
            });
        }

        public void moveAtProtocols() {
            // Setting CurrentPage runs hasInternet synchronously up to its first await, and for a
            // non-home tab that shows the navigation bar. The next line must therefore come after
            // it, so that the bar ends up hidden.
            CurrentPage = tabPage2;
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            Melveto.Session.TabbedMenu.IsVisible = true;
        }

        async void switchProfile() {
            await PopupNavigation.Instance.PushAsync(SolnoVio.Pages.Family.PageFamilyPopup.instance, true);
        }

	}
}
