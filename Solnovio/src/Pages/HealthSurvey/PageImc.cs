/*
 * Builds, in code, a health-questionnaire screen: a form for age, weight, height, blood type and
 * an IMC readout, with every value bound by property name to a VMImc instance that is the page's
 * BindingContext. The constructor places the form in a RelativeLayout sized from Melveto.Screen.
 * For users with a membership id, it stacks a dimmed alert overlay on top of the form, and the
 * overlay's visibility and both of its buttons are bound to the same view model. buildNavBar can
 * add a custom header to that same layout, and the header's avatar opens a family popup. The three
 * layout fields and bind are the only state these methods share.
 */
using System;
using Xamarin.Forms;

using SolnoVio.Implementations;
using SolnoVio.Helpers;
using SolnoVio.Components;
using SolnoVio.ViewModels;
using Rg.Plugins.Popup.Services;
using SolnoVio.Pages.Family;
using System.Windows.Input;

namespace SolnoVio.Pages.HealthSurvey
{
    /// <summary>
    /// The page is built entirely in code, and all of its data comes from bindings against bind by
    /// string path. Renaming a property in the view model therefore breaks the matching binding
    /// here without a compile error.
    /// </summary>
    public class PageImc : Pages.Tabbed.PageProtected
    {
        /// <summary>
        /// Created in the constructor from this page's Navigation and also set as BindingContext,
        /// so every SetBinding path in this class resolves against this object.
        /// </summary>
        public VMImc bind;

        /// <summary>
        /// Root of the form; ScreenBuilder fills it and returns it.
        /// </summary>
        private StackLayout sLRoot = new StackLayout();
        /// <summary>
        /// Root of the member alert; ScreenBuilderOverAlert fills it, and it is only placed on
        /// screen for users with a membership id.
        /// </summary>
        private StackLayout slOverAlert = new StackLayout();
        /// <summary>
        /// Outermost layout and the page's Content, holding the form, the optional overlay and any
        /// header added by buildNavBar, each placed with constant constraints.
        /// </summary>
        private RelativeLayout bgLayout = new RelativeLayout();

        public PageImc ()
        {

            Title = "Cuestionario de salud";
            this.BackgroundColor = Color.White;

            // Children added below inherit this BindingContext, which is how their binding paths
            // reach bind.
            bind = new VMImc(Navigation);
            this.BindingContext = bind;

            // The form spans the full width and the screen height minus 140; on a screen 812 units
            // tall that is 672. The constraints are constants taken now, so they do not follow
            // later changes to Melveto.Screen.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 140));

            // Overlay alert for members
            if(!string.IsNullOrEmpty(Melveto.Session.CurrentUser.membresiaId) && Melveto.Session.CurrentUser.membresiaId != "NULL")
            {
                // The overlay is added only when membresiaId is neither null, empty nor the
                // literal text "NULL". Added after the form, it is drawn above it and covers the
                // whole screen, so it takes the taps while IsVisibleOverAlertLayout keeps it
                // visible.
                bgLayout.Children.Add(ScreenBuilderOverAlert(slOverAlert), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            }

            Content = bgLayout;
        }

        /// <summary>
        /// Hides the platform navigation bar and adds a white header row into bgLayout. Each call
        /// adds another header, and one added after the constructor is drawn above both the form
        /// and the overlay.
        /// </summary>
        public void buildNavBar()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            // The outer stack has a gray background and 1 unit of bottom padding, so a thin gray
            // line shows beneath the white row it holds.
            var stackContainer = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 0, 0, 1),
                BackgroundColor = ColorManager.UXGray,
                Spacing = 0
            };

            var sLcontainer = new StackLayout()
            {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };

            // Menu Action DrawerPage
            var btnMenu = new TapGestureRecognizer();
            // Tapping the menu icon asks Melveto.Session.vmRoot to present the side menu.
            btnMenu.Command = new Command(() =>
            {
                Melveto.Session.vmRoot.isPresentedMenu(true);
            });

