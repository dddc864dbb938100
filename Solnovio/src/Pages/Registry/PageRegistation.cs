/*
 * Builds an account-registration screen entirely in code. It has a 75-unit top bar with a title, a
 * scrollable form, and two full-screen dimmed overlays: one for a completed registration and one
 * for a verified email. The constructor gives each section a new StackLayout through a builder
 * method, which styles and fills it and returns that same instance. Each section is then pinned in
 * a RelativeLayout at fixed coordinates taken from Mclub.Screen. Text, visibility and taps are
 * bound by name to a VMRegistation view model, so the page keeps no form data of its own.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolnoVio.Helpers;
using SolnoVio.ViewModels;
using SolnoVio.Implementations;

namespace SolnoVio.Pages.Registry
{
    /// <summary>
    /// Page whose sections are layered in one RelativeLayout; later children draw above earlier
    /// ones, which is what lets the overlays cover the bar and the form.
    /// </summary>
    public class PageRegistation : ContentPage
    {
        /// <summary>
        /// Root container holding every layer; it becomes the page Content at the end of the
        /// constructor.
        /// </summary>
        RelativeLayout bgLayout;
        /// <summary>
        /// References to the section layouts, each assigned inline as the argument of its builder
        /// call in the constructor.
        /// </summary>
        StackLayout sLNavigation, sLRoot, sLDetected,sLSuccess;
        /// <summary>
        /// Email-verified overlay layer, filled by AlertBuilder and shown through the
        /// IsVisibleAlertLayout binding.
        /// </summary>
        StackLayout slAlert;
        public PageRegistation()
        {
            Title = "Datos de cuenta";
            // The platform navigation bar is hidden because the page draws its own bar in the top
            // 75 units.
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.White;
            bgLayout = new RelativeLayout();
            // A gray strip one unit tall placed at y 75, where the custom bar ends and the form
            // begins.
            var sLHeader = new StackLayout { BackgroundColor= ColorManager.UXGray };
            bgLayout.Children.Add(sLHeader,
                    Constraint.Constant(0),
                    Constraint.Constant(75),
                    Constraint.Constant(Mclub.Screen.Width),
                    Constraint.Constant(1));
            // The form starts below the bar and fills the rest of the screen, for example 800 - 75
            // = 725 units on an 800-unit screen. Constant constraints are fixed here and do not
            // follow later size changes.
            bgLayout.Children.Add(new ScrollView { Content = ScreenBuilder(sLRoot = new StackLayout()) },
                   Constraint.Constant(0),
                    Constraint.Constant(75),
                    Constraint.Constant(Mclub.Screen.Width),
                    Constraint.Constant(Mclub.Screen.Height-75));
            // The bar is added after the scroll view, so it draws over anything in the top 75
            // units.
            bgLayout.Children.Add(NavigationBarBuilder(sLNavigation = new StackLayout()),
                    Constraint.Constant(0),
                    Constraint.Constant(0),
                    Constraint.Constant(Mclub.Screen.Width),
                    Constraint.Constant(75));
            // The success overlay covers the whole screen above the form and bar; its visibility
            // is bound, so it takes space but shows only when the view model sets the flag.
            bgLayout.Children.Add(ScreenBuilderSuccessRegistry(sLSuccess = new StackLayout()),
                    Constraint.Constant(0),
                    Constraint.Constant(0),
                    Constraint.Constant(Mclub.Screen.Width),
                    Constraint.Constant(Mclub.Screen.Height));
            // Added last, so if both overlay flags are true this alert draws above the success
            // overlay.
            bgLayout.Children.Add(AlertBuilder(slAlert = new StackLayout()),
                    Constraint.Constant(0),
                    Constraint.Constant(0),
                    Constraint.Constant(Mclub.Screen.Width),
                    Constraint.Constant(Mclub.Screen.Height));
            // Set after all builders ran; bindings created earlier with SetBinding resolve once
            // this context reaches the child elements, and the view model receives this page's
            // Navigation.
            BindingContext = new VMRegistation(Navigation);
            var layout = bgLayout;
            var contentPage = layout;
            Content = contentPage;
            Content = layout;
        }

        /// <summary>
        /// Fills the given layout with the registration form and returns the same instance.
        /// Controls come from the UI helpers, which receive a label, a placeholder text and a name
        /// string such as TextUserName; the order of the Children.Add calls below fixes the
        /// top-to-bottom order on screen.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;
            var entryEmail = UI.CreateCustomEntry("Correo electrónico", "Escribe aquí su correo electrónico", "TextUserName", true, Keyboard.Email, false);
            var entryName = UI.CreateCustomEntry("Nombre(s)", "Escribe aquí tu(s) nombres", "TextName", true, null, true);
            var entryLstName = UI.CreateCustomEntry("Apellido paterno", "Escribe aquí tu apellido paterno", "TextLastName", true, null, true);
            var entrySecondLastName = UI.CreateCustomEntry("Apellido materno", "Escriba aquí tu apellido materno", "TextSecondLastName", true, null, true);
            var entryDate = UI.CreateCustomDatePicker("Fecha de nacimiento","DatePickerBirthDay",true);
            var entryGender = UI.CreateCustomPickerDown("Género","SourcePickerGender","SelectedIndexPickerGender",true);
            var entryPhone = UI.CreateCustomEntryNumeric("Teléfono", "Escribe aquí tu número de télefono", "TextPhone", 10, false);
            var entryPassw1 = UI.CreateCustomEntryPass("Contraseña", "Contraseña", "TextPassword", true);
            var entryPassw2 = UI.CreateCustomEntryPass("Confirmar contraseña", "Confirmar contraseña", "TextPassword2", true);
            // Submit button; its name string CommandSend is passed to UI.CreateCustomOptions with
            // the purple color and 44.
            var btnRegister = UI.CreateCustomOptions("Continuar", "CommandSend", ColorManager.UIKitPurple, 44, false);
            var sLConditions = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 15,
                Padding = new Thickness(0, 20, 20, 0)
            };
            // The recognizer is attached to the whole label, so a tap anywhere on the three spans
            // fires CommandConditions, not only on the aqua terms span.
            var tapConditions = new TapGestureRecognizer();
            tapConditions.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConditions");
            var lblConditions = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            // All three spans share the Micro size; only the middle span differs in color, to mark
            // the terms link.
            lblConditions.FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        Text = "Al enviar tus datos aceptas nuestros ",
                        ForegroundColor = ColorManager.UXGray,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    },
                    new Span
                    {
                        Text = "Términos y condiciones.",
                        ForegroundColor = ColorManager.UIKitAqua,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    },
                    new Span
                    {
                        Text = " Tus datos son confidenciales y estarán siempre seguros.",
                        ForegroundColor = ColorManager.UXGray,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    }
                }
            };
            lblConditions.GestureRecognizers.Add(tapConditions);
            sLConditions.Children.Add(lblConditions);
            layout.Children.Add(entryEmail);
            layout.Children.Add(entryName);
            layout.Children.Add(entryLstName);
            layout.Children.Add(entrySecondLastName);
            layout.Children.Add(entryDate);
            layout.Children.Add(entryGender);
            layout.Children.Add(entryPhone);
            layout.Children.Add(entryPassw1);
            // The password rules view sits between the password entry and its confirmation, so the
            // rules show just below the first password.
            layout.Children.Add(new Pages.Profile.PasswordRulesView());
            layout.Children.Add(entryPassw2);
            layout.Children.Add(btnRegister);
            // The conditions text comes last, below the Continuar button, with 20 units of top
            // padding from sLConditions.
            layout.Children.Add(sLConditions);
            return layout;
        }

        /// <summary>
        /// Builds the success overlay: a black layer at 0.6 alpha over the full screen, shown only
        /// while IsVisibleSuccesLayout is true. It centers a white rounded card with the message, a
        /// join button and a dismiss label, then returns the same layout.
        /// </summary>
        public StackLayout ScreenBuilderSuccessRegistry(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, .6);
            // Visibility is driven only by the view model; nothing in this page sets IsVisible
            // directly.
            layout.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleSuccesLayout");
            var sLFade = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            // The card width is 75% of the screen, for example 0.75 × 360 = 270 units on a
            // 360-wide screen; its height follows the content.
            var frmAlert = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Mclub.Screen.Width * 0.75,
                CornerRadius = 10f,
                BackgroundColor = Color.White
            };

            var sLAlert = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var lblTextAVailability = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText= new FormattedString
                {
                    Spans=
                    {
                        new Span
                        {
                            // The newline characters split the spans onto separate lines, leaving
                            // blank lines between the heading and the two messages.
                            Text= "¡Enhorabuena! \n",
                            ForegroundColor=ColorManager.UIKitAqua,
                            FontSize= Device.GetNamedSize(NamedSize.Small,typeof(Label)),
                            FontAttributes= FontAttributes.Bold
                        },
                        new Span
                        {
                            Text= "\n Ya estas registrado \n",
                            ForegroundColor=Color.Gray,
                            FontSize= Device.GetNamedSize(NamedSize.Micro,typeof(Label))
                        },
                        new Span
                        {
                            Text= "\n Disfruta de más beneficios obteniendo tu membresía premium \n",
                            ForegroundColor=Color.Gray,
                            FontSize= Device.GetNamedSize(NamedSize.Micro,typeof(Label))
                        }
                    }
                }
            };
            var tapGestureRecognizerNotNow = new TapGestureRecognizer();
            // Tapping Por ahora no fires CommandNotNow; the label is the only tap target besides
            // the join button.
            tapGestureRecognizerNotNow.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNotNow");
            var lblnotNow = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize= Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Text= "Por ahora no",
                TextColor=Color.Gray
            };
            lblnotNow.GestureRecognizers.Add(tapGestureRecognizerNotNow);
            sLAlert.Children.Add(lblTextAVailability);
            // Join button created by the UI helper with the name string CommandJoinClub.
            sLAlert.Children.Add(UI.CreateCustomOptions("¡Únete al club!","CommandJoinClub"));
            sLAlert.Children.Add(lblnotNow);
            frmAlert.Content = sLAlert;
            sLFade.Children.Add(frmAlert);
            // Nesting is overlay, then a centering StackLayout, then the frame, then the content
            // stack; the centering layer keeps the card in the middle of the dimmed area.
            layout.Children.Add(sLFade);
            return layout;
        }

        /// <summary>
        /// Builds the email-verified overlay with the same dimmed-card structure as the success
        /// overlay. It is shown only while IsVisibleAlertLayout is true and holds a message plus
        /// one SIGUIENTE label.
        /// </summary>
        public StackLayout AlertBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, .6);
            layout.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleAlertLayout");
            var sLFade = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            var frmAlert = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Mclub.Screen.Width * 0.75,
                CornerRadius = 10f,
                BackgroundColor = Color.White
            };

            var sLAlert = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var lblTextAVailability = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            lblTextAVailability.FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        // Bold aqua heading at Small size, followed by a gray Micro message broken
                        // over several lines by newlines.
                        Text= "¡Correo verificado! \n",
                        ForegroundColor= ColorManager.UIKitAqua,
                        FontAttributes=FontAttributes.Bold,
                        FontSize=Device.GetNamedSize(NamedSize.Small, typeof(Label))
                    },
                    new Span
                    {
                        Text= "\n Ya casi terminas,\n solo necesitamos \n conocer más de ti \n",
                        ForegroundColor= ColorManager.UIKitGray,
                        FontSize=Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    }
                }
            };
            var tapGestureRecognizerAccept = new TapGestureRecognizer();
            // Tapping SIGUIENTE fires CommandHidealert; the label is the overlay's only tap
            // target.
            tapGestureRecognizerAccept.SetBinding(TapGestureRecognizer.CommandProperty, "CommandHidealert");
            var lblAccept = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize= Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                FontAttributes= FontAttributes.Bold,
                Text= "SIGUIENTE"
            };
            lblAccept.GestureRecognizers.Add(tapGestureRecognizerAccept);
            sLAlert.Children.Add(lblTextAVailability);
            sLAlert.Children.Add(lblAccept);
            frmAlert.Content = sLAlert;
            sLFade.Children.Add(frmAlert);
            layout.Children.Add(sLFade);
            return layout;
        }

        /// <summary>
        /// Builds the custom top bar as a horizontal row: a centered title label and, at the end, a
        /// container whose tap fires CommandConfig. It returns the same layout.
        /// </summary>
        public StackLayout NavigationBarBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.CenterAndExpand;
            layout.Orientation = StackOrientation.Horizontal;
            layout.Spacing = 10;
            var sLContainerMenu = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15, 20, 15, 0)
            };
            var lblMenu = new Label
            {
                Text = "Datos de cuenta",
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            sLContainerMenu.Children.Add(lblMenu);
            var tapGestureRecognizerBack = new TapGestureRecognizer();
            // Bound to CommandConfig; the recognizer is attached to the container below, not to
            // the image.
            tapGestureRecognizerBack.SetBinding(TapGestureRecognizer.CommandProperty,"CommandConfig");

            var sLContainerButton = new StackLayout
            {
                Padding = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.End
            };
            // The image is embedded as a resource and created hidden, so the container's visible
            // content is empty unless IsVisible changes.
            var imgBackSearch= new Image
            {
                Source= ImageSource.FromResource("SolnoVio.Images.img_baster_bar_tools.png"),
                Aspect= Aspect.AspectFit,
                HorizontalOptions= LayoutOptions.Center,
                VerticalOptions= LayoutOptions.CenterAndExpand,
                IsVisible=false
            };
            sLContainerButton.Children.Add(imgBackSearch);
            // Taps are caught by the padded container, so its padding area responds even while the
            // image is hidden.
            sLContainerButton.GestureRecognizers.Add(tapGestureRecognizerBack);
            layout.Children.Add(sLContainerMenu);
            layout.Children.Add(sLContainerButton);
            return layout;
        }
    }
}
