/*
 * Builds, entirely in code, a registration page where the user types an email, can switch on a
 * second field for a code they already hold, and taps a send button. The constructor calls
 * NavigationBarBuilder, ScreenBuilder and buildOptions to fill three stacks, then places them at
 * fixed coordinates taken from Mclub.Screen inside one RelativeLayout. The entries, the switch and
 * the button bind by property name (TextEmail, TextCode, IsToggleCode, CommandSend), so those
 * names must exist on the VMValidation set as BindingContext. Showing the code field and changing
 * the prompt text happen in a local Toggled handler, not through the binding context.
 */
using System;
using Xamarin.Forms;
using SolnoVio.Helpers;
using SolnoVio.Components;
using Acr.UserDialogs;
using SolnoVio.ViewModels;
using Plugin.Messaging;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Plugin.Media;
using FFImageLoading.Forms;

namespace SolnoVio.Pages.Registry
{
    /// <summary>
    /// Page with no XAML; every control is created in the constructor and its builder methods, and
    /// its data and actions come only through bindings.
    /// </summary>
    public class PageValidation : ContentPage
    {
        /// <summary>
        /// Root container for the page; the four children are positioned on it with absolute
        /// constant constraints rather than relative ones.
        /// </summary>
        RelativeLayout bgLayout;
        /// <summary>
        /// The three stacks are created empty in the constructor and handed to their builders,
        /// which configure and fill them and return the same instance.
        /// </summary>
        StackLayout sLNavigation;
        StackLayout sLRoot;
        StackLayout sLOptions;
        public PageValidation()
        {
            Title = "Registro con correo";
            NavigationPage.SetHasNavigationBar(this, false);
            this.BackgroundColor = Color.White;

            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new StackLayout();
            sLOptions = new StackLayout();

            // The form area starts at y = 75, just under the 75-high navigation bar, and fills the
            // rest of the screen; for an 800-high screen it spans 75 to 800.
            bgLayout.Children.Add(ScreenBuilder(sLRoot),
                                  Constraint.Constant(0),
                                  Constraint.Constant(75),
                                  Constraint.Constant(Mclub.Screen.Width),
                                  Constraint.Constant(Mclub.Screen.Height - (double)75));

            // The button strip occupies the bottom 100 units and overlaps the form area; being
            // added later, it is drawn above it. On an 800-high screen it spans 700 to 800 and is
            // 10 narrower than the screen.
            bgLayout.Children.Add(buildOptions(sLOptions),
                Constraint.Constant(0),
                Constraint.Constant(Mclub.Screen.Height - 100),
                Constraint.Constant(Mclub.Screen.Width - 10),
                Constraint.Constant(100));

            // The navigation bar is drawn in the reserved band from y = 0 to 75.
            bgLayout.Children.Add(NavigationBarBuilder(sLNavigation),
            Constraint.Constant(0),
            Constraint.Constant(0),
            Constraint.Constant(Mclub.Screen.Width),
            Constraint.Constant(75));

            var strLinea = new StackLayout
            {
                BackgroundColor = ColorManager.UXGray,
            };

            // A 1-high gray strip at y = 75 acts as the separator between the bar and the form.
            bgLayout.Children.Add(strLinea, Constraint.Constant(0),
                                Constraint.Constant(75),
                                Constraint.Constant(Mclub.Screen.Width),
                                Constraint.Constant(1));

            // Set after all children exist; child elements inherit it, and that inheritance is how
            // the string-path bindings in the builders find their properties. It is given this
            // page's Navigation.
            this.BindingContext = new VMValidation(this.Navigation);

            this.Content = bgLayout;
        }

        public StackLayout NavigationBarBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.CenterAndExpand;
            layout.Orientation = StackOrientation.Horizontal;
            layout.Spacing = 10;

            var tapBack = new TapGestureRecognizer();
            // The system navigation bar is hidden in the constructor, so this tap on the back
            // image is the page's own way to pop itself off the navigation stack.
            tapBack.Command = new Command(async () => { await Navigation.PopAsync(); });

            var strLayBack = new StackLayout
            {
                Padding = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.Start
            };

            var imgBack = new Image
            {
                Source = 
                    ImageSource.FromResource("SolnoVio.Images.img_barback_.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsVisible = true
            };

            strLayBack.Children.Add(imgBack);

            strLayBack.GestureRecognizers.Add(tapBack);

            // Middle slot of the bar, centered between the back and settings slots.
            var lblTitle = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15, 20, 15, 0),
            };

            var label = new Label
            {
                Text = "Registro con correo",
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            lblTitle.Children.Add(label);

            // This recognizer has no command and the image in its slot starts hidden, so the right
            // slot only takes up its padded width and tapping it does nothing.
            var tapSetting = new TapGestureRecognizer();

            var strLaysetting = new StackLayout
            {
                Padding = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.End
            };

            var imgsetting = new Image
            {
                Source =
                    ImageSource.FromResource("SolnoVio.Images.img_baster_bar_tools.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsVisible = false
            };

            strLaysetting.Children.Add(imgsetting);
            strLaysetting.GestureRecognizers.Add(tapSetting);

            layout.Children.Add(strLayBack);
            layout.Children.Add(lblTitle);
            layout.Children.Add(strLaysetting);

            return layout;
        }

        public StackLayout ScreenBuilder(StackLayout layout)
        {

            layout.Orientation = StackOrientation.Vertical;
            // A uniform padding of 20 on every side of the form column.
            layout.Padding = (double)20;
            layout.Spacing = 10;

            var lblCodeAct = new Label
            {
                Text = "Te enviaremos un código de activación para verificar que realmente eres tú",
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray
            };

            var strlayoutEmail = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            var strlayoutEmailChild = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };

            var lblEmail = new Label
            {
                Text = "Ingresa tu correo electrónico:",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };

            var imgcheck = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_email.png"),
                WidthRequest = 30,
                HeightRequest = 30,
                IsVisible = false,
            };

