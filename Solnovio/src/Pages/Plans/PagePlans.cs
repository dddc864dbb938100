/*
 * Builds a plans screen and its payment dialog in code, with every control bound to a VMPlans view
 * model that PageBuild creates and sets as the BindingContext. A RelativeLayout stacks two
 * children at the top-left corner: first the plan screen (title, swipeable plan cards, buy button
 * and optional skip label in a grid), then a dimmed payment overlay whose visibility follows
 * IsVisibleModalPayment. Because the overlay is added second, it is drawn over the plan screen
 * when shown. Each time the page appears it asks the view model to load credit cards, and the card
 * carousel passes the selected plan's type back through OnItemAppearing.
 */
using SolnoVio.CellViews;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using SolnoVio.ViewModels.Plans;
using PanCardView;
using Xamarin.Forms;

namespace SolnoVio.Pages.Plans
{
    public class PagePlans : ContentPage
    {
        /// <summary>
        /// View model shared by all bindings on the page; OnAppearing and OnItemAppearing use it,
        /// so PageBuild must have run first.
        /// </summary>
        private VMPlans bind;
        /// <summary>
        /// Root container; PageBuild adds the plan screen and then the payment overlay to it, and
        /// the overlay draws on top.
        /// </summary>
        private readonly RelativeLayout bgLayout = new RelativeLayout();
        /// <summary>
        /// Options the page was last built with; PageBuild sets both and passes them on.
        /// </summary>
        private bool showFirstSlide;
        private bool isVisibleSkip;
        public PagePlans()
        {
            PageBuild();
        }

        /// <summary>
        /// "HomePage" builds the page with the skip link hidden; any other value builds it with
        /// the default options, as the parameterless constructor does.
        /// </summary>
        public PagePlans(string page)
        {
            // Only the exact, case-sensitive string "HomePage" hides the skip link; null or any
            // other text takes the default branch.
            if (page == "HomePage")
            {
                PageBuild(true, false);
            }
            else
            {
                PageBuild();
            }
        }

        /// <summary>
        /// Keeps the skip link visible; only the card template and grid layout depend on the flag.
        /// </summary>
        public PagePlans(bool showFirstSlide)
        {
            PageBuild(showFirstSlide);
        }

        /// <summary>
        /// Builds the whole page; each constructor calls it exactly once.
        /// </summary>
        public void PageBuild(bool showFirstSlide = true, bool isVisibleSkip = true)
        {
            this.showFirstSlide = showFirstSlide;
            this.isVisibleSkip = isVisibleSkip;
            Title = "Programas";
            NavigationPage.SetHasNavigationBar(this, true);
            // The view model gets the page's Navigation plus both options, so its commands can
            // move between pages.
            bind = new VMPlans(Navigation, showFirstSlide, isVisibleSkip);
            BindingContext = bind;
            // Source of the skip label's IsVisible binding, which ScreenBuilder sets up.
            bind.IsVisibleButtonLbl = isVisibleSkip;
            // Fills the screen width and leaves 70 units at the bottom uncovered.
            bgLayout.Children.Add(ScreenBuilder(showFirstSlide), Constraint.Constant(0),
                Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(Melveto.Screen.Height - 70)
            );


            // The payment overlay is 50 units shorter than the screen and lies over the plan
            // screen; it shows only while IsVisibleModalPayment is true.
            bgLayout.Children.Add(BuildAddCard(new StackLayout()),
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.Constant(0),
                widthConstraint: Constraint.Constant(Melveto.Screen.Width),
                heightConstraint: Constraint.Constant(Melveto.Screen.Height - 50)
                );

            bgLayout.BackgroundColor = Color.White;

            Content = bgLayout;
        }

        /// <summary>
        /// Runs each time the page comes into view, so the card list is reloaded when the user
        /// returns to this page.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await bind.LoadCreditCards();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Drops this page's subscription to PlanSelectedEvent messages (sent by VMSlidePlan
            // with a Plan), so no message reaches it while it is hidden.
            MessagingCenter.Unsubscribe<VMSlidePlan, Plan>(this, "PlanSelectedEvent");
        }

