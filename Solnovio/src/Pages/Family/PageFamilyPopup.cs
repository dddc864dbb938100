/*
 * Shows a popup that lists the cached account owner and family members, and switches the session's
 * current user when a row is tapped. One popup is kept in a static instance that is created on
 * first read and cleared in OnDisappearing, so each reopening rebuilds its rows from the cache.
 * Tapping a family member signs in as that member through IOperations, copies token expiry, survey
 * and protocol data onto the new session user, and replaces the main page with a new RootPage.
 * Tapping the owner restores the cached owner. The add row navigates on superNavigation, which
 * must be set before instance is first read.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Acr.UserDialogs;
using ImageCircle.Forms.Plugin.Abstractions;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Interfaces;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SolnoVio.Pages.Plans;
using SolnoVio.MasterDetail;

namespace SolnoVio.Pages.Family
{
    public class PageFamilyPopup : PopupPage
    {
        /// <summary>
        /// Navigation stack used by addFamily_Async; the getter passes this field to the
        /// constructor, which stores it back, so it changes only when other code assigns it.
        /// </summary>
        public static INavigation superNavigation;
        /// <summary>
        /// Snapshot of the owner read from the cache when the popup is built; it is used to restore
        /// the owner session and to check the owner's encuestaId.
        /// </summary>
        private User cachedUser;
        private readonly IOperations operServices = new Operations();

        private static PageFamilyPopup _instance;
        public static PageFamilyPopup instance
        {
            get
            {
                if (_instance == null) { _instance = new PageFamilyPopup(superNavigation); }
                return _instance;
            }
            // Setting this to null makes the next read build a new popup.
            set
            {
                _instance = value;
            }
        }

        private PageFamilyPopup(INavigation navigation)
        {
            superNavigation = navigation;
            InitializeComponent();
        }

        /// <summary>
        /// Rows come from the cached owner: an owner row (photo URL or bundled image), a divider,
        /// then one row per entry in its family list, which must not be null. The add row appears
        /// only when the session's current user is the owner, Accesibility.isMaxFamily returns
        /// false, and that user has a non-empty tipoMembresia or a non-zero requisitionId.
        /// </summary>
        private void InitializeComponent()
        {
            cachedUser = Melveto.Cache.GetCachedObject<User>(SolnoVio.Helpers.CacheKeys.User);
            List<User> cachedFamily = cachedUser.family;

            var containerLayout = new StackLayout()
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 40, 5, 0),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };

            var ownerLayout = new StackLayout()
            {
                Padding = new Thickness(10, 10, 10, 10),
                Spacing = 10,
                Orientation = StackOrientation.Horizontal
            };

            var tapOwner = new TapGestureRecognizer();
            tapOwner.Command = new Command(() =>
            {
                SetOwnerAsync();
            });

            ImageSource imgSource = String.IsNullOrEmpty(cachedUser.fotoURL) ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_user_switch.png") : cachedUser.fotoURL;

            ImageSource imgvideo = imgSource;
            imgvideo = imgSource;
            CircleImage ico_mylab = new CircleImage
            {
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 30,
                WidthRequest = 30,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Center,
                Source = imgvideo
            };

            ownerLayout.Children.Add(ico_mylab);
            ownerLayout.GestureRecognizers.Add(tapOwner);

            var ownerLbl = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                Text = cachedUser.nombre + " " + cachedUser.apPaterno
            };

            ownerLayout.Children.Add(ownerLbl);

            var moveLine2 = new BoxView
            {
                BackgroundColor = ColorManager.UIKitGray,
                HeightRequest = 1
            };

            var moveLine = new BoxView
            {
                BackgroundColor = ColorManager.UIKitGray,
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.EndAndExpand
            };


            containerLayout.Children.Add(ownerLayout);
            containerLayout.Children.Add(moveLine2);


            foreach (var partner in cachedUser.family)
            {
                containerLayout.Children.Add(CreatePartnerCell(partner));
            }

            User user = Melveto.Session.CurrentUser;
            bool isMax = Accesibility.isMaxFamily(user);

            if (user.isOwner == true && !isMax)
            {
                if (!String.IsNullOrEmpty(user.tipoMembresia) || user.requisitionId != 0)
                {
                    var addFamily = new StackLayout()
                    {
                        Padding = new Thickness(10, 0, 10, 10),
                        Spacing = 10,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.EndAndExpand
                    };

                    var tapAdd = new TapGestureRecognizer();
                    tapAdd.Command = new Command(async () =>
                    {
                        addFamily_Async();
                    });

                    addFamily.GestureRecognizers.Add(tapAdd);

                    var addFamilyLbl = new Label
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        TextColor = ColorManager.UIKitAqua,
                        FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                        FontAttributes = FontAttributes.Bold,
                        Text = " + Agregar Familiar"
                    };

                    addFamily.Children.Add(moveLine);
                    addFamily.Children.Add(addFamilyLbl);

                    containerLayout.Children.Add(addFamily);
                }
            }

            this.Content = containerLayout;
        }

        protected override void OnDisappearingAnimationEnd()
        {
            base.OnDisappearingAnimationEnd();
        }

        private View CreatePartnerCell(User partner)
        {
            var partnerLayout = new StackLayout()
            {
                Padding = new Thickness(10, 10, 10, 10),
                Spacing = 10,
                Orientation = StackOrientation.Horizontal
            };

            // Family photos go through ImageSourceDownloader, while the owner row uses the URL
            // directly; an empty URL falls back to a bundled image.
            ImageSource imgSource = String.IsNullOrEmpty(partner.fotoURL) ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_menu_user.png") : ImageSourceDownloader.download(partner.fotoURL);

            CircleImage ico_mylab = new CircleImage
            {
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 30,
                WidthRequest = 30,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Center,
                Source = imgSource
            };

            var partnerLbl = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                Text = partner.nombre + " " + partner.apPaterno
            };

            var subLbl = new Label()
            {
                Text = "Familiar",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitGray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };



            partnerLayout.Children.Add(ico_mylab);
            partnerLayout.Children.Add(partnerLbl);

            var tapPartner = new TapGestureRecognizer();
            // The lambda captures this row's partner, so each row signs in as its own member.
            tapPartner.Command = new Command(() =>
            {
                SetPartnerAsync(partner);
            });
            partnerLayout.GestureRecognizers.Add(tapPartner);

            return partnerLayout;
        }

        private async void SetOwnerAsync()
        {
            Melveto.Session.CurrentUser = cachedUser;
            // If the owner session was already active, only the popup closes; otherwise the flag
            // is set and the root page is rebuilt so pages reload for the owner.
            if (Melveto.Session.IsOwner)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
            else
            {
                Melveto.Session.IsOwner = true;
                await PopupNavigation.Instance.PopAsync(true);
                Application.Current.MainPage = new RootPage();
            }
        }

        private async void SetPartnerAsync(User partner)
        {
            // Keeps the owner's logoB2B and requisitionId so they can be copied onto the member's
            // user after sign-in, and keeps the owner so it can be restored on failure.
            User tempUser = Melveto.Cache.GetCachedObject<User>(SolnoVio.Helpers.CacheKeys.User);
            string tempImageB2B = tempUser.logoB2B;
            int temRequisition = tempUser.requisitionId;
            // The owner is made current before the sign-in request is sent.
            Melveto.Session.CurrentUser = cachedUser;
            UserDialogs.Instance.ShowLoading();
            OperResult<Models.User> result = await operServices.SignInFamily(partner.usuarioId);
            // The failure branch below sets this back to true when it restores the owner user.
            Melveto.Session.IsOwner = false;

            if (result.data != null && result.success == true)
            {
                Melveto.Session.CurrentUser = result.data;
                // The token is parsed only to read ValidTo, the JWT expiry, which becomes
                // tokenExpiration.
                var srQuery = new JwtSecurityToken(Melveto.Session.CurrentUser.token);
                Melveto.Session.CurrentUser.tokenExpiration = srQuery.ValidTo;
                Melveto.Session.CurrentUser.tokenSurvey = result.data.hraToken;
                // An ehtToken already present on the returned user is kept; ethToken only fills an
                // empty one.
                if (String.IsNullOrEmpty(Melveto.Session.CurrentUser.ehtToken))
                {
                    Melveto.Session.CurrentUser.ehtToken = result.data.ethToken;
                }

                // Survey results load only when both owner and member have an encuestaId and the
                // member's is not the text "NULL"; Convert.ToInt32 throws if the id is not
                // numeric.
                if (!String.IsNullOrEmpty(cachedUser.encuestaId) && !String.IsNullOrEmpty(Melveto.Session.CurrentUser.encuestaId) && !Melveto.Session.CurrentUser.encuestaId.Equals("NULL"))
                {
                    await getSurveyResults(Convert.ToInt32(Melveto.Session.CurrentUser.encuestaId));
                }
                Melveto.Session.CurrentUser.onSession = true;
                Melveto.Session.IsOwner = false;

                OperResult<JObject> protRes = await operServices.GetProtocol();

                // With no protocol data, the protocol stays as the sign-in response left it.
                if (protRes.data != null)
                {
                    Melveto.Session.CurrentUser.protocol = new Models.Protocol()
                    {
                        monitoringPlanId = (string)protRes.data["monitoringPlanId"],
                        nombre = (string)protRes.data["nombre"],
                    };
                }

                // tempUser now points at the session user, so the next two assignments carry the
                // owner's requisitionId and logoB2B onto the member.
                tempUser = Melveto.Session.CurrentUser;
                tempUser.requisitionId = temRequisition;
                tempUser.logoB2B = tempImageB2B;
                Melveto.Session.CurrentUser = tempUser;
                UserDialogs.Instance.HideLoading();

                try
                {
                    // A failing pop is swallowed, so the root page is still replaced.
                    await PopupNavigation.Instance.PopAsync(true);
                }
                catch (System.Exception) { }

                Application.Current.MainPage = new RootPage();
            }
            else
            {
                // Runs when data is null or success is not true; it puts the cached owner back as
                // the current user before showing the toast.
                Melveto.Session.CurrentUser = tempUser;
                Melveto.Session.IsOwner = true;
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Toast("No se pudo obtener la información de su familiar");

                if (result.data != null)
                {
                    Console.WriteLine("fam-data:" + result.data);
                }
            }
        }

        private async void addFamily_Async()
        {
            cachedUser = Melveto.Cache.GetCachedObject<User>(SolnoVio.Helpers.CacheKeys.User);

            // A non-zero requisitionId goes straight to PageFamily; otherwise PagePlans is shown.
            // In both branches the page is pushed before the popup closes.
            if (cachedUser.requisitionId != 0)
            {
                await superNavigation.PushAsync(new PageFamily());
                await PopupNavigation.Instance.PopAsync(true);
            }
            else
            {
                await superNavigation.PushAsync(new PagePlans(false));
                try
                {
                    await PopupNavigation.Instance.PopAsync(true);
                }
                catch (System.Exception) { }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clears the singleton so that the next PageFamilyPopup.instance read rebuilds the
            // rows from the cache.
            instance = null;
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        private async Task getSurveyResults(int id)
        {
            OperResult<JObject> resultadosEncuesta = await operServices.getRiesgoSurvey(id);
            if (resultadosEncuesta != null && resultadosEncuesta.success == true)
            {
                // Expects data["get"] to be a JSON array, since the cast throws otherwise; the
                // resulting list replaces healthResults on the session user.
                List<Resultado> data = ((JArray)resultadosEncuesta.data["get"]).ToObject<List<Resultado>>();
                Melveto.Session.CurrentUser.healthResults = data;
            }
        }
    }
}
