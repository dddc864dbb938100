/*
 * Builds the app's opening session screen in code: a white vertical stack holding a logo, two
 * colored tappable buttons and a privacy link, placed in a RelativeLayout sized to the full screen
 * with the navigation bar hidden. The constructor calls ScreenBuilder to fill the stack, and
 * ScreenBuilder calls buttons for each tappable frame. No control handles taps itself. Each tap
 * recognizer binds its Command by name to a property of the VMInitSession set as BindingContext,
 * which is given the page's Navigation.
 */
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.ViewModels;
using Xamarin.Forms;

namespace SolnoVio.Pages.Session
{
    public class PageInitSession : ContentPage
    {
        StackLayout slRoot;
        RelativeLayout rlRoot;
        public StackLayout buttonRegsitrarme;
        public StackLayout buttonAcceder;

        public PageInitSession()
        {
            // An integer padding converts implicitly to a uniform Thickness, so this is 20 on
            // every side.
            slRoot = new StackLayout { Padding = (20) };
            
            rlRoot = new RelativeLayout();
            NavigationPage.SetHasNavigationBar(this, false);
            // Width and height are constants read once from Mclub.Screen, so the stack keeps these
            // dimensions even if the page's size changes later.
            rlRoot.Children.Add((ScreenBuilder(slRoot)),
				xConstraint: Constraint.Constant(0),
				yConstraint: Constraint.Constant(0),
				widthConstraint: Constraint.Constant(Mclub.Screen.Width),
				heightConstraint: Constraint.Constant(Mclub.Screen.Height));

            // The tap recognizers built in ScreenBuilder hold only property names. They resolve
            // once this context is assigned, because BindingContext flows down to every child of
            // Content.
            this.BindingContext = new VMInitSession(Navigation);
			Content = rlRoot;
		}

        /// <summary>
        /// Fills and returns the same layout instance it is given rather than a new one, so the
        /// constructor's slRoot and the returned view are one object.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.BackgroundColor = Color.White;
            layout.Orientation = StackOrientation.Vertical;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.Spacing = 10;

            var slTop = new StackLayout {HorizontalOptions = LayoutOptions.FillAndExpand};
            // Top and bottom padding scale with screen height. On an 800-unit-tall screen the logo
            // gets 96 units above it and 80 below.
            slTop.Padding = (new Thickness(0,(Mclub.Screen.Height * 0.12), 0, (Mclub.Screen.Height * 0.1)));
            var imgLogo = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_quaterix.png"),
                WidthRequest = 148.5,
                HeightRequest = 136.8,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            slTop.Children.Add(imgLogo);

            var slButtons = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = (new Thickness(0, 0, 0, 0)),
                Spacing = 15
            };

            var imgRegistry = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_registry.png"),
                WidthRequest = 297,
                HeightRequest = 52.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            TapGestureRecognizer tapImgLogin = new TapGestureRecognizer();
            tapImgLogin.SetBinding(TapGestureRecognizer.CommandProperty, "CommandRegistry");
            imgRegistry.GestureRecognizers.Add(tapImgLogin);

            // Order of addition sets order on screen: Acceder sits above Registrarme, 15 units
            // apart from the slButtons spacing.
            var bttSignIn = buttons("Acceder", "CommandAccess", ColorManager.UIKitPurple);
            var bttSignUp = buttons("Registrarme", "CommandRegistry", ColorManager.UIKitAqua);           
            slButtons.Children.Add(bttSignIn);
            slButtons.Children.Add(bttSignUp);

			// EndAndExpand lets the label take the leftover vertical space and sit at its bottom,
			// which keeps the privacy link near the foot of the screen.
			var privacyLink = new Label
			{
				Text = "Leer Aviso de privacidad",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
				VerticalOptions = LayoutOptions.EndAndExpand,
				TextColor = ColorManager.UIKitAqua
			};
            TapGestureRecognizer tapNavigatePrivacy = new TapGestureRecognizer();
			tapNavigatePrivacy.SetBinding(TapGestureRecognizer.CommandProperty, "CommandPrivacy");
			privacyLink.GestureRecognizers.Add(tapNavigatePrivacy);

			layout.Children.Add(slTop);
            layout.Children.Add(slButtons);
			layout.Children.Add(privacyLink);

			return layout;
        }

        /// <summary>
        /// Wraps a bold white label in a fixed 297 by 52.2 stack inside a rounded frame with no
        /// padding, and binds a tap on the frame to the named command.
        /// </summary>
        private Frame buttons(string text, string binding, Color color)
        {
            Frame frame = new Frame
            {
                BackgroundColor = color,
                CornerRadius = 5,
                Padding = 0,
                HasShadow = false
            };


            StackLayout buttonContainer = new StackLayout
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
                VerticalTextAlignment = TextAlignment.Center
            };

            buttonContainer.Children.Add(label);
            frame.Content = buttonContainer;
            // The recognizer is attached to the frame, not the label, so a tap anywhere on the
            // colored area fires the command.
            TapGestureRecognizer tapGesture = new TapGestureRecognizer();

            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, binding);
            frame.GestureRecognizers.Add(tapGesture);

            return frame;
        }
    }
}