        /// <summary>
        /// Returns the plan screen: a padded AliceBlue stack holding one white grid.
        /// </summary>
        public StackLayout ScreenBuilder(bool showFirstSlide = true)
        {
            var layout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            layout.BackgroundColor = Color.AliceBlue;

            layout.Padding = 5;
            layout.Spacing = 0;
            layout.Margin = 0;

            var grid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            grid.BackgroundColor = Color.White;

            // With showFirstSlide the rows are 1.5, 6, 1 and 0.5 stars, out of 9 in total, so the
            // card row takes two thirds of the height; without it the card row drops to 3 stars
            // and a fifth 3-star row restores the total of 9, so the cards take one third.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(showFirstSlide ? 6 : 3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.5, GridUnitType.Star) });
            if (!showFirstSlide)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            layout.Children.Add(grid);

            var labelTitle = new Label { Text = "Cuida tu salud/nMejora tu calidad de vida y distruta de tus seres queridos." };
            labelTitle.Margin = new Thickness(10, 0);
            labelTitle.HorizontalTextAlignment = TextAlignment.Center;
            labelTitle.VerticalOptions = LayoutOptions.StartAndExpand;
            labelTitle.TextColor = ColorManager.UXGrayMid;
            // The PlanTitle binding replaces the literal text above once the view model provides a
            // value.
            labelTitle.SetBinding(Label.TextProperty, "PlanTitle");
            grid.Children.Add(labelTitle, 0, 0);
            // Card carousel in row 1, the row whose height depends on showFirstSlide.
            grid.Children.Add(CardsBuilder(showFirstSlide), 0, 1);

            Frame frameBtnBuy = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(60, 0),
                CornerRadius = 5,
                HasShadow = false,
                HeightRequest = 35,
                Padding = new Thickness(10,10)
            };
            // The buy button's look comes from the view model styles, so it can change at runtime
            // without rebuilding the page.
            frameBtnBuy.SetBinding(VisualElement.StyleProperty, "StyleButtonFrm");
            var labelBuyBtn = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold
            };
            labelBuyBtn.SetBinding(VisualElement.StyleProperty, "StyleButtonLbl");
            frameBtnBuy.Content = labelBuyBtn;
            TapGestureRecognizer tapGestBtn = new TapGestureRecognizer();
            // Tapping anywhere on the frame runs CommandNextPage; the frame works as a button.
            tapGestBtn.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNextPage");
            frameBtnBuy.GestureRecognizers.Add(tapGestBtn);

            UI.CreateCustomOptions("Comprar", null, ColorManager.UXBlueLight, 35).Padding = new Thickness(60, 0, 60, 0);
            grid.Children.Add(frameBtnBuy, 0, 2);

            var lblSkip = new CustomLabel()
            {
                TextColor = ColorManager.UXGrayLight,
                HorizontalTextAlignment = TextAlignment.Center,
                HeightRequest = 30,
                Margin = new Thickness(0, 5)
            };
            lblSkip.SetBinding(Label.TextProperty, "TextButton");
            lblSkip.SetBinding(VisualElement.StyleProperty, "StyleMessageLbl");
            
            var tapGestureRecog = new TapGestureRecognizer();
            tapGestureRecog.SetBinding(TapGestureRecognizer.CommandProperty, "CommandBack");
            lblSkip.GestureRecognizers.Add(tapGestureRecog);
            // The view model sets this flag from isVisibleSkip in PageBuild.
            lblSkip.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleButtonLbl");

            // When showFirstSlide is false the skip label is never added, so isVisibleSkip has no
            // visible effect and rows 3 and 4 stay empty.
            if (showFirstSlide)
            {
                grid.Children.Add(lblSkip, 0, 3);
            }

            return layout;
        }

        /// <summary>
        /// Turns the given empty stack into the payment overlay and returns that same instance.
        /// </summary>
        public StackLayout BuildAddCard(StackLayout layout)
        {
            layout.Padding = new Thickness(20, 20, 20, 20);
            // Black at 60% opacity dims the plan screen beneath the dialog.
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            layout.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleModalPayment");

            var stackContent = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 5,
                Orientation = StackOrientation.Vertical
            };


            var frameCardPayment = new Frame()
            {
                BorderColor = Color.Transparent,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius=10,
                BackgroundColor=Color.White
            };
            var lblTitleList = new Label()
            {
                Text = "Elige metodo de pago",
                TextColor = ColorManager.UIKitAqua,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };
        
            var headLine = new StackLayout()
            {
                HeightRequest=1,
                WidthRequest=Melveto.Screen.Width,
                BackgroundColor=ColorManager.UXGray

            };



            var stackWrapCards = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 100,
                Padding=2
            };
            // The fixed height of 100 applies only until the HeightList binding supplies a value.
            stackWrapCards.SetBinding(VisualElement.HeightRequestProperty, "HeightList");
            stackWrapCards.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleWrapCards");
            var _listCraditCard = new ListView();
            _listCraditCard.ItemTemplate = new DataTemplate(typeof(VCellCreditCard));
            // Each credit card row is rendered by VCellCreditCard at a fixed height of 70.
            _listCraditCard.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("SourceLisCreditCards", mode: BindingMode.TwoWay));
            _listCraditCard.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedCreditCard", mode: BindingMode.TwoWay));
            _listCraditCard.SeparatorVisibility = SeparatorVisibility.None;
            _listCraditCard.RowHeight = 70;
            _listCraditCard.HeightRequest = Melveto.Screen.Height / 2;
            // Clears the highlight right after a card is tapped; the null check returns early on
            // the event raised by that reset, so it does not loop.
            _listCraditCard.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                    return;

                ((ListView)sender).SelectedItem = null;

            };
            stackWrapCards.Children.Add(_listCraditCard);


            var btnBtnAddNewCard = new Button()
            {
                Text="Revisar y pagar",
                TextColor=Color.White,
                BackgroundColor=ColorManager.UIKitAqua,
                WidthRequest=280.5,
                HeightRequest=49.3,
                HorizontalOptions=LayoutOptions.Center,
                VerticalOptions=LayoutOptions.Center,
                CornerRadius=10
            };
            // The view model's CommandToReviewAndPay handles payment; the page adds no logic of
            // its own.
            btnBtnAddNewCard.SetBinding(Button.CommandProperty,"CommandToReviewAndPay");



            stackContent.Children.Add(lblTitleList);
            stackContent.Children.Add(headLine);
            stackContent.Children.Add(stackWrapCards);
            stackContent.Children.Add(btnBtnAddNewCard);
            frameCardPayment.Content = stackContent;
            layout.Children.Add(frameCardPayment);


            return layout;
        }



        /// <summary>
        /// Picks the card template from showFirstSlide: VCellPlan when true, VCellPlanNoPriceBoxes
        /// when false.
        /// </summary>
        public CardsView CardsBuilder(bool showFirstSlide = true)
        {
            var dt = new DataTemplate(showFirstSlide ? typeof(VCellPlan) : typeof(VCellPlanNoPriceBoxes));

            var _cardsView = new CardsView
            {
                ItemTemplate = dt,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = 0,
                Padding = 0
            };

            // Reads TypePlan from the carousel's selected item, not from the item in the event
            // arguments, and casts it to VMSlidePlan, so Items must hold VMSlidePlan objects.
            _cardsView.ItemAppearing += (view, args) =>
            {
                OnItemAppearing(((VMSlidePlan)view.SelectedItem).TypePlan);
            };

            _cardsView.SetBinding(CardsView.ItemsSourceProperty, new Binding("Items", mode: BindingMode.TwoWay));
            // Two-way binding keeps CurrentIndex in step with swipes, and lets the view model
            // change the shown card.
            _cardsView.SetBinding(CardsView.SelectedIndexProperty, new Binding("CurrentIndex", mode: BindingMode.TwoWay));
            // This command runs when a card appears, alongside the ItemAppearing handler above.
            _cardsView.SetBinding(PanCardView.CardsView.ItemAppearingCommandProperty, "ChangeTextLblCommand");

            return _cardsView;
        }

        /// <summary>
        /// Passes the plan type of the shown card to the view model.
        /// </summary>
        public void OnItemAppearing(string planType)
        {
            bind.SetPlanType(planType);
        }
    }
}
