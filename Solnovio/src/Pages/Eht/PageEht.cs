/*
 * Builds the E-Healthtracker screen: a web view loaded from Endpoints.EhtWeb and a hand-drawn top
 * bar, both placed in one RelativeLayout with fixed, screen-based constraints. The constructor
 * creates the layout and web view, places the web view, then calls buildNavBar, which needs
 * bgLayout to exist and adds the bar at the top. The bar's left icon opens the app menu through
 * the session's root view model. Its right profile icon opens the shared family popup from
 * PageFamilyPopup.instance.
 */
using System;
using ImageCircle.Forms.Plugin.Abstractions;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Pages.Family;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace SolnoVio.Pages.Eht
{
    public class PageEht : ContentPage
    {
        /// <summary>
        /// Root layout; the web view and the bar are positioned by absolute constraints rather than
        /// stacked.
        /// </summary>
        RelativeLayout bgLayout;
        StackLayout sLNavigation;
        CustomWebview sLRoot;

        public PageEht()
        {
            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new CustomWebview();
            Title = "E-Healthtracker";
            // The web view starts 75 units down, under the tallest bar variant, and gets
            // Screen.Height - 75 in height. On a 667 screen that is 592.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0),
                                                         Constraint.Constant(75),
                                                         Constraint.Constant(Melveto.Screen.Width),
                                                         Constraint.Constant(Melveto.Screen.Height - 75));
            // Runs after the web view is added, so the bar is the later child and is drawn above
            // it; it also needs bgLayout assigned above.
            buildNavBar();
            Content = bgLayout;
        }

        public void buildNavBar()
        {
            // The platform navigation bar is hidden because this page draws its own bar.
            NavigationPage.SetHasNavigationBar(this, false);


            // The gray background and the 1-unit bottom padding show as a thin gray line under the
            // white bar.
            var navBarContainer = new StackLayout()
            {
                Padding = new Thickness(0, 0, 0, 1),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = ColorManager.UXGray,
                Spacing = 0
            };

            var navBar = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Spacing = 10
            };

            var tpMenu = new TapGestureRecognizer();
            tpMenu.Command = new Command(() =>
            {
                // Asks the root view model to show the side menu.
                Melveto.Session.vmRoot.isPresentedMenu(true);
            });

            var imgMenu = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_profile.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            imgMenu.GestureRecognizers.Add(tpMenu);

            var pageTitle = new Label
            {
                Text = "E-Healthtracker",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = ColorManager.UIKitSpaceGray
            };

            var tpSwitch = new TapGestureRecognizer();
            // Opens the family popup for switching the active profile.
            tpSwitch.Command = new Command(async () =>
            {
                switchProfile();
            });

            var imgProfile = new ImageCircle.Forms.Plugin.Abstractions.CircleImage()
            {
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 33,
                WidthRequest = 33,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };

            imgProfile.SetBinding(Image.SourceProperty, "SourceProfile");
            imgProfile.GestureRecognizers.Add(tpSwitch);
            // Hidden, so the profile-switch tap cannot be reached from this page unless IsVisible
            // is changed.
            imgProfile.IsVisible = false;

            navBar.Children.Add(imgMenu);
            navBar.Children.Add(pageTitle);
            navBar.Children.Add(imgProfile);
            navBarContainer.Children.Add(navBar);

            // Bar height depends on platform and screen. iOS with Screen.Height of 812 or more
            // gets a 75-unit bar with 30 top padding, while other iOS screens and Android get 65
            // with 20 top padding. Because the web view is fixed at 75, the 65-unit bar leaves a
            // 10-unit gap. Platforms other than these two get no bar.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    {
                        if (Melveto.Screen.Height >= 812)
                        {
                            navBar.Padding = new Thickness(20, 30, 20, 0);
                            bgLayout.Children.Add(navBarContainer, Constraint.Constant(0),
                                                         Constraint.Constant(0),
                                                         Constraint.Constant(Melveto.Screen.Width),
                                                         Constraint.Constant(75));
                            // Leaves the switch so that the 65-unit bar below is not added as
                            // well.
                            break;
                        }

                        navBar.Padding = new Thickness(20, 20, 20, 0);
                        bgLayout.Children.Add(navBarContainer, Constraint.Constant(0),
                                                         Constraint.Constant(0),
                                                         Constraint.Constant(Melveto.Screen.Width),
                                                         Constraint.Constant(65));
                        break;
                    }
                case Device.Android:
                    navBar.Padding = new Thickness(20, 20, 20, 0);
                    bgLayout.Children.Add(navBarContainer, Constraint.Constant(0),
                                                     Constraint.Constant(0),
                                                     Constraint.Constant(Melveto.Screen.Width),
                                                     Constraint.Constant(65));
                    break;
            }
        }

        private async void switchProfile()
        {
            // PageFamilyPopup.instance reuses one popup until its OnDisappearing clears it, so
            // each opening after a close builds a fresh one.
            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance, true);
        }

        public CustomWebview ScreenBuilder(CustomWebview browser)
        {
            browser.HorizontalOptions = LayoutOptions.FillAndExpand;
            browser.VerticalOptions = LayoutOptions.FillAndExpand;
            // Loading starts as soon as the page is constructed, before it appears.
            browser.Source = Endpoints.EhtWeb;
            return browser;
        }
    }
}
