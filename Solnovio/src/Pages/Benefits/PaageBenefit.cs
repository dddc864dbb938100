/*
 * Builds the benefits screen in code: a scrollable list of benefits bound to a VMBenefit view
 * model and, in the parameterless form, a full-screen overlay that invites the user to join the
 * club. Both constructors fill the shared sLRoot stack through a builder method and wrap it in a
 * ScrollView inside bgLayout. They then set the view model as BindingContext, and every binding
 * the builders created resolves against it. Taps are not handled in the page itself; gestures and
 * options bind to command names such as CommandJoinClub or CommandNotNow on the view model.
 * OnAppearing closes the side menu of a MasterDetailPage host whenever the page shows.
 */
using System;
using SolnoVio.CellViews;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace SolnoVio.Pages.Benefits
{
    public class PaageBenefit : ContentPage
    {
        /// <summary>
        /// Root layout; its children are placed with constant constraints computed from
        /// Melveto.Screen at construction time, so they keep those sizes even if the screen size
        /// later changes.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout();
        /// <summary>
        /// sLRoot receives the benefits list and sLSuccess the overlay; each is configured and
        /// filled by the builder method it is passed to.
        /// </summary>
        StackLayout sLRoot = new StackLayout();
        StackLayout sLSuccess = new StackLayout();

        public PaageBenefit()
        {
            Title = "Beneficios";
            BackgroundColor = Color.White;
            // The scroll area starts 10 units from the top and is 80 units shorter than the
            // screen; for a screen height of 800 it is 720 tall.
            this.bgLayout.Children.Add(new ScrollView
            {
                Content = this.ScreenBuilder(this.sLRoot)
            },
                                Constraint.Constant(0),
                                Constraint.Constant(10),
                                Constraint.Constant(Melveto.Screen.Width),
                                Constraint.Constant(Melveto.Screen.Height - 80)
                               );
            // Added after the scroll view so it is drawn on top of it and covers the whole screen;
            // it is shown only while IsVisibleSuccesLayout is true on the view model.
            bgLayout.Children.Add(this.ScreenBuilderSuccessRegistry(this.sLSuccess),
                              Constraint.Constant(0),
                              Constraint.Constant(0),
                              Constraint.Constant(Melveto.Screen.Width),
                              Constraint.Constant(Melveto.Screen.Height)
                             );

            // Assigned after the builders have run; their name-based bindings resolve once this
            // context is set and inherited by the child views.
            this.BindingContext = new VMBenefit(this.Navigation);
            var bgLayoutResult = bgLayout;
            var resultView = bgLayoutResult;
            Content = bgLayoutResult;
            this.Content = resultView;
        }

        /// <summary>
        /// Shows the list through ScreenNoPaymentsBuilder and adds no join-club overlay, so only
        /// the scroll area sits in bgLayout.
        /// </summary>
        public PaageBenefit(bool isVisiblePayments)
        {
            Title = "Beneficios";
            BackgroundColor = Color.White;
            this.bgLayout.Children.Add(new ScrollView
            {
                Content = this.ScreenNoPaymentsBuilder(this.sLRoot)
            },
                                Constraint.Constant(0),
                                Constraint.Constant(10),
                                Constraint.Constant(Melveto.Screen.Width),
                                Constraint.Constant(Melveto.Screen.Height - 80)
                               );
            this.BindingContext = new VMBenefit(this.Navigation);
            var bgLayoutResult = bgLayout;
            var resultView = bgLayoutResult;
            Content = bgLayoutResult;
            this.Content = resultView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // If the top page of the main page's navigation stack is a MasterDetailPage, or the
            // stack is empty, the main page is cast to MasterDetailPage and its menu is closed so
            // it does not cover this page.
            if (Application.Current.MainPage.Navigation.NavigationStack.Count > 0)
            {
                var index = Application.Current.MainPage.Navigation.NavigationStack.Count - 1;
                if (Application.Current.MainPage.Navigation.NavigationStack[index] is MasterDetailPage)
                {
                    (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
                }
            }
            else
            {
                (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
            }
        }

        async void switchProfile()
        {
            // Pushes the instance exposed by PageFamilyPopup.instance as an animated popup, so the
            // same popup object is shown each time.
            await PopupNavigation.Instance.PushAsync(Family.PageFamilyPopup.instance, true);
        }

        /// <summary>
        /// Builds the benefits list followed by the "join the club" option, which is tied to
        /// "CommandPartSolnovio".
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;

            var listBenefits = new ListView();
            listBenefits.ItemTemplate = new DataTemplate(typeof(VCellBenefit));
            // Both bindings are two-way, so a tapped row is written into the view model's
            // SelectedBenefit property.
            listBenefits.SetBinding(ListView.ItemsSourceProperty, new Binding("SourceListBenefits", BindingMode.TwoWay));
            listBenefits.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedBenefit", BindingMode.TwoWay));
            listBenefits.SeparatorVisibility = SeparatorVisibility.None;
            listBenefits.RowHeight = 130;
            // The handler resets the selection so the same row can be tapped again; resetting
            // raises ItemSelected once more with a null item, which the early return ignores.
            listBenefits.ItemSelected += (sender, e) => {
                if (e.SelectedItem == null)
                    return;
                ((ListView)sender).SelectedItem = null;
            };

            layout.Children.Add(listBenefits);

            // The second argument names the view model command the option runs; the margin indents
            // it 15 units on each side to line up inside the 20-unit padding.
            var viewTallavioCode = Implementations.UI.CreateCustomOptions("¡Únete al club!","CommandPartSolnovio");
            viewTallavioCode.Margin = new Thickness(15,0);

            layout.Children.Add(viewTallavioCode);


            return layout;
        }

        /// <summary>
        /// Builds the join-club overlay: a dimmed full-screen layer whose visibility is bound to
        /// IsVisibleSuccesLayout, with a centered white card of options.
        /// </summary>
        public StackLayout ScreenBuilderSuccessRegistry(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            // Black at 60% opacity, so the list underneath stays faintly visible while the overlay
            // is shown.
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleSuccesLayout");


            StackLayout layoutCentered = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            // The card is three quarters of the screen width; on a 400-wide screen it is 300 wide.
            Frame frameWhite = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White,
            };

            StackLayout layoutText = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var welcomeText = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
            };

            // Two spans in one label: an aqua question line, then a gray description, each set to
            // the small named font size.
            var terms = new FormattedString();
            terms.Spans.Add(new Span { Text = "¿Aún no eres parte de Solnovio? \n", ForegroundColor = ColorManager.UIKitAqua, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            terms.Spans.Add(new Span { Text = "\n Adquiere tu membresía y goza de todos los beneficios que Solnovio Quaterix tiene para ti y tu familia. \n", ForegroundColor = ColorManager.UIKitGray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            welcomeText.FormattedText = terms;

            var tapPartnerSolnovio = new TapGestureRecognizer();
            // Here CreateCustomOptions is called without a command name, so the join action is
            // attached through this separate tap bound to CommandJoinClub.
            tapPartnerSolnovio.SetBinding(TapGestureRecognizer.CommandProperty, "CommandJoinClub");

            var viewTallavioCode = Implementations.UI.CreateCustomOptions("¡Únete al club!");
            viewTallavioCode.GestureRecognizers.Add(tapPartnerSolnovio);


            var stackDescribe = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.CenterAndExpand, Spacing = 10, Padding = new Thickness(0, 0, 0, 5) };

            Image imageStar = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_star_aqua.png"),
                WidthRequest = 19.4,
                HeightRequest = 19.4,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };

            var tapBenefits = new TapGestureRecognizer();
            tapBenefits.SetBinding(TapGestureRecognizer.CommandProperty, "CommandBenefits");

            // Underlined to look like a link; together with the star image it forms one horizontal
            // row whose tap runs CommandBenefits.
            var labelDiscoverBenefits = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Descubre los beneficios",
                TextColor = ColorManager.UIKitGray,
                IsUnderlined = true
            };

            labelDiscoverBenefits.GestureRecognizers.Add(tapBenefits);


            var tapHaveCode = new TapGestureRecognizer();
            tapHaveCode.SetBinding(TapGestureRecognizer.CommandProperty, "CommandHaveACode");

            var labelCode = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "Tengo un código",
                TextColor = ColorManager.UIKitAqua
            };

            labelCode.GestureRecognizers.Add(tapHaveCode);

            stackDescribe.Children.Add(imageStar);
            stackDescribe.Children.Add(labelDiscoverBenefits);

            var tapNotNow = new TapGestureRecognizer();
            tapNotNow.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNotNow");

            var labelNotNow = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Continuar gratis",
                TextColor = ColorManager.UIKitGray
            };

            labelNotNow.GestureRecognizers.Add(tapNotNow);

            // Order inside the card from top to bottom: message, join option, code link, benefits
            // row, and the continue-for-free link bound to CommandNotNow.
            layoutText.Children.Add(welcomeText);
            layoutText.Children.Add(viewTallavioCode);
            layoutText.Children.Add(labelCode);
            layoutText.Children.Add(stackDescribe);
            layoutText.Children.Add(labelNotNow);

            frameWhite.Content = layoutText;
            layoutCentered.Children.Add(frameWhite);

            layout.Children.Add(layoutCentered);

            return layout;
        }

        /// <summary>
        /// Same benefits list and selection handling as ScreenBuilder, followed by an empty
        /// vertical stack instead of the join-club option.
        /// </summary>
        public StackLayout ScreenNoPaymentsBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;

            var listBenefits = new ListView();
            listBenefits.ItemTemplate = new DataTemplate(typeof(VCellBenefit));
            listBenefits.SetBinding(ListView.ItemsSourceProperty, new Binding("SourceListBenefits", BindingMode.TwoWay));
            listBenefits.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedBenefit", BindingMode.TwoWay));
            listBenefits.SeparatorVisibility = SeparatorVisibility.None;
            listBenefits.RowHeight = 130;
            listBenefits.ItemSelected += (sender, e) => {
                if (e.SelectedItem == null)
                    return;
                ((ListView)sender).SelectedItem = null;
            };

            layout.Children.Add(listBenefits);

            StackLayout optionsBenefit = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
            };

            var label = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };

            layout.Children.Add(optionsBenefit);
            return layout;
        }
    }
}
