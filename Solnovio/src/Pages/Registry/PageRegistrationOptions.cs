/*
 * Builds a registration options page entirely in code. A RelativeLayout stacks three pieces at
 * fixed positions taken from Mclub.Screen: a scrolling-free body below a 75-unit top bar, the bar
 * itself, and a 1-unit gray divider. The body holds a logo, sign-up buttons, a terms checkbox row
 * and a note. Taps on body controls are bound by property name to commands on
 * VMRegistrationOptions, which becomes the BindingContext only after every view is built. An Apple
 * sign-up button is added only when a platform sign-in service is registered and reports itself
 * available.
 */
using System;
using System.Runtime.CompilerServices;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.ViewModels;
using Xamarin.Forms;

namespace SolnoVio.Pages.Registry
{
    public class PageRegistrationOptions : ContentPage
    {

        /// <summary>
        /// Body container, filled and returned by ScreenBuilder.
        /// </summary>
        StackLayout slRoot;
        /// <summary>
        /// Top-bar container, filled and returned by NavigationBarBuilder.
        /// </summary>
        StackLayout sLNavigation;
        /// <summary>
        /// Root layout; every child's position and size is a constant fixed at construction, so
        /// nothing is recomputed if the screen size changes later.
        /// </summary>
        RelativeLayout bgLayout;

        public PageRegistrationOptions()
        {
            // ScreenBuilder sets the same padding of 20 again, so this value is not the only place
            // it is set.
            slRoot = new StackLayout { Padding = new Thickness(20) };
            sLNavigation = new StackLayout();
            // The system navigation bar is hidden because the page draws its own bar and back
            // button.
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.White;
            bgLayout = new RelativeLayout();

            this.Title = "Registro";

            // The body starts at y = 75, just below the bar, and gets the rest of the height; for
            // a screen height of 800 it is 725 tall.
            bgLayout.Children.Add(ScreenBuilder(slRoot), Constraint.Constant(0), Constraint.Constant(75), heightConstraint: Constraint.Constant(Mclub.Screen.Height - 75), widthConstraint: Constraint.Constant(Mclub.Screen.Width));

            // The bar is added after the body, so it is drawn above it in z-order.
            bgLayout.Children.Add(NavigationBarBuilder(sLNavigation), Constraint.Constant(0), Constraint.Constant(0), heightConstraint: Constraint.Constant(75), widthConstraint: Constraint.Constant(Mclub.Screen.Width));

            StackLayout line = new StackLayout { BackgroundColor = ColorManager.UXGray };
            // The divider is added last and sits at y = 75, overlapping the body's top edge by one
            // unit.
            bgLayout.Children.Add(line, Constraint.Constant(0), Constraint.Constant(75), heightConstraint: Constraint.Constant(1), widthConstraint: Constraint.Constant(Mclub.Screen.Width));

            // The view model receives this page's INavigation so its commands can push or pop
            // pages. Setting the context here, after all SetBinding calls, lets every bound
            // command and source resolve when the context propagates to the children.
            this.BindingContext = new VMRegistrationOptions(this.Navigation);
            this.Content = bgLayout;
        }
        /// <summary>
        /// Fills the given layout in place and returns it: back button on the left, centered title,
        /// and a hidden image slot on the right.
        /// </summary>
        public StackLayout NavigationBarBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.CenterAndExpand;
            layout.Orientation = StackOrientation.Horizontal;
            layout.Spacing = 10;

            TapGestureRecognizer gtbackmenu = new TapGestureRecognizer();
            gtbackmenu.Command = new Command(async () =>
            {
                // Tapping the back image removes this page from the navigation stack.
                await Navigation.PopAsync();
            });
            // The top padding of 20 pushes the icon toward the lower part of the 75-unit bar.
            StackLayout imgBackMenuLayout = new StackLayout { Padding = new Thickness(10, 20, 10, 0), HorizontalOptions = LayoutOptions.Start };
            Image imgbackmenu = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_barback_.png"), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand, IsVisible = true };
            imgBackMenuLayout.Children.Add(imgbackmenu);
            imgBackMenuLayout.GestureRecognizers.Add(gtbackmenu);

            StackLayout lb = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(15, 20, 15, 0) };
            Label lbl = new Label { Text = "Registro", TextColor = Color.Gray, VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };

            lb.Children.Add(lbl);

            TapGestureRecognizer gtsearchlocation = new TapGestureRecognizer();
            // The right slot uses the same padding as the left one, and its image starts hidden.
            StackLayout imgSearchLocationLayout = new StackLayout { Padding = new Thickness(10, 20, 10, 0), HorizontalOptions = LayoutOptions.End };
            Image imgsearchlocation = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_baster_bar_tools.png"), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand, IsVisible = false };
            imgSearchLocationLayout.Children.Add(imgsearchlocation);
            imgSearchLocationLayout.GestureRecognizers.Add(gtsearchlocation);

            layout.Children.Add(imgBackMenuLayout);
            layout.Children.Add(lb);
            layout.Children.Add(imgSearchLocationLayout);

