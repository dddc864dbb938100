/*
 * Builds a clinic-search map page. It checks location permission, centres a map on the device
 * position, fetches an access token and then the nearby clinics, and adds one pin per clinic while
 * saving each clinic into the session list. The constructor stacks five children in a
 * RelativeLayout: the map area, search bar, full-screen instruction alert, selected-clinic panel
 * and search results. Their visibility and commands come from bindings to VMConsultationMap, which
 * becomes the BindingContext after they are built. Pin taps, search text changes and result
 * selections all forward to that view model, and choosing a result recentres the map.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using SolnoVio.Implementations;
using Xamarin.Forms.Maps;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using SolnoVio.ViewModels.Consultations;
using SolnoVio.Components;
using SolnoVio.Interfaces;
using Newtonsoft.Json.Linq;
using SolnoVio.Helpers;
using Acr.UserDialogs;
using SolnoVio.Models.Consultation;
using SolnoVio.Models;
using Newtonsoft.Json;
using Position = Plugin.Geolocator.Abstractions.Position;

namespace SolnoVio.Pages.Consultations
{
    public class PageConsultationMap : ContentPage
    {
        /// <summary>
        /// Root layout that becomes the page content; children added later are drawn above earlier
        /// ones.
        /// </summary>
        RelativeLayout bgLayout;
        /// <summary>
        /// Each StackLayout here is filled by one builder method, which styles it and returns it to
        /// the constructor.
        /// </summary>
        StackLayout sLNavigation, sLRoot, slAlert, slDetail, slBar, slResults;
        /// <summary>
        /// Stays null until ScreenBuilder or the alert's tap handler builds it after permission and
        /// position lookup; result selection moves it.
        /// </summary>
        CustomMap map;
        /// <summary>
        /// Set to true as soon as ScreenBuilder starts; the alert's tap handler checks it so it
        /// does not build a second map alongside ScreenBuilder's.
        /// </summary>
        bool mapLoading;
        /// <summary>
        /// Created by buildSearchBar and used by buildResults' selection handler to drop focus, so
        /// the search bar must be built before any result can be chosen.
        /// </summary>
        Entry slEntry;
        /// <summary>
        /// Service that supplies both the clinics token and the clinic list.
        /// </summary>
        readonly IOperations operServices;

        /// <summary>
        /// Runs whenever the page leaves the screen, asking the view model to hide the
        /// selected-clinic panel so it is not left showing when the page is seen again.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (this.BindingContext as VMConsultationMap).hideDetailPin();
        }

        /// <summary>
        /// The builders run before BindingContext is assigned, and their bindings resolve once it
        /// is set. ScreenBuilder is started but not awaited, so the constructor finishes while
        /// permission, position and network calls are still pending, and the map appears in sLRoot
        /// later.
        /// </summary>
        public PageConsultationMap()
        {
            this.Title = "Búsqueda";
            // The toolbar button only asks the view model to show the search bar.
            this.ToolbarItems.Add(new ToolbarItem()
            {
                Text = "Usuario",
                Icon = "solnovio_searchbar.png",
                Command = new Command(() => { showSearchBar(); })
            });
            this.BackgroundColor = Color.White;
            operServices = new Operations();

            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new StackLayout();
            slAlert = new StackLayout();
            slDetail = new StackLayout();
            slBar = new StackLayout();
            slResults = new StackLayout();

            // MAP
            ScreenBuilder(sLRoot);
            // Vertical plan: the map area is full width and Screen.Height - 50 tall, the search
            // bar sits at y 50 and is 45 tall, and results start at y 95 (50 + 45) directly under
            // it. The alert is added after the bar and covers the whole screen, so it is drawn
            // over the map and bar.
            bgLayout.Children.Add(sLRoot,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(Melveto.Screen.Height - 50));

            

            // SEARCH BAR
            bgLayout.Children.Add(buildSearchBar(slBar),
                Constraint.Constant(0),
                Constraint.Constant(50),
                Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(45));

            // ALERT
            bgLayout.Children.Add(alertInstruction(slAlert),
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(Melveto.Screen.Height));

            // DETAILPIN
            if (Device.RuntimePlatform == "Android")
            {
                // On Android the panel is 120 tall and starts 195 above the bottom; for a height
                // of 700 it spans y 505 to 625.
                bgLayout.Children.Add(buildDetailPin(slDetail),
                Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Height - 195),
                Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(120));
            }
            else
            {
                // Screens at least 812 tall get a taller panel. For height 812 it runs from y 612
                // to 752 (140 tall); for height 667 the other branch places it from 492 to 612
                // (120 tall).
                if(Melveto.Screen.Height >= 812)
                {
                    bgLayout.Children.Add(buildDetailPin(slDetail),
                    Constraint.Constant(0),
                    Constraint.Constant(Melveto.Screen.Height - 200),
                    Constraint.Constant(Melveto.Screen.Width),
                    Constraint.Constant(140));
                }
                else
                {
                    bgLayout.Children.Add(buildDetailPin(slDetail),
                    Constraint.Constant(0),
                    Constraint.Constant(Melveto.Screen.Height - 175),
                    Constraint.Constant(Melveto.Screen.Width),
                    Constraint.Constant(120));
                }

            }

            // RESULTS SEARCH
            bgLayout.Children.Add(buildResults(slResults),
                Constraint.Constant(0),
                Constraint.Constant(95),
                Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(110));

            // Event handlers read BindingContext when they fire and cast it to VMConsultationMap,
            // so this view model serves every pin, entry and list handler.
            BindingContext = new VMConsultationMap(this.Navigation);
            this.Content = bgLayout;
        }

        /// <summary>
        /// Returns the same layout it is given. With permission, the map is centred on the
        /// position, then the clinics are loaded under a loading dialog and the map is appended.
        /// Without permission, the user is offered the settings screen and the page is popped; the
        /// layout stays empty.
        /// </summary>
        public async Task<StackLayout> ScreenBuilder(StackLayout layout)
        {
            // Set before the first await, so it is already true when the constructor's call
            // returns.
            mapLoading = true;
            layout.Orientation = StackOrientation.Vertical;

            StackLayout slWrapMap = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            if (await IsLocationAvailable())
            {

                // May be null if no cached fix exists, geolocation is off or the lookup throws;
                // see GetCurrentPosition.
                Position position = await GetCurrentPosition();

                // The map is sized to the full screen, but the constructor's constraint on sLRoot
                // limits the area it gets.
                map = new CustomMap
                {
                    MapType = MapType.Street,
                    WidthRequest = Melveto.Screen.Width,
                    HeightRequest = Melveto.Screen.Height,
                    IsShowingUser = true
                };

                // With no position the map keeps its default region, and the clinic request below
                // is skipped as well.
                if (position != null)
                {
                    map.MoveToRegion(MapSpan.FromCenterAndRadius(
                      new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude), Distance.FromMiles(1)));
                }

                // The using block disposes the dialog when it exits, so it closes on every path,
                // including a failed token call.
                using (var dialog = UserDialogs.Instance.Loading("", null, null, true))
                {
                    // The token is fetched first and stored in the session before GetClinics is
                    // called.
                    OperResult<JObject> tknCallResult = await operServices.GetClinicsToken();

                    if (tknCallResult.success)
                    {
                        Melveto.Session.tokenClinic = (string)tknCallResult.data["access_token"];

                        if (position != null)
                        {

                            OperResult<JObject> clCallResult = await operServices.GetClinics(position);

                            if (clCallResult.success)
                            {

                                // The clinic list is read from data.clinicas only when the
                                // response carries a data key.
                                if (clCallResult.data.ContainsKey("data"))
                                {

                                    JToken jt = clCallResult.data["data"]["clinicas"];
                                    // The session list is cleared only after a usable response
                                    // arrives, so a failed call keeps the clinics loaded earlier.
                                    Melveto.Session.Consultorios.Clear();

                                    // Each clinic entry becomes a ConsultingRoom from its NOMBRE,
                                    // ID_EMPRESA, LATITUD and LONGITUD fields, plus a pin at that
                                    // latitude and longitude.
                                    foreach (var newRoom in jt)
                                    {
                                        ConsultingRoom room = new ConsultingRoom()
                                        {
                                            description = (string)newRoom["NOMBRE"],
                                            id = (string)newRoom["ID_EMPRESA"],
                                            latitiud = (double)newRoom["LATITUD"],
                                            longitud = (double)newRoom["LONGITUD"]
                                        };

                                        Melveto.Session.Consultorios.Add(room);

                                        // Adding to map
                                        Pin pin = new Pin
                                        {
                                            Position = new Xamarin.Forms.Maps.Position(room.latitiud, room.longitud),
                                            Address = room.address,
                                            Label = room.description
                                        };

                                        // The lambda captures this iteration's room, so tapping a
                                        // pin passes that pin's clinic to the view model.
                                        pin.MarkerClicked += (object sender, PinClickedEventArgs e) =>
                                        {
                                            (this.BindingContext as VMConsultationMap).consultationSelected(room);
                                        };

                                        map.Pins.Add(pin);
                                    }

                                }
                            }

                        }
                    }
                }

                // The map is added even when the token or clinic call fails, in which case it
                // shows the user's location without pins.
                slWrapMap.Children.Add(map);
                layout.Children.Add(slWrapMap);
            }
            else
            {
                // DisplayAlert returns true when the user picks "Configuración" and false for
                // "Cancelar".
                var userIntent = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(
                        "Ubicación",
                        "Para utilizar esta función, es necesario acceder a tu ubicación.",
                        "Configuración",
                        "Cancelar");

                if (userIntent)
                {
                    // The page is popped before the settings screen opens, so returning from
                    // settings lands on the previous page.
                    await this.Navigation.PopAsync();

                    if (Device.RuntimePlatform == "iOS")
                    {
                        // On iOS the app-settings: URI opens this app's settings; other platforms
                        // go through the ISettingsService dependency.
                        Device.OpenUri(new Uri("app-settings:"));
                    }
                    else
                    {
                        DependencyService.Get<ISettingsService>().OpenSettings();
                    }
                }
                else
                {
                    await this.Navigation.PopAsync();
                }

            }

            // In the no-permission case the returned layout has no children, because the page has
            // already been popped.
            return layout;
        }
        /// <summary>
        /// Checks the current status first and shows the system prompt only when permission is not
        /// already granted; any result other than Granted gives false.
        /// </summary>
        public async Task<bool> IsLocationAvailable()
        {
            if (await CrossPermissions.Current.CheckPermissionStatusAsync<LocationPermission>() == PermissionStatus.Granted)
            {
                return true;
            }
            if (await CrossPermissions.Current.RequestPermissionAsync<LocationPermission>() == PermissionStatus.Granted)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ALERT INSTRUCTIONS
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>
        private StackLayout alertInstruction(StackLayout layout)
        {
            // Full-screen overlay dimmed with 60% black. Button.IsVisibleProperty is inherited
            // from VisualElement, so the binding controls this StackLayout's visibility through
            // IsVisibleAlertInstruction.
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            layout.SetBinding(Button.IsVisibleProperty, new Binding("IsVisibleAlertInstruction"));

            StackLayout slMain = new StackLayout()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            // The card is three quarters of the screen width; for a 400-wide screen it is 300
            // wide.
            Frame frAlert = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White
            };

            StackLayout slContainer = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            Label lblTitle = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "¿Cómo buscar el \n consultorio más cercano? \n",
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = ColorManager.UIKitAqua
            };

            Label lblListTitle = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };

            // The one-space spans hold blank lines that separate the four bullet points.
            FormattedString fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "• De manera automática el mapa \n  te muestra los consultorios \n  cercanos a ti. \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            fs.Spans.Add(new Span { Text = " \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            fs.Spans.Add(new Span { Text = "• Puedes escribir una zona o un \n  lugar en específico con ayuda del \n  buscador. \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            fs.Spans.Add(new Span { Text = " \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            fs.Spans.Add(new Span { Text = "• Presiona el que esté más cerca \n  de ti. \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            fs.Spans.Add(new Span { Text = " \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            fs.Spans.Add(new Span { Text = "• Puedes consultar los detalles o \n  programar tu cita. \n",  ForegroundColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            lblListTitle.FormattedText = fs;

            TapGestureRecognizer tgrBtnDetails = new TapGestureRecognizer();

            // Tapping "Entendido" first runs the view model's continue command, then may build the
            // map itself under the condition below.
            tgrBtnDetails.Command = new Command(async () =>
            {
                VMConsultationMap vm = this.BindingContext as VMConsultationMap;
                vm.ExecuteCommandContinue();

                // map is still null here if ScreenBuilder has not created it yet, for example
                // while it is waiting on the permission prompt or the position. This tap builds the
                // map and its pins itself only when ScreenBuilder has not started.
                if (map == null && !mapLoading)
                {
                    // This branch repeats ScreenBuilder's loading steps without a permission
                    // check; its pins use Clicked, not MarkerClicked, and call the view model
                    // captured above.
                    Position position = await GetCurrentPosition();

                    StackLayout slWrapMap = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand
                    };
                    map = new CustomMap
                    {
                        MapType = MapType.Street,
                        WidthRequest = Melveto.Screen.Width,
                        HeightRequest = Melveto.Screen.Height,
                        IsShowingUser = true
                    };
                    if (position != null)
                    {
                        map.MoveToRegion(MapSpan.FromCenterAndRadius(
                          new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude), Distance.FromMiles(1)));
                    }
                    using (var dialog = UserDialogs.Instance.Loading("", null, null, true))
                    {
                        OperResult<JObject> tknCallResult = await operServices.GetClinicsToken();

                        if (tknCallResult.success)
                        {
                            Melveto.Session.tokenClinic = (string)tknCallResult.data["access_token"];

                            if (position != null)
                            {
                                OperResult<JObject> clCallResult = await operServices.GetClinics(position);

                                // Success and the data key are both checked in one condition, so
                                // the session list is kept on either failure.
                                if (clCallResult.success && clCallResult.data.ContainsKey("data"))
                                {

                                    // Like ScreenBuilder, this branch reads "data" only when the
                                    // key is present.
                                    JToken jt = clCallResult.data["data"]["clinicas"];
                                    Melveto.Session.Consultorios.Clear();

                                    foreach (var newRoom in jt)
                                    {
                                        ConsultingRoom room = new ConsultingRoom()
                                        {
                                            description = (string)newRoom["NOMBRE"],
                                            id = (string)newRoom["ID_EMPRESA"],
                                            latitiud = (double)newRoom["LATITUD"],
                                            longitud = (double)newRoom["LONGITUD"]
                                        };

                                        Melveto.Session.Consultorios.Add(room);

                                        // Adding to map
                                        var pin = new Pin
                                        {
                                            Position = new Xamarin.Forms.Maps.Position(room.latitiud, room.longitud),
                                            Address = room.address,
                                            Label = room.description
                                        };

                                        pin.Clicked += delegate {
                                            vm.consultationSelected(room);
                                        };

                                        map.Pins.Add(pin);
                                    }

                                }
                            }

                        }
                    }
                    // The map is added to the sLRoot field directly, because this handler has no
                    // layout parameter.
                    slWrapMap.Children.Add(map);
                    sLRoot.Children.Add(slWrapMap);
                }
            });

            // UI.CreateCustomOptions returns a StackLayout, so the tap recognizer, not a button
            // command, makes it react to touch.
            StackLayout slButton = UI.CreateCustomOptions("Entendido");
            slButton.GestureRecognizers.Add(tgrBtnDetails);

            slContainer.Children.Add(lblTitle);
            slContainer.Children.Add(lblListTitle);
            slContainer.Children.Add(slButton);

            frAlert.Content = slContainer;

            slMain.Children.Add(frAlert);

            layout.Children.Add(slMain);

            return layout;
        }

            /// <summary>
            /// GETTING CURRENT POSITION
            /// </summary>
            /// <returns></returns>
        public async Task<Position> GetCurrentPosition()
        {
            // Returns a cached fix when one exists, otherwise a fresh fix within 20 seconds, or
            // null when geolocation is unavailable, disabled or throws. Each fix it reads is also
            // stored as Session.CurrentPosition.
            Position position = null;
            try
            {
                IGeolocator locator = CrossGeolocator.Current;
                // Accuracy is set before either request so that it applies to both the cached
                // lookup and the fresh one.
                locator.DesiredAccuracy = 100;
                position = await locator.GetLastKnownLocationAsync();

                // The session value is overwritten even with null, so an earlier position does not
                // remain there when no cached fix exists.
                Melveto.Session.CurrentPosition = position;

                if (position != null)
                {
                    //got a cahched position, so let's use it.
                    return position;
                }

                // Checked only after the cache misses, so a cached fix is still returned when
                // geolocation is turned off.
                if (!locator.IsGeolocationAvailable || !locator.IsGeolocationEnabled)
                {
                    return null;
                }

                // The third argument asks the plugin to include heading; no cancellation token is
                // passed, so only the 20-second timeout ends the wait.
                position = await locator.GetPositionAsync(TimeSpan.FromSeconds(20), null, true);

                // Skipped when GetPositionAsync throws, leaving the null stored from the cached
                // lookup.
                Melveto.Session.CurrentPosition = position;
            }
            catch (Exception)
            {
            }

            if (position == null)
            {
                return null;
            }

            return position;
        }

        /// <summary>
        /// DETAIL PIN
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>
        public StackLayout buildDetailPin(StackLayout layout)
        {
            // Bottom panel for the selected clinic; IsVisibleDetail, bound just below, shows or
            // hides it.
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.Padding = new Thickness(0, 10, 0, 25);
            layout.BackgroundColor = Color.White;
            layout.Orientation = StackOrientation.Vertical;
            layout.SetBinding(Button.IsVisibleProperty, new Binding("IsVisibleDetail"));

            StackLayout slContainer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 5,
                Padding = new Thickness(10, 0, 10, 10),
                Orientation = StackOrientation.Vertical
            };

            Label lblConsultName = new Label() { FontAttributes = FontAttributes.Bold };
            lblConsultName.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblConsultName.HorizontalTextAlignment = TextAlignment.Start;
            // Name and address text come from the view model, which fills them when a pin is
            // tapped.
            lblConsultName.SetBinding(Label.TextProperty, "TextConsulRoomName");

            Label lblConsultAddress = new Label();
            lblConsultAddress.TextColor = ColorManager.UXGray;
            lblConsultAddress.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblConsultAddress.HorizontalTextAlignment = TextAlignment.Start;
            lblConsultAddress.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            lblConsultAddress.SetBinding(Label.TextProperty, "TextConsulRoomAddress");

            slContainer.Children.Add(lblConsultName);
            slContainer.Children.Add(lblConsultAddress);

            // Despite its name this row is horizontal, with the details label and the schedule
            // button side by side on a gray strip.
            StackLayout slVerticalConsultOptions = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = ColorManager.UXGray,
                Spacing = 20,
                Padding = 10
            };

            TapGestureRecognizer tgrBtnlblDetails = new TapGestureRecognizer();

            // The label itself has no command, so the tap recognizer bound to CommandShowDetail
            // makes it act as a button.
            tgrBtnlblDetails.SetBinding(TapGestureRecognizer.CommandProperty, "CommandShowDetail");

            Label lblLabelDetails = new Label() { FontAttributes = FontAttributes.Bold };
            lblLabelDetails.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblLabelDetails.HorizontalTextAlignment = TextAlignment.Center;
            lblLabelDetails.VerticalTextAlignment = TextAlignment.Center;
            lblLabelDetails.Text = "VER DETALLES";
            lblLabelDetails.GestureRecognizers.Add(tgrBtnlblDetails);


            Button btnConsult = new Button()
            {
                Text = "  Programar consulta  ",
                TextColor = Color.White,
                BackgroundColor = ColorManager.UIKitAqua,
                CornerRadius = 5
            };
            // Scheduling goes through the view model's CommandSchedule, bound like the details
            // command.
            btnConsult.SetBinding(Button.CommandProperty, "CommandSchedule");

            slVerticalConsultOptions.Children.Add(lblLabelDetails);
            slVerticalConsultOptions.Children.Add(btnConsult);

            layout.Children.Add(slContainer);
            layout.Children.Add(slVerticalConsultOptions);

            return layout;
        }

        /// <summary>
        /// SERCH BAR
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>

        public StackLayout buildSearchBar(StackLayout layout)
        {
            // The whole bar is hidden until IsVisibleSearchBar becomes true, which the toolbar
            // item requests.
            layout.SetBinding(StackLayout.IsVisibleProperty, new Binding("IsVisibleSearchBar"));

            StackLayout slMain = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20, 0, 20, 0),
                BackgroundColor = Color.Transparent
            };

            StackLayout slContainer = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 45,
                BackgroundColor = Color.White
            };

            slEntry = new Entry()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
            };

            // The text is bound to TextSearch and also sent to searchConsultingRoom on every
            // change, so each keystroke filters the results, including an empty string when the
            // field is cleared.
            slEntry.SetBinding(Entry.TextProperty, "TextSearch");

            slEntry.TextChanged += (object sendser, TextChangedEventArgs e) =>
            {
                (this.BindingContext as VMConsultationMap).searchConsultingRoom(slEntry.Text);
            };

            slContainer.Children.Add(slEntry);
            slMain.Children.Add(slContainer);
            layout.Children.Add(slMain);

            return layout;
        }

        /// <summary>
        /// RESULTS OF SEARCH
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>
        public StackLayout buildResults(StackLayout layout)
        {
            // The results list sits below the search bar and is shown through IsVisibleResults.
            layout.Padding = new Thickness(20, 0, 20, 10);
            layout.SetBinding(StackLayout.IsVisibleProperty, new Binding("IsVisibleResults"));
            layout.BackgroundColor = Color.Transparent;

            // Each row uses VCellConsulRoom, and rows are fixed at 50, so a 110-tall area shows
            // about two rows before scrolling.
            ListView listRooms = new ListView()
            {
                BackgroundColor = Color.White,
                ItemTemplate = new DataTemplate(typeof(CellViews.VCellConsulRoom))
            };

            // Items come from SourceListRooms, which the view model fills as the search text
            // changes.
            listRooms.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("SourceListRooms", BindingMode.TwoWay));
            listRooms.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedRoom", BindingMode.TwoWay));
            listRooms.SeparatorVisibility = SeparatorVisibility.None;
            listRooms.RowHeight = 50;

            // The ItemSelected subscription is queued onto the main thread, so it is attached
            // after the builder returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                listRooms.ItemSelected += delegate (object sender, SelectedItemChangedEventArgs e) {
                    // Clearing SelectedItem at the end raises ItemSelected again with null, and
                    // this return ends that second call.
                    if (e.SelectedItem == null)
                    {
                        return;
                    }



                    ConsultingRoom selItem = (ConsultingRoom)e.SelectedItem;

                    // Zooms to a 0.3-mile radius around the chosen clinic, closer than the 1-mile
                    // view set when the map is built.
                    map.MoveToRegion(MapSpan.FromCenterAndRadius(
                      new Xamarin.Forms.Maps.Position(selItem.latitiud, selItem.longitud), Distance.FromMiles(0.3)));

                    // Dropping focus from the entry closes the keyboard; the Unfocused handler
                    // hides the results list.
                    slEntry.Unfocus();

                    slEntry.Unfocused += SlEntry_Unfocused;

                    (sender as ListView).SelectedItem = null;
                };
            });

            layout.Children.Add(listRooms);

            return layout;
        }

        /// <summary>
        /// Called by the toolbar item; the view model switches the search bar on through
        /// IsVisibleSearchBar.
        /// </summary>
        private void showSearchBar()
        {
            (this.BindingContext as VMConsultationMap).showSearchBar(true);
        }

        /// <summary>
        /// Runs when the search entry loses focus after a result is chosen, hiding the results
        /// list.
        /// </summary>
        private void SlEntry_Unfocused(object sender, FocusEventArgs e)
        {
            (this.BindingContext as VMConsultationMap).hideResults();
        }
    }
}
