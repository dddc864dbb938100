/*
 * Builds a Xamarin.Forms screen for entering and submitting an account activation code, laid out
 * by hand on one RelativeLayout using fixed screen coordinates. The constructor has three builder
 * methods fill preallocated StackLayouts: a top bar, a body with a code entry, and a bottom button
 * area. It then places them at absolute positions and assigns a VMValidationCodeB2B as the
 * BindingContext. The entry's text and the button's tap command are bound by path name only
 * ("TextCode" and "CommandSend"), so both depend on that view model exposing those properties.
 */
using System;
using System.Windows.Input;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.ViewModels.ValidationCode;
using Xamarin.Forms;

namespace SolnoVio.Pages.ValidationCode
{
    public class PageValidationCodeB2B : ContentPage
    {
        /// <summary>
        /// Root container. Every section is positioned with constant constraints computed once from
        /// Melveto.Screen at construction, so the layout does not react to later size changes.
        /// </summary>
        RelativeLayout bgLayout;
        /// <summary>
        /// Each of these three stacks is created at field initialisation and handed to a builder,
        /// which configures it, adds children, and returns the same instance for placement.
        /// </summary>
        StackLayout sLNavigation = new StackLayout();
        StackLayout sLRoot = new StackLayout();
        StackLayout sLOptions = new StackLayout();
        public PageValidationCodeB2B()
        {
            Title = "Activar cuenta";
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.White;
            bgLayout = new RelativeLayout();

            // The body starts just under the 75-unit bar and fills the rest of the height. For
            // example, with a screen height of 800 it spans y 75 to 800, a height of 725.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(75), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 75));
            // The button area covers the bottom 100 units. With a height of 800 it spans y 700 to
            // 800, overlapping the end of the body. Because it is added after the body, it is
            // drawn on top of it.
            bgLayout.Children.Add(buildOptions(sLOptions), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Height - 100), Constraint.Constant(Melveto.Screen.Width - 10), Constraint.Constant(100));
            // The bar is added after the body and options, so it sits above them in drawing order
            // across its 0 to 75 band.
            bgLayout.Children.Add(NavigationBarBuilder(sLNavigation), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(75));
            var lineApp = new StackLayout
            {
                BackgroundColor = ColorManager.UXGray
            };
            // A 1-unit grey separator at y 75, added last so it shows on top of the bar and body
            // edges.
            bgLayout.Children.Add(lineApp, Constraint.Constant(0), Constraint.Constant(75), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(1));

            // The context is set after the children exist. The bindings declared in ScreenBuilder
            // and buttons resolve against this view model through context inheritance. The page's
            // Navigation is passed in so the view model can move between pages.
            BindingContext = new VMValidationCodeB2B(Navigation);
            var content = bgLayout;
            Content = content;
        }

        public StackLayout NavigationBarBuilder(StackLayout layout)
        {
            // Configures the passed-in stack as a horizontal row: back control, centred title,
            // tools slot.
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.CenterAndExpand;
            layout.Orientation = StackOrientation.Horizontal;
            layout.Spacing = 10;

            var backTap = new TapGestureRecognizer();
            // Tapping the back image pops this page off the navigation stack.
            backTap.Command = new Command(async () => {
                await Navigation.PopAsync();
            });

            var backLayout = new StackLayout
            {
                Padding = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.Start,
                Children = 
                {
                    new Image
                    {
                        // Loaded as an embedded resource by its manifest name, so the string must
                        // match the resource name in the assembly exactly.
                        Source = ImageSource.FromResource("SolnoVio.Images.img_barback_.png"),
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions= LayoutOptions.CenterAndExpand,
                        IsVisible = true
                    }
                },
                GestureRecognizers = { backTap }
            };

            var titleNavigator = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15, 20, 15, 0),
                Children =
                {
                    new Label
                    {
                        Text = "Activar cuenta",
                        TextColor = Color.Gray,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                    }
                },
            };

            var infoTap = new TapGestureRecognizer();
            var toolsLayout = new StackLayout
            {
                Padding = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.End,
                Children =
                {
                    new Image
                    {
                        Source = ImageSource.FromResource("SolnoVio.Images.img_baster_bar_tools.png"),
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions= LayoutOptions.CenterAndExpand,
                        IsVisible = false
                    }
                },
                GestureRecognizers = { infoTap }
            };

            // Insertion order fixes the left-to-right order of the bar items. The title's
            // CenterAndExpand takes the leftover width between the Start and End items.
            layout.Children.Add(backLayout);
            layout.Children.Add(titleNavigator);
            layout.Children.Add(toolsLayout);

            return layout;
        }

        /// <summary>
        /// Fills the body stack with an instruction label and a bordered frame holding the code
        /// entry.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;


            var label = new Label
            {
                Text = "Verificaremos el código ingresado para revisar que sea válido.",
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray
            };

            var frameLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 20, 0, 0)
            };

            var loayoutUsername = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };
            var frmUsername = new Frame
            {
                CornerRadius = 5,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BorderColor = ColorManager.UXGray,
                Padding = Device.RuntimePlatform == Device.iOS ? new Thickness(10, 15, 0, 15) : new Thickness(10, 5, 0, 5),
                Content = new CustomEntry
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Keyboard = Keyboard.Email,
                }
            };
            // Entry.Text binds two-way by default, so typed text is written to the view model's
            // TextCode, and TextCode changes are shown in the field.
            frmUsername.Content.SetBinding(Entry.TextProperty, "TextCode");
            loayoutUsername.Children.Add(frmUsername);

            frameLayout.Children.Add(loayoutUsername);
            layout.Children.Add(label);
            layout.Children.Add(frameLayout);

            return layout;
        }

        /// <summary>
        /// Wraps a single padded column of buttons into the options stack and returns that stack.
        /// </summary>
        public StackLayout buildOptions(StackLayout layout)
        {
            var contenidBtns = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 15,
                Padding = new Thickness(20, 20, 20, 0),
            };

            // The second argument is a binding path, not a label. The button's tap runs whatever
            // command CommandSend returns on the view model.
            var btnActivate = buttons("Activar", "CommandSend", ColorManager.UIKitAqua);

            contenidBtns.Children.Add(btnActivate);

            layout.Children.Add(contenidBtns);
            return layout;
        }

        /// <summary>
        /// Builds a tappable coloured frame that acts as a button. With zero padding, the frame's
        /// size comes from the fixed 297 by 52.2 inner stack. The frame has no click event of its
        /// own, so taps are handled by a gesture recognizer.
        /// </summary>
        private Frame buttons(string text, string binding, Color color)
        {
            var frmbutton = new Frame
            {
                CornerRadius = 5,
                BackgroundColor = color,
                Padding = 0,
                HasShadow = false,
                Content = new StackLayout
                {
                    WidthRequest = 297,
                    HeightRequest = 52.2,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,

                    Children =
                    {
                        new Label
                        {
                            Text = text,
                            TextColor = Color.White,
                            FontAttributes = FontAttributes.Bold,
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            HorizontalTextAlignment=TextAlignment.Center,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            VerticalTextAlignment=TextAlignment.Center
                        }
                    }
                }
            };

            var gesture = new TapGestureRecognizer();
            // The recognizer inherits the page's BindingContext through the frame. Its Command
            // therefore resolves the given path on VMValidationCodeB2B, and the tap does nothing
            // if that path yields no command.
            gesture.SetBinding(TapGestureRecognizer.CommandProperty, binding);
            frmbutton.GestureRecognizers.Add(gesture);

            return frmbutton;
        }

        async void dtd()
        {
            await Navigation.PopAsync();
        }
    }
}
