/*
 * Builds a page for registering a dependent family member under a selected plan, laid out in code
 * as two stacked layers over a relative layout. The lower layer is a scrolling form whose fields
 * name properties of a VMRegistationFam view model, which the constructor creates with the page's
 * navigation and the plan. The upper layer is a dimmed confirmation overlay whose visibility and
 * dismiss action come from that same view model. A switch copies the signed-in user's address into
 * the form, or clears it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using SolnoVio.Implementations;
using SolnoVio.Helpers;
using SolnoVio.ViewModels;
using SolnoVio.Models;
using Acr.UserDialogs;

namespace SolnoVio.Pages.Registry
{
    public class PageRegistationFam : ContentPage
    {
        /// <summary>
        /// Root content of the page; the form and the success overlay are both children of it and
        /// share its coordinate space.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout();
        /// <summary>
        /// Filled by ScreenBuilder with the form fields.
        /// </summary>
        StackLayout sLRoot = new StackLayout();
        /// <summary>
        /// Filled by ScreenBuilderSuccessRegistry with the confirmation overlay.
        /// </summary>
        StackLayout sLSuccess = new StackLayout();

        /// <summary>
        /// The plan is not used by the page itself; it is only handed to the view model.
        /// </summary>
        public PageRegistationFam(Plan planSelected)
        {
            Title = "Agregar Familiar";
            BackgroundColor = Color.White;

            // The form sits 20 units below the top and is 80 units shorter than the screen. For
            // example, on a screen 800 high the scroll view spans y 20 to 740.
            bgLayout.Children.Add(new ScrollView { Content = ScreenBuilder(sLRoot) }, Constraint.Constant(0), Constraint.Constant(20), Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(Mclub.Screen.Height - 80));
            // The overlay is added second, so it covers the whole screen on top of the form
            // whenever it is visible.
            bgLayout.Children.Add(ScreenBuilderSuccessRegistry(sLSuccess), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(Mclub.Screen.Height));
            // The view model is assigned after both layers are built. Bindings declared while
            // building resolve once this context reaches the child views. The toggle handler also
            // casts BindingContext to VMRegistationFam, so it depends on this assignment.
            BindingContext = new VMRegistationFam(Navigation, planSelected);
            Content = bgLayout;
        }


        /// <summary>
        /// Fills the given layout in place and returns that same instance. Fields appear top to
        /// bottom in the order they are added below.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;
            

            // The quoted strings such as "TextUserName" and "TextCountry" name view-model
            // properties. The toggle handler writes six of them directly.
            StackLayout SinputUserName = UI.CreateCustomEntry("Correo electrónico", "Escribe el correo de tu familiar", "TextUserName", true, Keyboard.Email);//Email
            StackLayout SinputName = UI.CreateCustomEntry("Nombre(s)", "Escriba aquí sus nombres", "TextName");
            StackLayout SinputLastName = UI.CreateCustomEntry("Apellido paterno", "Escriba aquí su apellido paterno", "TextLastName");
            StackLayout SinputSecondLastName = UI.CreateCustomEntry("Apellido materno", "Escriba aquí su apellido materno", "TextSecondLastName");

            StackLayout PickerDatePickerBirthDay = UI.CreateCustomDatePicker("Fecha de nacimiento", "DatePickerBirthDay");//Fecha de nacimiento del prospecto

            StackLayout PickerGenderSource = UI.CreateCustomPickerDown("Género", "SourcePickerGender", "SelectedIndexPickerGender");

            StackLayout SinputPhone = UI.CreateCustomEntryNumeric("Teléfono", "Escriba aquí su número de télefono", "TextPhone", 10);//telefono
           
            // Runs when the "use my information" switch changes. On, it copies country, state,
            // city, colony, address and postal code from Mclub.Session.CurrentUser into the view
            // model. Off, it sets all six to empty strings. Either way, the form's address fields
            // change only through the view model.
            EventHandler<ToggledEventArgs> Toggled = (sender, e) => {
                // The loading indicator is shown and hidden within the same synchronous handler,
                // so it only spans the six property assignments.
                UserDialogs.Instance.ShowLoading("");
                var switchtoggle = (Switch)sender;

                Console.WriteLine("Toggled:" + switchtoggle);

                // The context is read at toggle time, not captured when the form is built, so it
                // reflects whatever view model the page holds at that moment.
                VMRegistationFam regFamViewModel = (VMRegistationFam)BindingContext;

                if (switchtoggle.IsToggled)
                {
                    User dataParent = Mclub.Session.CurrentUser;
                    regFamViewModel.TextCountry = dataParent.country;
                    regFamViewModel.TextState = dataParent.state;
                    regFamViewModel.TextCity = dataParent.city;
                    regFamViewModel.TextColony = dataParent.colony;
                    regFamViewModel.TextAddress = dataParent.address;
                    regFamViewModel.TextCodePost = dataParent.codepost;
                }
                else
                {
                    Console.WriteLine("Toggled Off");
                    regFamViewModel.TextCountry = "";
                    regFamViewModel.TextState = "";
                    regFamViewModel.TextCity = "";
                    regFamViewModel.TextColony = "";
                    regFamViewModel.TextAddress = "";
                    regFamViewModel.TextCodePost = "";
                }
                UserDialogs.Instance.HideLoading();
            };

            // The switch is placed just above the six address fields it fills or clears.
            StackLayout SwitchUse = UI.CreateCustomSwitch("Usar mi información.", "TextSwitchParent", Toggled);//switch

            StackLayout SinputCountry = UI.CreateCustomEntry("País", "Introduce tu país", "TextCountry");
            StackLayout SinputState = UI.CreateCustomEntry("Estado", "Introduce tu estado", "TextState");
            StackLayout SinputCity = UI.CreateCustomEntry("Ciudad", "Introduce tu ciudad", "TextCity");
            StackLayout SinputColony = UI.CreateCustomEntry("Colonia", "Introduce tu colonia", "TextColony");
            StackLayout SinputAdress = UI.CreateCustomEntry("Calle y número", "Escriba su calle y número", "TextAddress");
            StackLayout SinputZipCode = UI.CreateCustomEntryNumeric("Código Postal", "Introduce tu código postal", "TextCodePost", 5);

            StackLayout InputUserPassword = UI.CreateCustomEntryPass("Contraseña", "Contraseña", "TextPassword");
            StackLayout InputUserConfirmPassword = UI.CreateCustomEntryPass("Confirmar contraseña", "Confirmar contraseña", "TextConfirmPassword");

            // The send button is added last, below the password confirmation.
            StackLayout SinputEmptyCommandSend = UI.CreateCustomOptions("Enviar", "CommandSend", Color.Default, 44, false);

            layout.Children.Add(SinputUserName);
            layout.Children.Add(SinputName);
            layout.Children.Add(SinputLastName);
            layout.Children.Add(SinputSecondLastName);
            layout.Children.Add(PickerDatePickerBirthDay);
            layout.Children.Add(PickerGenderSource);
            layout.Children.Add(SinputPhone);
            layout.Children.Add(SwitchUse);
            layout.Children.Add(SinputCountry);
            layout.Children.Add(SinputState);
            layout.Children.Add(SinputCity);
            layout.Children.Add(SinputColony);
            layout.Children.Add(SinputAdress);
            layout.Children.Add(SinputZipCode);
            layout.Children.Add(InputUserPassword);
            layout.Children.Add(InputUserConfirmPassword);

            layout.Children.Add(SinputEmptyCommandSend);

            return layout;
        }

        /// <summary>
        /// Builds the full-screen confirmation overlay in the given layout and returns it. It is
        /// hidden or shown through the view model's IsVisibleSuccesLayout property.
        /// </summary>
        public StackLayout ScreenBuilderSuccessRegistry(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            // Black at 0.6 alpha dims the form underneath while the overlay is showing.
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            // Visibility is bound rather than set, so it stays hidden or shown according to the
            // view model, not to the order in which the layers were added.
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleSuccesLayout");

            StackLayout sLLayout = new StackLayout() { 
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            // The card width is three quarters of the screen. On a screen 400 wide it is 300.
            Frame tntFrame = new Frame()
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Mclub.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White,
            };

            StackLayout sLMessage = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            Label lblMessage = new Label();
            lblMessage.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblMessage.HorizontalTextAlignment = TextAlignment.Center;
            // Three spans form one centred message: a bold aqua heading followed by two grey
            // sentences. Their embedded line breaks produce the blank lines between them.
            FormattedString formattedStringMessage = new FormattedString();
            formattedStringMessage.Spans.Add(new Span
            {
                Text = "¡Familiar agregado! \n",
                ForegroundColor = ColorManager.UIKitAqua,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            });
            formattedStringMessage.Spans.Add(new Span
            {
                Text = "\n Ahora administras la cuenta de tu familiar dependiente. \n",
                ForegroundColor = ColorManager.UIKitGray,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            });
            formattedStringMessage.Spans.Add(new Span
            {
                Text = "\n Podrás intercambiar entre cuentas desde el inicio de tu aplicación. \n",
                ForegroundColor = ColorManager.UIKitGray,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            });
            lblMessage.FormattedText = formattedStringMessage;

            // Tapping the "Entendido" label runs the view model's CommandNotNow. Closing the
            // overlay or leaving the page is left to that command.
            var NotNowTap = new TapGestureRecognizer();
            NotNowTap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNotNow");

            Label lblNotNow = new Label();
            lblNotNow.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblNotNow.HorizontalTextAlignment = TextAlignment.Center;
            lblNotNow.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            lblNotNow.Text = "Entendido";
            lblNotNow.FontAttributes = FontAttributes.Bold;
            lblNotNow.GestureRecognizers.Add(NotNowTap);

            sLMessage.Children.Add(lblMessage);
            sLMessage.Children.Add(lblNotNow);

            tntFrame.Content = sLMessage;
            sLLayout.Children.Add(tntFrame);

            layout.Children.Add(sLLayout);

            return layout;
        }

        /// <summary>
        /// Holds the same logic as the Toggled lambda in ScreenBuilder. If the copy-or-clear
        /// behaviour changes, it should change in both places.
        /// </summary>
        void OnSwitchParentToggled(System.Object sender, ToggledEventArgs e)
        {
            UserDialogs.Instance.ShowLoading("");
            var switchtoggle = (Switch)sender;

            Console.WriteLine("Toggled:" + switchtoggle);

            VMRegistationFam regFamViewModel = (VMRegistationFam)BindingContext;

            if (switchtoggle.IsToggled)
            {
                // The address comes from the current session user at the moment of toggling, so it
                // reflects any change made to that user since the page opened.
                User dataParent = Mclub.Session.CurrentUser;
                regFamViewModel.TextCountry = dataParent.country;
                regFamViewModel.TextState = dataParent.state;
                regFamViewModel.TextCity = dataParent.city;
                regFamViewModel.TextColony = dataParent.colony;
                regFamViewModel.TextAddress = dataParent.address;
                regFamViewModel.TextCodePost = dataParent.codepost;
            }
            else
            {
                Console.WriteLine("Toggled Off");
                // Clearing uses empty strings rather than null, matching the lambda in
                // ScreenBuilder.
                regFamViewModel.TextCountry = "";
                regFamViewModel.TextState = "";
                regFamViewModel.TextCity = "";
                regFamViewModel.TextColony = "";
                regFamViewModel.TextAddress = "";
                regFamViewModel.TextCodePost = "";
            }
            UserDialogs.Instance.HideLoading();
        }
    }
}
