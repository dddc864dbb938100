/*
 * Builds the sign-in screen in code: a form with user and password entries, forgot-password and
 * unlock-account links, and a column of tappable button frames. Each input and action is wired
 * through a string binding path that resolves against the VMSignIn set as BindingContext, so the
 * page holds no sign-in logic itself. The constructor clears stored cards, builds the layout
 * through ScreenBuilder, and places it in a RelativeLayout sized to the screen. Only then does it
 * assign the view model, and the bindings created earlier resolve once that context reaches the
 * child views.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.Pages.Session
{
    public class PageSignIn : ContentPage
    {
        /// <summary>
        /// Full-screen host whose single child, the built form, is pinned at the origin.
        /// </summary>
        RelativeLayout bgLayout;
        StackLayout sLNavigation;
        /// <summary>
        /// Root column that ScreenBuilder fills and returns.
        /// </summary>
        StackLayout sLRoot;

        public PageSignIn()
        {
            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new StackLayout();

            // Called on every construction of the page, before any view is built and before the
            // view model exists.
            Accesibility.ClearCreditCards();

            Title = ("Acceder");
            BackgroundColor = Color.White;
            // Constant constraints fix the child at (0,0) with the screen width and height read at
            // construction time; they are not recomputed, so a later change in those values does
            // not resize the form.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            // Set after ScreenBuilder has created every binding; Xamarin.Forms passes
            // BindingContext down to child views, so those pending bindings resolve here. The view
            // model gets this page's INavigation.
            BindingContext = new VMSignIn(Navigation);
            View content = bgLayout;
            Content = content;
        }
        /// <summary>
        /// Fills and returns the passed-in layout rather than creating a new one: the form stack
        /// comes first and the button stack below it, with 20 padding around them and 10 spacing
        /// between.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;
            StackLayout sLform = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 20
            };
            // The 20-unit top padding separates the first field from the top of the form.
            StackLayout sLuserName = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            StackLayout sLEntryUser = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };
            Image image = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_email.png"),
                WidthRequest = 30,
                HeightRequest = 30,
            };
            CustomEntry eUser = new CustomEntry
            {
                Placeholder = "Usuario o correo electrónico",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };
            // Entry.Text binds two-way by default, so typed text flows into the view model's
            // TextUserName and changes there show in the field.
            eUser.SetBinding(Entry.TextProperty, "TextUserName");
            sLEntryUser.Children.Add(image);
            sLEntryUser.Children.Add(eUser);
            // A filled StackLayout one unit high serves as the underline beneath the entry row.
            StackLayout sLineUserName = new StackLayout
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXGray
            };
            sLuserName.Children.Add(sLEntryUser);
            sLuserName.Children.Add(sLineUserName);
            StackLayout sLPassword = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 0, 0, 00),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            StackLayout sLEntryPassword = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };
            Image image2 = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_padlock.png"),
                WidthRequest = 30,
                HeightRequest = 30
            };
            // IsPassword only masks what is shown; the bound value is still the plain text.
            CustomEntry ePassword = new CustomEntry
            {
                Placeholder = "Contraseña",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                IsPassword = true
            };
            // Feeds TextPassword on the view model the same way the user field feeds TextUserName.
            ePassword.SetBinding(Entry.TextProperty, "TextPassword");
            sLEntryPassword.Children.Add(image2);
            sLEntryPassword.Children.Add(ePassword);
            StackLayout sLlinePassword = new StackLayout
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXGray
            };
            sLPassword.Children.Add(sLEntryPassword);
            sLPassword.Children.Add(sLlinePassword);
            // A Label has no command of its own, so a tap on it reaches CommandForgotPassword
            // through this recognizer.
            var tapGestureRecognizerForgotPassword = new TapGestureRecognizer();
            tapGestureRecognizerForgotPassword.SetBinding(TapGestureRecognizer.CommandProperty, "CommandForgotPassword");
            Label lbForgotPassword = new Label
            {
                Text = "Olvidé mi contraseña",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitAqua
            };
            lbForgotPassword.GestureRecognizers.Add(tapGestureRecognizerForgotPassword);
            sLform.Children.Add(sLuserName);
            sLform.Children.Add(sLPassword);
            sLform.Children.Add(lbForgotPassword);
            var tapGestureRecognizerUnlock = new TapGestureRecognizer();
            tapGestureRecognizerUnlock.SetBinding(TapGestureRecognizer.CommandProperty, "UnlockAccountCommand");
            Label bUnlockAccount = new Label
            {
                Text = "Desbloquear cuenta",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitAqua
            };
            bUnlockAccount.GestureRecognizers.Add(tapGestureRecognizerUnlock);
            // Shown only while the view model's IsAccountLocked is true; when hidden, the label
            // takes no space in the form stack.
            bUnlockAccount.SetBinding(Label.IsVisibleProperty, "IsAccountLocked");
            sLform.Children.Add(bUnlockAccount);
            StackLayout sOptionsButtons = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
                Spacing = 15,
            };
            var tapGestureRecognizerSignIn = new TapGestureRecognizer();
            tapGestureRecognizerSignIn.SetBinding(TapGestureRecognizer.CommandProperty, "CommandSignIn");
            Image singInImg = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_signin.png"),
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            singInImg.GestureRecognizers.Add(tapGestureRecognizerSignIn);
            var tapGestureRecognizerSignInFacebook = new TapGestureRecognizer();
            tapGestureRecognizerSignInFacebook.SetBinding(TapGestureRecognizer.CommandProperty, "CommandSignInFacebook");
            Image singInFbImg = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_siginfb.png"),
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            singInFbImg.GestureRecognizers.Add(tapGestureRecognizerSignInFacebook);
            // Added first, so the primary sign-in button always sits at the top of the button
            // column.
            var buttonLogin = buttons("Iniciar Sesión", "CommandSignIn", ColorManager.UIKitAqua);
            sOptionsButtons.Children.Add(buttonLogin);

            // DependencyService.Get returns null when no platform implementation is registered.
            // The null check and IsAvailable together therefore decide whether a third button
            // appears; otherwise the column holds only two buttons.
            var appleService = DependencyService.Get<IPlatformSignInService>();
            if (appleService != null && appleService.IsAvailable)
            {
                // Inserted between the primary and Facebook buttons only when the service check
                // passes, and bound to AppleSignInCommand.
                var appleButton = buttons("\uF8FF Iniciar sesión con Apple", "AppleSignInCommand", Color.Black);
                sOptionsButtons.Children.Add(appleButton);
            }

            // Added last in every case, so it sits at the bottom of the column.
            var btnFacebook = buttons("Iniciar con Facebook", "CommandSignInFacebook", ColorManager.UIKitFB);
            sOptionsButtons.Children.Add(btnFacebook);
            // The order of these two calls fixes the on-screen order: form above, buttons below.
            layout.Children.Add(sLform);
            layout.Children.Add(sOptionsButtons);
            return layout;
        }
        /// <summary>
        /// Builds one flat, rounded button as a Frame around a centred label. The binding argument
        /// is a path on the inherited BindingContext, not a command instance, so a path the view
        /// model lacks leaves the tap doing nothing.
        /// </summary>
        Frame buttons(string text, string binding, Color color)
        {
            // Zero padding lets the inner stack fill the frame, so the coloured area matches the
            // inner stack's 297 by 52.2 request.
            Frame boton_login = new Frame()
            {
                CornerRadius = 5,
                BackgroundColor = color,
                Padding = 00,
                HasShadow = false
            };
            StackLayout internal_login = new StackLayout()
            {
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The size comes from the platform's Medium named size for Label, so it can differ
            // between devices.
            Label lb_login = new Label()
            {
                Text = text,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The recognizer is attached to the Frame rather than the label, so a tap anywhere
            // inside the rounded area fires the bound command.
            var tapGestureRecognizerlbLogin = new TapGestureRecognizer();
            tapGestureRecognizerlbLogin.SetBinding(TapGestureRecognizer.CommandProperty, binding);
            internal_login.Children.Add(lb_login);
            boton_login.Content = internal_login;
            boton_login.GestureRecognizers.Add(tapGestureRecognizerlbLogin);
            return boton_login;
        }
    }
}