            // Menu Icon Container
            var imgMenu = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_profile.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                GestureRecognizers = { btnMenu }
            };

            var textTitle = new Label()
            {
                Text = "Cuestionario de salud",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = ColorManager.UIKitSpaceGray
            };

            // Tapping the avatar opens the family popup through switchProfile. The avatar starts
            // with IsVisible false, so it can only be tapped once it has been made visible.
            var tapSwitch = new TapGestureRecognizer();
            tapSwitch.Command = new Command(async () =>
            {
                switchProfile();
            });

            // Profile imagen
            var imgProfile = new ImageCircle.Forms.Plugin.Abstractions.CircleImage()
            {
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 33,
                WidthRequest = 33,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                GestureRecognizers = { tapSwitch },
                IsVisible = false
            };
            // The avatar image comes from the view model's SourceProfile.
            imgProfile.SetBinding(Image.SourceProperty, "SourceProfile");

            // Add children
            sLcontainer.Children.Add(imgMenu);
            // The title expands to fill the space between the menu icon and the avatar, which
            // pushes the avatar to the right edge.
            sLcontainer.Children.Add(textTitle);
            sLcontainer.Children.Add(imgProfile);
            stackContainer.Children.Add(sLcontainer);

            // Add padding
            switch (Device.RuntimePlatform)
            {
                // On iOS, screens at least 812 units tall get 30 of top padding and a 75-high
                // header; shorter ones get 20 and 65. For example, a height of 812 takes the first
                // branch and 736 takes the second. On a platform other than iOS or Android,
                // neither case matches and no header is added.
                case Device.iOS:
                    if (Melveto.Screen.Height >= 812)
                    {
                        sLcontainer.Padding = new Thickness(20, 30, 20, 0);
                        bgLayout.Children.Add(stackContainer, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(75));
                    }
                    else
                    {
                        sLcontainer.Padding = new Thickness(20, 20, 20, 0);
                        bgLayout.Children.Add(stackContainer, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(65));
                    }
                    break;
                // Android uses the same padding and height as the shorter iOS branch.
                case Device.Android:
                    sLcontainer.Padding = new Thickness(20, 20, 20, 0);
                    bgLayout.Children.Add(stackContainer, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(65));
                    break;
            }
        }

        /// <summary>
        /// Shows PageFamilyPopup.instance with animation through Rg.Plugins.Popup. Because it is
        /// async void, callers cannot await it or observe its exceptions.
        /// </summary>
        async void switchProfile()
        {
            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance, true);
        }

        /// <summary>
        /// Fills the given layout and returns it, so the constructor can pass the result straight
        /// into bgLayout. The two heading labels stay fixed at the top, while the fields and the
        /// Next button sit in a ScrollView below them.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            // JoinMessage is not declared in this class, so it is inherited, and it is set here
            // whenever the form is built.
            JoinMessage = "Vuélvete miembro y crea tu programa personalizado donde obtendrás tips de salud enfocados a tu expediente médico";
            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 10;

            // Create StackLayout to Datos Generales
            var slUserData = new StackLayout
            {
                Padding = new Thickness(20, 20, 20, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    new Label
                    {
                        Text = "Datos generales",
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        TextColor = ColorManager.UIKitPurple,
                        FontAttributes = FontAttributes.Bold
                    }
                }
            };

            // Create StackLayout to Msg
            var slMsg = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    new Label
                    {
                        Text = "Por favor introduce tus datos. Si los desconoces pon un aproximado",
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        TextColor = ColorManager.UIKitGray
                    }
                }
            };

            // Entry age
            var entryAge = new CustomEntry
            {
                Placeholder = "Edad",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLength = 2,
                Keyboard = Keyboard.Numeric,
                IsEnabled = false
            };
            // The age entry is disabled, so the user cannot type in it and TextAge is only shown
            // here despite the TwoWay mode. MaxLength 2 limits typed input to two digits.
            entryAge.SetBinding(Entry.TextProperty, "TextAge", BindingMode.TwoWay);

            // Container age
            var fAge = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        entryAge,
                        new Label
                        {
                            Text = "Años",
                            HorizontalOptions = LayoutOptions.End,
                            VerticalTextAlignment = TextAlignment.Center
                        }
                    }
                }
            };

            // Entry weight
            var entryWeight = new CustomEntry
            {
                Placeholder = "Peso",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLength = 5,
                Keyboard = Keyboard.Numeric
            };
            // The TwoWay binding pushes each edit into TextWeight. MaxLength 5 leaves room for a
            // decimal value such as "72.50". KeyNumericLostFocus runs each time the entry loses
            // focus.
            entryWeight.SetBinding(Entry.TextProperty, "TextWeight", BindingMode.TwoWay);
            entryWeight.Unfocused += Implementations.UI.KeyNumericLostFocus;

            // Container weight
            var fWeight = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        entryWeight,
                        new Label
                        {
                            Text = "kg",
                            HorizontalOptions = LayoutOptions.End,
                            VerticalTextAlignment = TextAlignment.Center
                        }
                    }
                }
            };

            // Entry height
            var entryHeight = new CustomEntry
            {
                Placeholder = "Altura",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLength = 3,
                Keyboard = Keyboard.Numeric
            };
            // Height uses KeyIntegerLostFocus rather than the numeric handler used for weight.
            // MaxLength 3 allows centimetres up to 999. Attaching the handler before the binding
            // does not change when either one takes effect.
            entryHeight.Unfocused += Implementations.UI.KeyIntegerLostFocus;
            entryHeight.SetBinding(Entry.TextProperty, "TextHeight", BindingMode.TwoWay);

            // Container height
            var fHeight = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        entryHeight,
                        new Label
                        {
                            Text = "cm",
                            HorizontalOptions = LayoutOptions.End,
                            VerticalTextAlignment = TextAlignment.Center
                        }
                    }
                }
            };

            // Picker blood
            var pkBlood = new CustomPicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            // The picker's list comes from SourcePkBlood, but only the selected position flows
            // back through SelectedIndexPkBlood. The order of that list therefore defines what
            // each index means, and -1 is the Picker's value when nothing is selected.
            pkBlood.SetBinding(Picker.ItemsSourceProperty, "SourcePkBlood");
            pkBlood.SetBinding(Picker.SelectedIndexProperty, "SelectedIndexPkBlood");

            // Container Blood
            var fBlood = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        pkBlood
                    }
                }
            };

            // Entry IMC
            var entryImc = new CustomEntry
            {
                Placeholder = "Índice de masa corporal",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                IsEnabled = false
            };
            // The binding uses the default mode, and the entry is disabled, so the IMC is a
            // read-only display of TextImc.
            entryImc.SetBinding(Entry.TextProperty, "TextImc");

            // Container IMC
            var fNoF = new Frame
            {

                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        entryImc,
                        new Label
                        {
                            Text = "IMC",
                            HorizontalOptions = LayoutOptions.End,
                            VerticalTextAlignment = TextAlignment.Center
                        }
                    }
                }
            };
            // IsVisibleImc shows or hides the whole IMC frame, including its label.
            fNoF.SetBinding(Frame.IsVisibleProperty, "IsVisibleImc");

            // Create StackLayout to child data
            var slChild = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    fAge,
                    fWeight,
                    fHeight,
                    fBlood,
                    fNoF
                },
                Spacing = 10
            };

            var tapNext = new TapGestureRecognizer();
            // The recognizer sits on the padded wrapper stack rather than on the button itself, so
            // a tap anywhere in that padded area runs CommandNext.
            tapNext.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNext");

            // Create StackLayout to next
            var slNext = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
                Spacing = 15,
                Children = {
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Padding = new Thickness(15, 25),
                        Children =
                        {
                            UI.CreateCustomOptions("Siguiente", null, new Color(), 44,false),
                        },
                        GestureRecognizers = { tapNext },
                        Margin = new Thickness(10,0)
                    }
                }
            };

            // Add StackLayout General Information
            layout.Children.Add(slUserData);
            layout.Children.Add(slMsg);
            // The Next block goes inside slChild, so it scrolls with the fields; the ScrollView's
            // 25 units of bottom padding keep it clear of the bottom edge.
            slChild.Children.Add(slNext);
            layout.Children.Add(new ScrollView { Content = slChild, Padding = new Thickness(0, 0, 0, 25) });

            // This is the same instance that was passed in, now filled with content.
            return layout;
        }

        /// <summary>
        /// Turns the given layout into a full-screen dimmed backdrop with a centered white card
        /// that offers Continuar and a "not now" link. Its visibility and both actions come from
        /// view-model bindings.
        /// </summary>
        public StackLayout ScreenBuilderOverAlert(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            // 60 % opaque black dims the form behind the overlay while leaving it faintly visible.
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleOverAlertLayout");

            var tapAccept = new TapGestureRecognizer();
            // The accept command is attached to the view returned by UI.CreateCustomOptions, so
            // tapping the Continuar button runs CommandAccept.
            tapAccept.SetBinding(TapGestureRecognizer.CommandProperty, "CommandAccept");
            var btnContinue = UI.CreateCustomOptions("Continuar", null, new Color(), 44,false);
            btnContinue.GestureRecognizers.Add(tapAccept);

            var tapNotNow = new TapGestureRecognizer();
            // This recognizer goes on the "En otro momento" label further down, so tapping that
            // text runs CommandNotNow.
            tapNotNow.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNotNow");

            // Create stackLayout Global
            var slGlobal = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Children =
                {
                    new Frame
                    {
                        // The card is three quarters of the screen width; on a screen 375 units
                        // wide, that is 281.25.
                        BorderColor = Color.Transparent,
                        VerticalOptions = LayoutOptions.Center,
                        WidthRequest = Melveto.Screen.Width * 0.75,
                        CornerRadius = 10,
                        BackgroundColor = Color.White,
                        Content = new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            Children =
                            {
                                new Label
                                {
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    FormattedText = new FormattedString
                                    {
                                        Spans =
                                        {
                                            new Span
                                            {
                                                // The leading and trailing "\n" in the spans insert
                                                // blank lines between the three paragraphs inside a
                                                // single label.
                                                Text = "Tu salud es lo más importante \n",
                                                ForegroundColor = ColorManager.UIKitAqua,
                                                FontSize = Device.GetNamedSize (NamedSize.Small, typeof(Label))
                                            },
                                            new Span
                                            {
                                                Text = "\n Tenemos un programa de salud personalizado para ti, para continuar necesitamos que completes un cuestionario de salud. \n",
                                                ForegroundColor = ColorManager.UIKitGray,
                                                FontSize = Device.GetNamedSize (NamedSize.Small, typeof(Label))
                                            },
                                            new Span
                                            {
                                                Text = "\n Este cuestionario te tomará algunos minutos pues debes contestarlo detenidamente  \n",
                                                ForegroundColor = ColorManager.UIKitGray,
                                                FontSize = Device.GetNamedSize (NamedSize.Small, typeof(Label))
                                            }
                                        }
                                    }
                                },
                                btnContinue,
                                new Label
                                {
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                                    Text = "En otro momento",
                                    TextColor = ColorManager.UIKitGray,
                                    GestureRecognizers = { tapNotNow }
                                }
                            }
                        }
                    }
                }
            };

            // Add layout
            layout.Children.Add(slGlobal);

            // The same instance that was passed in is returned, now styled and bound, for the
            // constructor to place over the form.
            return layout;
        }
    }
}
