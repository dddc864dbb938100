/*
 * Provides the dental cleaning page for members. When the page appears for a user with a
 * membership id, it registers the service, offers a call to the dentist number, then replaces the
 * app's main page with a new root page. The page content is a RelativeLayout that starts empty.
 * buildNavBar can place a custom header in it with a logo that opens the menu, a title, and a
 * profile image that opens the family popup.
 */
using System;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Pages.Family;
using SolnoVio.Pages.Session;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using SolnoVio.Pages.Tabbed;
using Plugin.Messaging;

namespace SolnoVio.Pages.Dental
{
    public class PageDental : PageProtected
    {
        /// <summary>
        /// Created as a field initialiser so the constructor and buildNavBar share the same
        /// instance, which serves as Content.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();



        public PageDental()
        {
            Title = "Limpieza dental";
            JoinMessage = "Vuélvete miembro y adquiere una limpieza dental anual sin costo";
            Content = bgLayout;
        }

        /// <summary>
        /// Hides the standard navigation bar and pins a full-width header at the top-left of
        /// bgLayout; the header's height depends on platform and screen height.
        /// </summary>
        public void buildNavBar()
        {

            NavigationPage.SetHasNavigationBar(this, false);
            StackLayout solnovioProfile = new StackLayout()
            {
                Padding = new Thickness(0, 0, 0, 1),
                BackgroundColor = ColorManager.UXGray,
                Spacing = 0,
                Orientation = StackOrientation.Vertical,

                Children =
                {
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.White,
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 10,

                        Children =
                        {
                            new Image
                            {
                                Source = ImageSource.FromResource(Endpoints.SolnoVioLogo),
                                Aspect = Aspect.AspectFit,
                                GestureRecognizers =
                                {
                                    new TapGestureRecognizer
                                    {
                                        // Tapping the logo asks the session's root view model to
                                        // show the side menu.
                                        Command = new Command(() => Mclub.Session.vmRoot.isPresentedMenu(true))
                                    }
                                },
                                HorizontalOptions = LayoutOptions.Start,
                                VerticalOptions = LayoutOptions.Center
                            },

                            new Label
                            {
                                Text = "Limpieza dental",
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment = TextAlignment.Center,
                                VerticalTextAlignment = TextAlignment.Center,
                                FontAttributes = FontAttributes.Bold,
                                TextColor = ColorManager.UIKitSpaceGray
                            },
                            new ImageCircle.Forms.Plugin.Abstractions.CircleImage
                            {
                                BorderThickness = 1,
                                BorderColor = ColorManager.UIKitPurple,
                                HeightRequest = 33,
                                WidthRequest = 33,
                                Aspect = Aspect.AspectFit,
                                HorizontalOptions = LayoutOptions.End,  
                                VerticalOptions = LayoutOptions.Center
                            }.Bind(ImageCircle.Forms.Plugin.Abstractions.CircleImage.SourceProperty, "SourceProfile")
                            .TapCommand(new Command(async () =>{switchProfile();})),
                        }
                    }
                }
            };

            // Only iOS and Android add the header; on any other platform bgLayout stays empty. On
            // iOS, a screen height of 812 or more gets 30 top padding and a 75-high bar; smaller
            // screens get 20 and 65, the same as Android.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    if (Mclub.Screen.Height >= 812)
                    {
                        solnovioProfile.Padding = new Thickness(20, 30, 20, 00);
                        bgLayout.Children.Add(solnovioProfile,
                            Constraint.Constant(0),
                            Constraint.Constant(0),
                            Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(75));
                        break;
                    }

                    solnovioProfile.Padding = new Thickness(20, 20, 20, 0);
                    bgLayout.Children.Add(solnovioProfile,
                        Constraint.Constant(0),
                        Constraint.Constant(0),
                        Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(65));

                    break;

                case Device.Android:
                    solnovioProfile.Padding = new Thickness(20, 20, 20, 0);
                    bgLayout.Children.Add(solnovioProfile,
                            Constraint.Constant(0),
                            Constraint.Constant(0),
                            Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(65));
                    break;
            }
        }

        /// <summary>
        /// Shows the shared PageFamilyPopup instance as a popup over the page.
        /// </summary>
        async void switchProfile()
        {
            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            var user = Mclub.Session.CurrentUser;
            // Runs only for users whose membresiaId is non-empty and not the literal "NULL"; other
            // users just see the page.
            if (!string.IsNullOrEmpty(user.membresiaId) && user.membresiaId != "NULL")
            {
                // Stores a rating question and a service id on the current user; serviceId is
                // parsed back to the int 3 for RegisterService.
                user.rateService = "¿Qué tan eficiente fue nuestro servicio de limpieza dental?";
                user.serviceId = "3";

                UserDialogs.Instance.ShowLoading();
                await new SolnoVio.Implementations.Operations().RegisterService(Int32.Parse(user.serviceId), Mclub.Session.CurrentUser.membresiaId);
                UserDialogs.Instance.HideLoading();
                var phoneDialer = CrossMessaging.Current.PhoneDialer;
                // The dialer opens only if the device reports it can place calls; the page switch
                // below happens either way.
                if (phoneDialer.CanMakePhoneCall)
                    phoneDialer.MakePhoneCall(Endpoints.DentistPhone, "Usuarios premium tienen 1 consulta gratuita");
                
                // Replacing MainPage leaves this page, so every time a member sees it, the
                // registration and call prompt run and the user returns to the root page.
                Application.Current.MainPage = new MasterDetail.RootPage();
            }
        }
    }
}