            var frmEmail = new Frame
            {
                CornerRadius = 5,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BorderColor = ColorManager.UXGray,
                Padding = Device.RuntimePlatform == Device.iOS ? new Thickness(10, 15, 0, 15) : new Thickness(10, 5, 0, 5),
            };

            var cstEntryEmail = new CustomEntry
            {
                Placeholder = "micorreo@gmail.com",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Keyboard = Keyboard.Email,
            };

            // Entry.Text binds two-way by default, so what the user types is written to TextEmail
            // on the binding context.
            cstEntryEmail.SetBinding(Entry.TextProperty, "TextEmail");

            frmEmail.Content = cstEntryEmail;

            strlayoutEmailChild.Children.Add(imgcheck);
            strlayoutEmailChild.Children.Add(lblEmail);
            strlayoutEmailChild.Children.Add(frmEmail);

            strlayoutEmail.Children.Add(strlayoutEmailChild);

            layout.Children.Add(lblCodeAct);
            layout.Children.Add(strlayoutEmail);

            var strlayoutCode = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };

            var lblCode = new Label
            {
                Text = "Tengo un código",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            // The switch chooses between the two modes: off asks for a code to be sent, on means
            // the user types a code they already have.
            var swtCode = new Switch
            {
                HorizontalOptions = LayoutOptions.End,
                OnColor = ColorManager.UIKitPurple,
                VerticalOptions = LayoutOptions.Center,
            };

            // Two-way, so the view model receives each toggle and can also set the switch's state
            // itself.
            swtCode.SetBinding(Switch.IsToggledProperty, "IsToggleCode", BindingMode.TwoWay);

            strlayoutCode.Children.Add(lblCode);
            strlayoutCode.Children.Add(swtCode);

            layout.Children.Add(strlayoutCode);

            var strlayoutTextCode = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // Starts hidden to match a switch that starts off. If IsToggleCode is already true
            // when BindingContext is assigned, the switch's state change raises Toggled, which
            // then shows this frame.
            var frmCode = new Frame
            {
                IsVisible = false,
                CornerRadius = 5,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BorderColor = ColorManager.UXGray,
                Padding = Device.RuntimePlatform == Device.iOS ? new Thickness(10, 15, 0, 15) : new Thickness(10, 5, 0, 5),
            };

            var cstEntryTextCode = new CustomEntry
            {
                Placeholder = "Código",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Keyboard = Keyboard.Text,
            };

            // The typed code goes to TextCode even when the frame is hidden; hiding it does not
            // clear the value.
            cstEntryTextCode.SetBinding(Entry.TextProperty, "TextCode");

            frmCode.Content = cstEntryTextCode;

            strlayoutTextCode.Children.Add(frmCode);

            // Keeps the code frame and the top prompt in step with the switch: on shows the field
            // and says the code and email will be validated, off hides it and says a code will be
            // sent.
            swtCode.Toggled += (sender, e) =>
            {
                frmCode.IsVisible = e.Value;
                if (!e.Value)
                {
                    lblCodeAct.Text = "Te enviaremos un código de activación para verificar que realmente eres tú";
                }
                else
                {
                    lblCodeAct.Text = "Validaremos el código y el correo electrónico para verificar que realmente eres tú";
                }
            };

            layout.Children.Add(strlayoutTextCode);
            return layout;
        }

        /// <summary>
        /// Holds the single action button; its padding of 20 on the left, right and top sits inside
        /// the 100-high strip given in the constructor.
        /// </summary>
        public StackLayout buildOptions(StackLayout layout)
        {
            var strLayParent = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(20, 20, 20, 0),
                Spacing = 15,
            };

            // The button's label is "Enviar" and its tap runs whatever command CommandSend
            // resolves to on the inherited binding context.
            var btnCancel = buttons("Enviar", "CommandSend", ColorManager.UIKitAqua);

            strLayParent.Children.Add(btnCancel);

            layout.Children.Add(strLayParent);

            return layout;
        }

        /// <summary>
        /// Makes a tappable Frame that looks like a button: a colored rounded box around a fixed
        /// 297 by 52.2 stack holding bold white centered text. The binding argument is a property
        /// path, not a command, and is resolved later against the page's BindingContext.
        /// </summary>
        private Frame buttons(string text, string binding, Color color)
        {

            var frmContainer = new Frame
            {
                CornerRadius = 5,
                BackgroundColor = color,
                Padding = 0,
                HasShadow = false
            };

            var strLayVContainer = new StackLayout
            {
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };

            var lblTxtButton = new Label
            {
                Text = text,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
            };

            strLayVContainer.Children.Add(lblTxtButton);

            frmContainer.Content = strLayVContainer;

            var tapCachePet = new TapGestureRecognizer();
            // Binding the Command by path means the tap does nothing until BindingContext reaches
            // this recognizer and the named property yields a command.
            tapCachePet.SetBinding(TapGestureRecognizer.CommandProperty, binding);

            // The recognizer goes on the outer frame, so a tap anywhere on the colored box, not
            // just on the text, runs the command.
            frmContainer.GestureRecognizers.Add(tapCachePet);

            return frmContainer;
        }

    }
}