            return layout;
        }
        /// <summary>
        /// Fills the given layout in place and returns it, with logo, buttons, terms row and
        /// confidentiality note in vertical order.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {

            layout.BackgroundColor = Color.White;
            layout.Padding = 20;
            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 10;

            // The bottom padding scales with the screen; a height of 800 gives 40 units below the
            // logo.
            StackLayout sllogo = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(0, 10, 0, Mclub.Screen.Height*0.05)};

            Image imglogo = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_quaterix.png"), WidthRequest = 148.5, HeightRequest = 136.8, HorizontalOptions = LayoutOptions.Center, VerticalOptions= LayoutOptions.Center };
            sllogo.Children.Add(imglogo);

            StackLayout sl = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Spacing = 15, Padding = new Thickness(0, 0, 0, 0) };

            TapGestureRecognizer gtemailregister = new TapGestureRecognizer();
            // The command is looked up by name on the view model once the BindingContext is set.
            gtemailregister.SetBinding(TapGestureRecognizer.CommandProperty, "CommandRegistryEmail");

            Image imgemailregister = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_registryemail.png"), WidthRequest = 297, HeightRequest = 52.2, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center};
            imgemailregister.GestureRecognizers.Add(gtemailregister);

            TapGestureRecognizer gtfacebookregister = new TapGestureRecognizer();
            gtfacebookregister.SetBinding(TapGestureRecognizer.CommandProperty, "CommandRegistryFacebook");

            Image imgfacebookregister = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_registryfacebook.png"), WidthRequest = 297, HeightRequest = 52.2, HorizontalOptions = LayoutOptions.Center, VerticalOptions= LayoutOptions.Center };
            imgfacebookregister.GestureRecognizers.Add(gtfacebookregister);

            // Each frame from buttons binds its tap to the named view model command, so these
            // frames are the tap targets added to the layout.
            Frame btnregistryemail = buttons("Registro con e-mail", "CommandRegistryEmail", ColorManager.UIKitAqua);

            Frame btnregistryfacebook = buttons("Registro con Facebook", "CommandRegistryFacebook", ColorManager.UIKitFB);

            sl.Children.Add(btnregistryemail);

            // DependencyService.Get returns null when no platform implementation is registered.
            // The null check and IsAvailable together decide whether the Apple option appears.
            // Button order is e-mail, then Apple if present, then Facebook.
            var signInService = Xamarin.Forms.DependencyService.Get<IPlatformSignInService>();

            if (signInService != null && signInService.IsAvailable) {
                Frame btnregistryapple = buttons("\uF8FF Registrarse con Apple", "AppleSignInCommand", Color.Black);

                sl.Children.Add(btnregistryapple);
            }

            sl.Children.Add(btnregistryfacebook);

            StackLayout slt = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, Padding = 5, Orientation = StackOrientation.Horizontal };

            // The switch is hidden but keeps IsToggledTerms bound. The visible checkbox is the
            // image below, whose source comes from SourceCheckBox.
            Switch switch1 = new Switch { IsVisible = false };
            switch1.SetBinding(Switch.IsToggledProperty, "IsToggledTerms");

            TapGestureRecognizer gtacceptterms = new TapGestureRecognizer();
            gtacceptterms.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCheckTerms");

            Image imgacceptterms = new Image { Aspect = Aspect.AspectFit, HeightRequest = 30 };
            imgacceptterms.SetBinding(Image.SourceProperty, "SourceCheckBox");
            imgacceptterms.GestureRecognizers.Add(gtacceptterms);

            Label lblaccept = new Label { Text = "Acepto", VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
            // The same recognizer is attached to both the checkbox image and the "Acepto" label,
            // so tapping either runs CommandCheckTerms.
            lblaccept.GestureRecognizers.Add(gtacceptterms);

            TapGestureRecognizer gttermsconditions = new TapGestureRecognizer();
            gttermsconditions.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConditions");

            Label lbltermsconditions = new Label { Text = "Términos y Condiciones.", VerticalTextAlignment = TextAlignment.Center, TextColor = ColorManager.UIKitAqua, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
            // Only the link-colored text opens the conditions, through CommandConditions.
            lbltermsconditions.GestureRecognizers.Add(gttermsconditions);

            slt.Children.Add(imgacceptterms);
            slt.Children.Add(switch1);
            slt.Children.Add(lblaccept);
            slt.Children.Add(lbltermsconditions);

            Label lblconfidential = new Label { Text = "Tus datos son confidenciales y están siempre seguros.", VerticalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };

            layout.Children.Add(sllogo);
            layout.Children.Add(sl);
            layout.Children.Add(slt);
            layout.Children.Add(lblconfidential);

            return layout;
        }

        /// <summary>
        /// Builds a rounded, flat, colored frame holding a bold white centered label. Its 297 ×
        /// 52.2 content size matches the image buttons above. The tap command binds to the given
        /// path on whatever BindingContext the frame inherits, so the page's view model must expose
        /// a command under that name.
        /// </summary>
        private Frame buttons(string text, string binding, Color color)
        {
            Frame frame = new Frame
            {
                CornerRadius = 5,
                BackgroundColor = color,
                Padding = 0,
                HasShadow = false,
            };

            StackLayout frameContent = new StackLayout
            {
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };

            Label label = new Label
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

            frameContent.Children.Add(label);
            // The label sits inside a sized StackLayout, so the frame takes that fixed size rather
            // than stretching to the label.
            frame.Content = frameContent;

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, binding);
            frame.GestureRecognizers.Add(tapGestureRecognizer);
            return frame;
        }

        /// <summary>
        /// Pops the current page, like the back-bar tap. Being async void, callers cannot await it,
        /// and an exception from PopAsync surfaces on the synchronization context instead of to the
        /// caller.
        /// </summary>
        async void dyk()
        {
            await Navigation.PopAsync();
        }
    }
}
