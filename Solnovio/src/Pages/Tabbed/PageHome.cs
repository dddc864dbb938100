/*
 * Builds the home tab entirely in code. BuiltPage stacks the navigation bar and the home grid,
 * then sets a VMHome as binding context, so the tap recognizers, which are bound by command name,
 * resolve against it. The grid branches on whether the cached user has a membership id that is
 * neither empty nor the text "NULL", choosing member or non-member content for the consult banner
 * and for row 2. When created after the health questionnaire, the page pushes a popup whose
 * buttons pop it and open either the protocol page or the results page. OnAppearing and
 * OnDisappearing pair a MessagingCenter subscription.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using ImageCircle.Forms.Plugin.Abstractions;
using SolnoVio.Controls;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.ViewModels;
using Newtonsoft.Json;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SolnoVio.Pages.Tabbed
{
    public class PageHome : ContentPage, IPreviousStatus
    {
        /// <summary>
        /// Handed to the navigation bar builder in BuiltPage along with the page's Navigation.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout();
        /// <summary>
        /// Replaced in BuiltPage by a new fill-and-expand vertical stack, which becomes the page
        /// Content.
        /// </summary>
        StackLayout sLRoot = new StackLayout();
        VMHome bind;
        /// <summary>
        /// Static, so one value is shared by every PageHome instance.
        /// </summary>
        public static bool hasPhotoPermitions;
        /// <summary>
        /// Reassigned by every buildButton call, so after BuildHomeScreenAsync it holds the label
        /// of the last button built, "Mi programa de salud".
        /// </summary>
        Label tempLabel;

        /// <summary>
        /// An argument-free `new PageHome()` binds to this constructor rather than the one below,
        /// because C# prefers the overload that needs no default values filled in; both end in the
        /// same BuiltPage defaults.
        /// </summary>
        public PageHome()
        {
            BuiltPage();
        }
        /// <summary>
        /// Pass isFromHRA as true with the questionnaire results to have the results popup shown as
        /// soon as the page is built.
        /// </summary>
        public PageHome(bool isFromHRA = false, List<SolnoVio.Models.Resultado> resultados = null)
        {
            BuiltPage(isFromHRA,resultados);
        }

        private void BuiltPage(bool isFromHRA=false, List<SolnoVio.Models.Resultado> resultados=null)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            Title = "Inicio";
            BackgroundColor = Color.White;
            sLRoot = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };

            // The navigation bar shows "Titular" for an owner account and "Familiar" otherwise.
            var cardOrType = Helpers.Mclub.Session.CurrentUser.isOwner ? "Titular" : "Familiar";
            
            sLRoot.Children.Add(NavigationBar.GetNavigationBar(
                Helpers.Mclub.Session.CurrentUser.nombre,
                bgLayout,
                Navigation, cardOrType ));
            
            sLRoot.Children.Add(BuildHomeScreenAsync());
            bind = new VMHome(this.Navigation);
            BindingContext = bind;
            Content = sLRoot;
            // ShowHRAResults is async void, so building the page does not wait for the popup to be
            // pushed.
            if (isFromHRA) ShowHRAResults(resultados);
        }

        /// <summary>
        /// Fire-and-forget wrapper that lets the synchronous BuiltPage start the awaited popup
        /// push.
        /// </summary>
        async void ShowHRAResults(List<SolnoVio.Models.Resultado> resultados)
        {
            await showHRAPop(resultados);
        }
        /// <summary>
        /// The recognizers are attached before the push, so both buttons work from the moment the
        /// popup is visible. The results list is captured by the second handler and passed on
        /// unchanged.
        /// </summary>
        async Task showHRAPop(List<SolnoVio.Models.Resultado> resultados)
        {
            AlertDialogs.HRAPopup hraPopup = new SolnoVio.AlertDialogs.HRAPopup("¡Enhorabuena!", "Has completado el cuestionario médico.\nComienza a mejorar tu estilo de\nvida con el programa "+
                "de salud que hemos personalizado para ti",this.Navigation);
            hraPopup.button1.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(async () => { await ExecuteCommandGotoProtocolsFromPopAsync(); }) });
            hraPopup.button2.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(async () => { await ExecuteCommandGotoResultsAsync(resultados); }) });
            await PopupNavigation.Instance.PushAsync(hraPopup);
        }

        /// <summary>
        /// The popup is popped first, so the protocol page is pushed onto the page's own navigation
        /// stack and not shown beneath the popup.
        /// </summary>
        private async Task ExecuteCommandGotoProtocolsFromPopAsync()
        {
            await PopupNavigation.Instance.PopAsync();
            var newpage = new SolnoVio.Pages.Protocol.PageProtocol();
            // On iOS each step is awaited in sequence: the protocols load, then the page is
            // pushed, then the loading dialog is hidden.
            if (Device.RuntimePlatform == Device.iOS)
            {
                UserDialogs.Instance.ShowLoading("Cargando pasos del protocolo\npor favor espere...");
                await newpage.bind.LoadProtocols();
                await Navigation.PushAsync(newpage);
                UserDialogs.Instance.HideLoading();
            }
            else
            {
                UserDialogs.Instance.ShowLoading("Cargando pasos del protocolo\npor favor espere...");
                // StartNew with an async lambda returns a nested task, and awaiting it finishes
                // once the work is queued to the main thread. On this path the method can
                // therefore return before the protocols load, and HideLoading runs inside the
                // queued block.
                await Task.Factory.StartNew(async () =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await newpage.bind.LoadProtocols();
                        await Navigation.PushAsync(newpage);
                        UserDialogs.Instance.HideLoading();
                    });
                });
            }
        }
        /// <summary>
        /// Pops the questionnaire popup, then pushes the results page built from the same list the
        /// popup captured.
        /// </summary>
        private async Task ExecuteCommandGotoResultsAsync(List<SolnoVio.Models.Resultado> resultados)
        {
            await PopupNavigation.Instance.PopAsync();
            await Navigation.PushAsync(new SolnoVio.Pages.HealthSurvey.PageResults(resultados));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // When the app's root is a master-detail page, its side menu is closed so the home tab
            // is shown unobstructed.
            if (Application.Current.MainPage is MasterDetailPage)
            {
                (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
            }
            // Hides any loading dialog still showing as the page appears.
            UserDialogs.Instance.HideLoading();
            Implementations.Accesibility.FireBaseRefresh();

            var userOnCar = new SolnoVio.Pages.Family.UserOnCar(Helpers.Mclub.Session.CurrentUser);

            // Subscribes with this page as subscriber. OnDisappearing removes the same key, so
            // each appearance leaves a single active subscription, and the handler only logs.
            MessagingCenter.Subscribe<App>(this, "HomeResume", (app) =>
            {
                Console.WriteLine("Resume");
            });
        }

        /// <summary>
        /// Unsubscribing here keeps MessagingCenter from delivering "HomeResume" to a page that is
        /// off screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<App>(this, "HomeResume");
        }

        /// <summary>
        /// Pushes the dialog before wiring its buttons. The second action and the sub action both
        /// pop the dialog and then replace the whole MainPage with a new RootPage, which discards
        /// the current navigation stack.
        /// </summary>
        async void AddPop()
        {
            var myPopUp = new AlertDialogs.InfoDualGeneralDialog("Beneficios", "Chor", "act1", "act2", "omite", Navigation);

            await PopupNavigation.Instance.PushAsync(myPopUp);

            myPopUp.btn_Action1.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                })
            });

            myPopUp.btn_Action2.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    await PopupNavigation.Instance.PopAsync();

                    Application.Current.MainPage = new MasterDetail.RootPage();
                })
            });

            myPopUp.btn_SubAction.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    await PopupNavigation.Instance.PopAsync();
                    Application.Current.MainPage = new MasterDetail.RootPage();
                })
            });
        }
        public RelativeLayout ScreenBuilder()
        {
            var screen = new RelativeLayout();
            screen.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Two equal star rows and two equal star columns give a 2×2 layout.
            var grRoot = new Grid()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            grRoot.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });
            grRoot.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });

            grRoot.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
            grRoot.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            var label1 = new Label()
            {
                Text = "Top Left",

            };
            var label2 = new Label()
            {
                Text = "Top Right",

            };
            var label3 = new Label()
            {
                Text = "Bottom Left",
            };
            var label4 = new Label()
            {
                Text = "Bottom Right",
            };

            // Grid.Children.Add takes column first, then row. For example, label2 at (1, 0) sits
            // in the top-right cell and label3 at (0, 1) in the bottom-left.
            grRoot.Children.Add(label1, 0, 0);
            grRoot.Children.Add(label2, 1, 0);
            grRoot.Children.Add(label3, 0, 1);
            grRoot.Children.Add(label4, 1, 1);

            return screen;
        }
        /// <summary>
        /// Despite the name, this runs synchronously and returns the finished layout. Its outer
        /// grid holds the consult banner in row 0, the button strip in row 1, the membership or
        /// upgrade block in row 2 and the store banner in row 3.
        /// </summary>
        public StackLayout BuildHomeScreenAsync()
        {
            var slRoot = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Spacing = 0
            };
            var slHeader = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(10, 0, 10, 10)
            };
            slRoot.Children.Add(slHeader);

            var lblOpen = new Label
            {
                Text = "¿Cómo podemos ayudarte?",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray
            };
            slHeader.Children.Add(lblOpen);

            // Zero spacing lets the colored cells touch edge to edge.
            var grRoot = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            // The three defined rows carry star weights of 3, 2 and 4.
            var rdlStopper = new RowDefinition
            {
                Height = new GridLength(3, GridUnitType.Star)
            };
            var rdlDoctor = new RowDefinition()
            {
                Height = new GridLength(2, GridUnitType.Star)
            };
            var rdlFarmacy = new RowDefinition()
            {
                Height = new GridLength(4, GridUnitType.Star)
            };
            grRoot.RowDefinitions.Add(rdlStopper);
            grRoot.RowDefinitions.Add(rdlDoctor);
            grRoot.RowDefinitions.Add(rdlFarmacy);

            slRoot.Children.Add(grRoot);

            // consultaDoc
            var slConsulta = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal,
            };
            // The whole consult banner is the tap target. Its command comes from the binding
            // context by the name CommandCallDoctor.
            var tapConsulta = new TapGestureRecognizer();
            tapConsulta.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCallDoctor");
            slConsulta.GestureRecognizers.Add(tapConsulta);
            grRoot.Children.Add(slConsulta, 0, 0);

            var slOrangeBG = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXPurple,
                Orientation = StackOrientation.Horizontal
            };
            slConsulta.Children.Add(slOrangeBG);

            var imgPerson = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.IconosHome_consulta.png"),
                WidthRequest = 90,
                Margin = 10,
                Aspect = Aspect.AspectFit
            };
            slOrangeBG.Children.Add(imgPerson);
            var slTitleConsult = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0, 0, 15, 0)
            };
            slOrangeBG.Children.Add(slTitleConsult);

            // The cached user must be present here, since its membresiaId is read directly. An id
            // that is empty or the literal text "NULL" counts as no membership.
            var dataUser = Helpers.Mclub.Cache.GetCachedObject<Models.User>(CacheKeys.User);

            if (!string.IsNullOrEmpty(dataUser.membresiaId) && dataUser.membresiaId != "NULL")
            {
                //membresia ACTIVA
                buildMembersConsult(slTitleConsult);
            }
            else
            {
                buildNoMembersConsult(slTitleConsult);
            }
            var slWhiteBg1 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal,
                Margin = 0,
                Padding = 0
            };
            grRoot.Children.Add(slWhiteBg1, 0, 1);
            // grBody gets its columns from buildButton, one star column per call, so the buttons
            // always split the width evenly.
            var grBody = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = 0
            };
            slWhiteBg1.Children.Add(grBody);

            var rdBody = new RowDefinition
            {
                Height = new GridLength(4, GridUnitType.Star)
            };
            grBody.RowDefinitions.Add(rdBody);
            
            // Pharmacy always takes column 0.
            buildButton(title: "Farmacia a domicilio",
                binding: "CommandOrderMedication",
                image: "SolnoVio.Images.IconosHome_farmacia.png",
                backColor: ColorManager.UXBlueStrong,
                vector: new Point(0, 0),
                grRoot: grBody);
            // The program button defaults to column 1 and moves to column 2 when the results
            // button takes column 1. That gives two equal columns without results and three with
            // them.
            var programVector = new Point(1, 0);
            // Results are shown only when the session user has a monitoring plan id and a
            // non-empty membership id, and the cached user's id is not "NULL". The first two
            // checks read the session user, the last reads the cached one.
            if (Helpers.Mclub.Session.CurrentUser.protocol.monitoringPlanId!= null &&
                !string.IsNullOrEmpty(Helpers.Mclub.Session.CurrentUser.membresiaId) && dataUser.membresiaId != "NULL")
            {
                buildButton(title: "Mis resultados",
                    binding: "CommandGotoResults",
                    image: "SolnoVio.Images.IconosHome_result.png",
                    backColor: ColorManager.UXBlueMid,
                    vector: new Point(1, 0),
                    grRoot: grBody);
                programVector.X = 2;
            }
            buildButton(title: "Mi programa de salud",
                binding: "CommandGotoProtocols",
                image: "SolnoVio.Images.IconosHome_plan.png",
                backColor: ColorManager.UXBlueLight,
                vector: programVector,
                grRoot: grBody);

            // Same membership test as the consult banner. Both fill row 2 of the outer grid: the
            // digital membership card for members, the upgrade offer for others.
            if (!string.IsNullOrEmpty(dataUser.membresiaId) && dataUser.membresiaId != "NULL")
            {
                //membresia ACTIVA
                buildMembers(grRoot);

            }
            else
            {
                buildNoMembers(grRoot);
            }

            var slDoctor = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXPurple,
                Orientation = StackOrientation.Horizontal,
                Margin = 0
            };
            var tapDoctor = new TapGestureRecognizer();
            tapDoctor.SetBinding(TapGestureRecognizer.CommandProperty, "CommandGotoDentist");
            slDoctor.GestureRecognizers.Add(tapDoctor);
            // Placed in row 3, after the three weighted rows declared above.
            grRoot.Children.Add(slDoctor, 0, 3);

            // The single row holds an icon column and a label column, both auto-sized, and the
            // grid is centered so the pair sits in the middle of the purple banner.
            var grDoctor = new Grid()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = ColorManager.UXPurple,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            slDoctor.Children.Add(grDoctor);
            var rdlcarto = new RowDefinition
            {
                Height = new GridLength(3, GridUnitType.Star)
            };
            grDoctor.RowDefinitions.Add(rdlcarto);
            var cd1 = new ColumnDefinition()
            {
                Width = GridLength.Auto
            };
            grDoctor.ColumnDefinitions.Add(cd1);
            var cd2 = new ColumnDefinition()
            {
                Width = GridLength.Auto
            };
            grDoctor.ColumnDefinitions.Add(cd2);

            var img = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.ic_shopping_cart.png"),
                Aspect = Aspect.AspectFit,
                Margin = 15,
                HorizontalOptions = LayoutOptions.End
            };
            grDoctor.Children.Add(img, 0, 0);

            var lbl = new Label()
            {
                Text = "Quaterix Store",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = ColorManager.UIKitWhite,
                FontAttributes = FontAttributes.Bold
            };
            grDoctor.Children.Add(lbl, 1, 0);

            return slRoot;
        }

        /// <summary>
        /// Returns true as soon as the photos permission is already granted. If the platform says a
        /// rationale should be shown, it returns false without prompting; otherwise it prompts the
        /// user.
        /// </summary>
        private async Task<bool> CheckPhotoPermitions()
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);
            if (status == PermissionStatus.Granted)
            {
                return true;
            }

            if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Photos))
            {
                return false;
            }

            // If the result lacks the Photos key, status keeps the value from the first check,
            // which was not Granted, so the method returns false.
            var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Photos);
            //Best practice to always check that the key exists
            if (results.ContainsKey(Permission.Photos))
                status = results[Permission.Photos];

            if (status == PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Member wording for the consult banner. The labels are added to the stack passed in,
        /// which here is the title stack beside the doctor icon.
        /// </summary>
        void buildMembersConsult(StackLayout slRoot)
        {

            var lblConsult = new Label
            {
                Text = "Habla con tu médico",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold
            };
            slRoot.Children.Add(lblConsult);

            var lblSubConsult = new Label
            {
                Text = "Te comunicaremos con uno de nuestros médicos.",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White
            };
            slRoot.Children.Add(lblSubConsult);


        }
        /// <summary>
        /// Non-member wording. The margins inset the text from the icon and the banner edge, since
        /// this stack's labels carry their own spacing.
        /// </summary>
        void buildNoMembersConsult(StackLayout slRoot)
        {
            var lblConsult = new Label
            {
                Text = "Agenda una consulta",
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(10, 10, 10, 0),
            };

            slRoot.Children.Add(lblConsult);

            var lblSubConsult = new Label
            {
                Text = "Uno de nuestros médicos te atenderá en la sucursal más cercana a tu ubicación.",
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(10, 0, 10, 0),
            };
            slRoot.Children.Add(lblSubConsult);
        }
        /// <summary>
        /// Fills row 2 with the membership title, the session user's membership id, usage text and
        /// a barcode image.
        /// </summary>
        void buildMembers(Grid grRoot)
        {
            var slMembers = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 15),
            };
            grRoot.Children.Add(slMembers, 0, 2);

            var lblTitle1 = new Label
            {
                Text = "Membresía digital",
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            };
            slMembers.Children.Add(lblTitle1);
            var lblTitle2 = new Label
            {
                Text = Helpers.Mclub.Session.CurrentUser.membresiaId,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            };
            slMembers.Children.Add(lblTitle2);
            var lblSubTitle1 = new Label
            {
                Text = "Utiliza el código cuando asistas en persona con un médico en cualquiera de las sucursales afiliadas",
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center
            };
            slMembers.Children.Add(lblSubTitle1);

            // membershipCodeBarUri is a format string, and string.Format places the membership id
            // into its placeholder to form the image address.
            var uri = new Uri(string.Format(SolnoVio.Helpers.Endpoints.membershipCodeBarUri, Helpers.Mclub.Session.CurrentUser.membresiaId));

            Console.WriteLine(SolnoVio.Helpers.Endpoints.membershipCodeBarUri);

            // CachedImage from FFImageLoading downloads the barcode from that URI and keeps it in
            // its image cache.
            var imgBitMap = new CachedImage()
            {
                Source = ImageSource.FromUri(uri),
                WidthRequest = 215.5,
                HeightRequest = 80,
                Margin = 10,
                Aspect = Aspect.AspectFit
            };
            slMembers.Children.Add(imgBitMap);
        }
        /// <summary>
        /// Uses the same row 2 cell as buildMembers, so the warning appears where the membership
        /// card would otherwise be.
        /// </summary>
        void buildPermitionsWarning(Grid grRoot)
        {
            var slMembers = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 15),
            };
            grRoot.Children.Add(slMembers, 0, 2);

            var lblTitle1 = new Label
            {
                Text = "Aviso: Se requiere permiso (fotos) para acceder a Membresía digital.\nPara agregar el permiso, acceder a:\n"
                + "configuración->Solnovio->Fotos->Leer y escribir(Seleccionar).\nA continuación reinicia solnovio.",
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            };
            slMembers.Children.Add(lblTitle1);
        }
        /// <summary>
        /// Non-member content for row 2: an upgrade message, a button to the plans and two
        /// link-style actions side by side.
        /// </summary>
        void buildNoMembers(Grid grRoot)
        {
            var slUpgrade = new StackLayout
            {
                Margin = new Thickness(10, 10, 10, 0),
                Spacing = 0,
                Padding = 0,
            };
            grRoot.Children.Add(slUpgrade, 0, 2);

            var lblTitle = new Label
            {
                Text = "Mejora tu salud",
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            };
            slUpgrade.Children.Add(lblTitle);


            // The body font size is computed from the screen width, so the long upgrade text
            // scales with the device.
            var lblSub = new Label
            {
                Text = "Cambia tu estilo de vida y el de tus seres queridos con cualquiera de nuestros programas. " +
                        "Además, cada uno podrá disfrutar de todos los beneficios de la membresía.",
                TextColor = Color.Black,
                FontSize = Implementations.UI.GetFontSizeByScreen(Mclub.Screen.Width),
                HorizontalTextAlignment = TextAlignment.Center
            };
            slUpgrade.Children.Add(lblSub);

            // The options are bound by command name (CommandGotoPlans,
            // CommandGotoActiveMembership, CommandGotoBenefits), so they depend on the page's
            // binding context like the other taps.
            var optPrograms = Implementations.UI.CreateCustomOptions("Ver programas y promociones", "CommandGotoPlans", ColorManager.UXBlueLight, 44, medium: false);
            optPrograms.Padding = new Thickness(80, 10);
            optPrograms.Margin = 0;
            slUpgrade.Children.Add(optPrograms);

            var slAcctions = new StackLayout { Orientation = StackOrientation.Horizontal, HeightRequest = 60 };
            slUpgrade.Children.Add(slAcctions);

            var optCompleteI = Implementations.UI.CreateCustomHref("Tengo un código", "CommandGotoActiveMembership");
            optCompleteI.Padding = new Thickness(10, 0);
            optCompleteI.VerticalOptions = LayoutOptions.Center;

            slAcctions.Children.Add(optCompleteI);

            var optBenefitsI = Implementations.UI.CreateCustomHref("Beneficios", "CommandGotoBenefits");
            optBenefitsI.Padding = new Thickness(10, 0);
            optBenefitsI.VerticalOptions = LayoutOptions.Center;

            slAcctions.Children.Add(optBenefitsI);
        }
        /// <summary>
        /// Adds a colored tile to the given grid at column vector.X, row vector.Y, and appends one
        /// star column to that grid on every call. The caller must therefore pass column indexes
        /// that stay within the number of calls made so far.
        /// </summary>
        void buildButton(string title, string binding, string image, Color backColor, Point vector, Grid grRoot)
        {
            var slConHist = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = backColor
            };
            grRoot.Children.Add(slConHist, (int)vector.X, (int)vector.Y);

            // An empty or null binding name yields a tile with no tap handling.
            if (!string.IsNullOrEmpty(binding))
            {
                var tapButton = new TapGestureRecognizer();
                tapButton.SetBinding(TapGestureRecognizer.CommandProperty, binding);
                slConHist.GestureRecognizers.Add(tapButton);
            }

            var cd = new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            };
            grRoot.ColumnDefinitions.Add(cd);

            var grActions = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = new Thickness(5, 10, 2, 0)
            };
            slConHist.Children.Add(grActions);

            // The image row and the title row are weighted 5 to 2, so the icon takes most of the
            // tile's height.
            var rdActions = new RowDefinition
            {
                Height = new GridLength(5, GridUnitType.Star)
            };
            grActions.RowDefinitions.Add(rdActions);
            var rdActions2 = new RowDefinition
            {
                Height = new GridLength(2, GridUnitType.Star)
            };
            grActions.RowDefinitions.Add(rdActions2);

            var imgConHist = new Image()
            {
                Source = ImageSource.FromResource(image),
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            grActions.Children.Add(imgConHist, 0, 0);

            var lblConsult = new Label()
            {
                Text = title,
                TextColor = Color.White,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            tempLabel = lblConsult;
            grActions.Children.Add(lblConsult, 0, 1);
        }
        /// <summary>
        /// Part of IPreviousStatus. The argument is ignored, and the call pops whatever popup is on
        /// top of the shared popup stack.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// Same as OnFinishAsync: both arguments are ignored and the top popup is popped.
        /// </summary>
        public async Task OnCancelAsync(object obj = null, int status = 0)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
