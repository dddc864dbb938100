/*
 * Builds a settings screen with two framed sections: notification switches loaded from the server,
 * and a group of tappable links plus a version line. The constructor starts the async builder
 * without awaiting it, so the empty root layout is placed on the page first and filled in place
 * once the remote calls return. App-level config entries are fetched, merged by configId with the
 * user's saved values, and each one becomes a row with a switch. Toggling a switch writes the
 * value back through saveConfig, which creates the user record on first save and updates it
 * afterwards. The links take their commands and text from the VMSettings binding context.
 */
using System.Linq;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SolnoVio.Pages.Settings
{
    public class PageSettings : ContentPage
    {
        RelativeLayout bgLayout;
        StackLayout sLNavigation;
        StackLayout sLRoot;
        /// <summary>
        /// Shared by ScreenBuilder, for reading configs, and by saveConfig, for writing them.
        /// </summary>
        readonly IOperations operServices = new Operations();

        public PageSettings()
        {
            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new StackLayout();

            Title = "Ajustes";
            BackgroundColor = Color.White;

            // The returned task is discarded; ScreenBuilder mutates sLRoot directly, so its rows
            // appear after the network calls finish while the page is already showing.
            _ = ScreenBuilder(sLRoot);

            // Pins the root at the origin, sized to the screen width and to the screen height less
            // 81 units.
            bgLayout.Children.Add(sLRoot, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(Mclub.Screen.Height - 81));

            // The share, rate, privacy and version bindings created in ScreenBuilder resolve
            // against this view model, which child views inherit when they are added under the
            // page.
            BindingContext = new VMSettings(Navigation);

            Content = bgLayout;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Closes the flyout menu whenever this page comes into view.
            var presenter = Application.Current.MainPage as MasterDetailPage;
            presenter.IsPresented = false;
        }

        /// <summary>
        /// Fills and returns the same layout it was given; the notification frame is added after
        /// the awaits, so it still lands above the options frame.
        /// </summary>
        public async Task<StackLayout> ScreenBuilder(StackLayout layout)
        {
            #region Configuración

            layout.Padding = 0;
            layout.Spacing = 20;
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.Orientation = StackOrientation.Vertical;
            layout.BackgroundColor = Color.White;


            #endregion
            #region Frame Notificaciones
            var frame = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                CornerRadius = 0
            };

            var layoutNotificacionesInside = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };

            var labelNotificacion = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "Notificaciones",
                TextColor = Color.Gray,
                FontAttributes = FontAttributes.Bold,
            };

            // The loading dialog stays up across both fetches and is disposed when the block
            // exits, including when an exception is thrown.
            using (var progressDialog = UserDialogs.Instance.Loading(""))
            {
                var acResult = await operServices.GetAppConfig();

                var cAres = acResult.data;

                // When the app config or its results are missing, user config is never fetched and
                // the notification frame stays empty.
                if (cAres != null && cAres.results != null)
                {
                    var configsResult = await operServices.GetUserConfig();

                    var configs = configsResult.data;

                    var autoSave = false;

                    if (configs != null && configs.Count > 0)
                    {
                        // Merge step: for a user entry {configId: 3, valor: "true"}, the app entry
                        // with configId 3 gets enabled = true and exists = true; any other valor
                        // such as "false" or "True" gives false, because Equals is ordinal and
                        // case-sensitive. User entries whose configId has no match are ignored.
                        foreach (JObject uConfig in configs)
                        {
                            var registro = cAres.results.FirstOrDefault(x => x.configId == (int)uConfig["configId"]);
                            var valor = (string)uConfig["valor"];
                            if (registro != null)
                            {
                                registro.enabled = valor.Equals("true");
                                registro.exists = true;
                            }
                        }
                    }
                    // Only a null data list triggers auto-save; an empty list leaves each option
                    // with the enabled value from the app config and exists false, so its first
                    // toggle creates the record.
                    autoSave = configs == null;

                    foreach (var c in cAres.results)
                    {
                        // Rows follow the order of the app config results.
                        layoutNotificacionesInside.Children.Add(buildConfigOption(c, autoSave));
                    }
                }

                cAres = null;
            }

            layout.Children.Add(frame);
            frame.Content = layoutNotificacionesInside;

            #endregion
            #region Frame Opciones 
            var frame1 = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                CornerRadius = 0
            };

            var layoutMainOpciones = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 15
            };


            var layoutCompartir = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            // The command is bound by name and resolves once the binding context reaches this
            // label.
            var compartirTap = new TapGestureRecognizer();
            compartirTap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandShare");

            var LabelCompartir = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "Compartir",
                TextColor = ColorManager.UXGray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            LabelCompartir.GestureRecognizers.Add(compartirTap);

            layoutCompartir.Children.Add(LabelCompartir);


            var layoutCalificar = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var calificarTap = new TapGestureRecognizer();
            calificarTap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCalif");

            var LabelCalificar = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = Device.RuntimePlatform == "Android"
                ? "Calificar en Google Play" : "Calificar en App Store",
                TextColor = ColorManager.UXGray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            LabelCalificar.GestureRecognizers.Add(calificarTap);

            layoutCalificar.Children.Add(LabelCalificar);


            var layoutPriv = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var privTap = new TapGestureRecognizer();
            privTap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandPrivacy");

            var LabelPriv = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "Términos y condiciones",
                TextColor = ColorManager.UXGray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            LabelPriv.GestureRecognizers.Add(privTap);

            layoutPriv.Children.Add(LabelPriv);

            var layoutVersion = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var LabelVersion = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "Versión ",
                TextColor = ColorManager.UXGray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            // The binding replaces the literal "Versión " text once TextVersion resolves from the
            // view model.
            LabelVersion.SetBinding(Label.TextProperty, "TextVersion");

            layoutVersion.Children.Add(LabelVersion);

            layoutMainOpciones.Children.Add(layoutCompartir);
            layoutMainOpciones.Children.Add(layoutCalificar);
            layoutMainOpciones.Children.Add(layoutPriv);
            layoutMainOpciones.Children.Add(layoutVersion);

            layout.Children.Add(frame1);
            frame1.Content = layoutMainOpciones;

            #endregion

            return layout;
        }

        /// <summary>
        /// Returns one label-and-switch row for a config entry. With autoSave, the entry is
        /// switched on and its save is started without awaiting, so the switch is built already
        /// toggled and the save finishes in the background.
        /// </summary>
        private View buildConfigOption(Config config, bool autoSave)
        {
            if (autoSave){
                config.enabled = true;
                config.valor = "true";
                saveConfig(config);
            }
            var layoutHijo = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var labelHijo = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = config.descripcion,
                TextColor = ColorManager.UXGray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            var switchTrue = new Switch
            {
                OnColor = ColorManager.UIKitPurple,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                IsToggled = config.enabled
            };
            // The closure holds the same Config object that the page reads and writes, so an
            // exists flag set by a successful create makes the next toggle take the update path.
            switchTrue.Toggled += async (sender, e) => {
                UserDialogs.Instance.ShowLoading("");
                var s = (Switch)sender;
                config.enabled = s.IsToggled;
                // The server value is the string "true" or "false", kept in step with the boolean.
                config.valor = config.enabled ? "true" : "false";
                await saveConfig(config);
                UserDialogs.Instance.HideLoading();
            };

            layoutHijo.Children.Add(labelHijo);
            layoutHijo.Children.Add(switchTrue);

            return layoutHijo;
        }

        /// <summary>
        /// Chooses update or create from exists. After a create, exists takes the success flag, so
        /// a failed create leaves it false and the next save tries to create again.
        /// </summary>
        private async Task saveConfig(Config config){
            if (config.exists){
                await operServices.UpdateUserConfig(config);
            }else{
                config.exists = (await operServices.CreateUserConfig(config)).success;
            }
        }
    }//End PageSettings
}//End namespace
