/*
 * Builds a checkout summary page for buying a plan for an owner and their family members. The
 * constructor first collects rows into the vertical `bgLayout`: one row per member with that
 * member's price, then the installment or single-payment line, the total, the selected-card frame,
 * the payment links and the Pay button. It then places that stack in a scroll view under a fixed
 * 75-unit navigation bar inside a `RelativeLayout`. Last, it creates a `VMSummary` and makes it
 * the `BindingContext`, so the bindings set earlier by name ("CanAddCard", "SourceCardImage",
 * "TextCardNumber", "CommandConfig") resolve against it. `OnAppearing` calls into that view model,
 * so it depends on the constructor having already assigned `bind`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Family;
using SolnoVio.ViewModels;
using Xamarin.Forms;

namespace SolnoVio.Pages.Plans
{
    public class PageSummary : ContentPage
    {
        /// <summary>
        /// Filled by `NavigationBarBuilder` and pinned to the top 75 units of `bgRoot`.
        /// </summary>
        StackLayout sLNavigation = new StackLayout();
        StackLayout bgLayout = new StackLayout();
        /// <summary>
        /// Populated only by `CreditCardRow`, which then makes it the content of the card frame.
        /// </summary>
        StackLayout slCard = new StackLayout();

        private readonly IOperations operServices = new Operations();

        RelativeLayout bgRoot = new RelativeLayout();

        CreditCard card = Melveto.Session.CurrentUser.currentCard;
        /// <summary>
        /// View model created at the end of the constructor and shared between the binding context
        /// and `OnAppearing`.
        /// </summary>
        VMSummary bind;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance of the page, not just the first, so the view model
            // re-evaluates its card check each time the page is shown again.
            bind.CheckMaxCards();
        }

        /// <summary>
        /// Prices come from `Accesibility.GetPlan` for each user and are summed into `totalAnual`.
        /// A null `lUsersToBuy` is tolerated through the `?.` calls: no member rows are added and
        /// the totals show as zero.
        /// </summary>
        public PageSummary(int idPlan, List<UserOnCar> lUsersToBuy)
        {
            string strPriceDevided = "";
            double totalAnual = 0;
            bgLayout.Orientation = StackOrientation.Vertical;
            bgLayout.Padding = 20d;
            bgLayout.Spacing = 10;

            // Built as a 3-high gray bar and briefly added to `bgLayout`, it is later removed and
            // re-parented into `bgRoot` as a 1-high separator just under the navigation bar.
            var line = new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 3 };
            bgLayout.Children.Add(line);

            // Titular
            var titular = lUsersToBuy?.Where(x => x.isOwner).FirstOrDefault();
            // `FirstOrDefault` takes only the first user flagged as owner. Any further owners
            // appear nowhere, because the family query below keeps only non-owners.
            if (titular != null)
            {
                var plan = Implementations.Accesibility.GetPlan(idPlan, titular, false);

                bgLayout.Children.Add(CreateMemberRow("Titular", $"{titular.nombre} {titular.apPaterno} {titular.apMaterno}", plan.precioFormat(false), titular.email));

                var row_fam_space = new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 1 };
                bgLayout.Children.Add(row_fam_space);

                // Assigned rather than added, so the owner's annual price seeds the sum that the
                // family loop extends.
                totalAnual = plan.precioAnual;
            }

            // Familiares
            var lFamilia = lUsersToBuy?.Where(x => !x.isOwner).ToList();
            // An empty family list skips the loop, leaving the total as the owner's price alone.
            if (lFamilia != null && lFamilia.Count > 0)
            {
                foreach (var f in lFamilia)
                {
                    var plan = Implementations.Accesibility.GetPlan(idPlan, f, false);

                    bgLayout.Children.Add(CreateMemberRow("Familiar", $"{f.nombre} {f.apPaterno} {f.apMaterno}", plan.precioFormat(false), f.email));

                    var row_fam_space = new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 1 };
                    bgLayout.Children.Add(row_fam_space);

                    // Example: an owner at 1200 and two family members at 600 each give
                    // `totalAnual` = 2400.
                    totalAnual += plan.precioAnual;
                }
            }

            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.White;

            string strDiferido = string.Empty;
            // Plans 3 and 4 are shown as a single payment and leave `strPriceDevided` empty. Every
            // other plan shows the total divided by 12; for example, 2400 / 12 gives "$200.00"
            // under a culture whose "N" format uses two decimals and comma grouping.
            if (idPlan != 3 && idPlan != 4)
            {
                strDiferido = "Diferido a 12 meses de:";
                strPriceDevided = $"${string.Format("{0:N}", (totalAnual / 12))}";
            }
            else
            {
                strDiferido = "De contado";
            }

            // The trailing spaces in the label keep a gap before the installment amount in the
            // right-hand column.
            bgLayout.Children.Add(CreatePlanRow($"{strDiferido}   ", strPriceDevided));

            // The "N" format applies the current culture's grouping and decimals, so 2400 appears
            // as "$2,400.00" in an en-US culture.
            bgLayout.Children.Add(CreatePriceRow($"${string.Format("{0:N}", (totalAnual))}"));

            var row_space = new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 1 };
            bgLayout.Children.Add(row_space);
            bgLayout.Children.Add(CreditCardRow());

            var slChangePayF = new StackLayout { HeightRequest = 20, HorizontalOptions = LayoutOptions.FillAndExpand };
            bgLayout.Children.Add(slChangePayF);
            // The command is passed by name as a string to the `UI` helper rather than as a
            // command object.
            slChangePayF.Children.Add(UI.CreateCustomHref("Cambiar forma de pago", "CommandModPayForm", true));

            var slAddPayF = new StackLayout { HeightRequest = 20, HorizontalOptions = LayoutOptions.FillAndExpand };
            bgLayout.Children.Add(slAddPayF);
            var btnAddPay = UI.CreateCustomHref("Agregar forma de pago", "CommandAddPayForm", true);
            // Visibility stays unresolved until `BindingContext` is assigned at the end of the
            // constructor; from then on the view model's `CanAddCard` value shows or hides the
            // link.
            btnAddPay.SetBinding(VisualElement.IsVisibleProperty, "CanAddCard");
            slAddPayF.Children.Add(btnAddPay);

            // The payment provider logo is added to the same 20-high stack as the add-payment
            // link.
            var img = new Image { Source = ImageSource.FromResource("SolnoVio.Images.OpenPay_logo.png"), Aspect = Aspect.AspectFit, HeightRequest = 40 };

            slAddPayF.Children.Add(img);

            // Empty 44-high stack that only adds vertical space before the Pay button.
            var slPay = new StackLayout { HeightRequest = 44, HorizontalOptions = LayoutOptions.FillAndExpand };
            bgLayout.Children.Add(slPay);

            // The scroll view starts at y = 75 and is sized to the screen height minus 75, filling
            // the area below the bar. The sizes are constants read from `Melveto.Screen` when the
            // page is built.
            bgRoot.Children.Add(new ScrollView { Content = bgLayout }, Constraint.Constant(0), Constraint.Constant(75), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 75));
            // Added after the scroll view, so the bar is drawn above it in the relative layout.
            bgRoot.Children.Add(NavigationBarBuilder(sLNavigation), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(75));
            // `line` must leave `bgLayout` before being added to `bgRoot`, since a view can have
            // only one parent. The constraint then sets its height to 1 in place of its
            // `HeightRequest`.
            bgLayout.Children.Remove(line);
            bgRoot.Children.Add(line, Constraint.Constant(0), Constraint.Constant(75), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(1));

            // The Pay button goes in after `bgLayout` is already inside the scroll view, so it
            // ends up as the last child below the spacer.
            bgLayout.Children.Add(CreateLastButtons());

            Content = bgRoot;

            // Bindings declared above by property name only take effect from this point, once the
            // context is set.
            bind = new VMSummary(Navigation, idPlan, lUsersToBuy);
            BindingContext = bind;
        }

        /// <summary>
        /// Builds the Pay button bound to "CommandPay", with 60 units of horizontal margin on each
        /// side so it is narrower than the rows above.
        /// </summary>
        private StackLayout CreateLastButtons()
        {
            var btnPagar = UI.CreateCustomOptions("Pagar", "CommandPay", ColorManager.UXBlueLight, 44, false);
            btnPagar.Margin = new Thickness(60, 0);
            return btnPagar;
        }

        /// <summary>
        /// Applies white background, padding 20, vertical orientation and spacing 10 to the given
        /// layout and returns that same instance.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.BackgroundColor = Color.White;
            layout.Padding = 20d;
            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 10;

            var row_14 = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(0, 10, 0, Melveto.Screen.Height * 0.05) };
            return layout;
        }

        /// <summary>
        /// Configures the passed layout in place as a horizontal bar with three parts: a back
        /// image, a centered "Pagar" title and a right-aligned tools area. It returns the same
        /// layout.
        /// </summary>
        public StackLayout NavigationBarBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.CenterAndExpand;
            layout.Orientation = StackOrientation.Horizontal;
            layout.Spacing = 10;

            var goBackGestureRecognizer = new TapGestureRecognizer();
            // Tapping the back image pops this page off the navigation stack.
            goBackGestureRecognizer.Command = new Command(async () => await Navigation.PopAsync());

            var back = new StackLayout { Padding = new Thickness(10, 20, 10, 0), HorizontalOptions = LayoutOptions.Start };
            var ibBack = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_barback_.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsVisible = true
            };

            back.Children.Add(ibBack);
            back.GestureRecognizers.Add(goBackGestureRecognizer);

            var sl_mid = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15, 20, 15, 0)
            };

            var lyt_nav_page = new Label
            {
                Text = "Pagar",
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            sl_mid.Children.Add(lyt_nav_page);

            var basterGestureRecognizer = new TapGestureRecognizer();
            // Bound to "CommandConfig" by name, so it resolves against the page's `BindingContext`
            // once the view model is set.
            basterGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConfig");

            var baster = new StackLayout { Padding = new Thickness(10, 20, 10, 0), HorizontalOptions = LayoutOptions.End };

            // The tools image is hidden, but its container still carries the tap recognizer.
            var ibBaster = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_baster_bar_tools.png"), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand, IsVisible = false };
            baster.Children.Add(ibBaster);
            baster.GestureRecognizers.Add(basterGestureRecognizer);

            layout.Children.Add(back);
            layout.Children.Add(sl_mid);
            layout.Children.Add(baster);

            return layout;
        }

        /// <summary>
        /// Two-column grid split 3:2. `Children.Add(view, left, top)` puts the membership type in
        /// column 0 row 0, the name in column 0 row 1 and the bold price in column 1 row 1, so the
        /// price lines up with the name.
        /// </summary>
        private Grid CreateMemberRow(string tipoMembresia, string nombre, string costo, string usuario)
        {
            Grid grid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            grid.WidthRequest = Width * 0.8;
            grid.Padding = new Thickness(10, 10, 10, 0);

            var col1 = new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col1);

            var col2 = new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col2);

            var tMembresiaTipo = new Label { Text = tipoMembresia, TextColor = ColorManager.UIKitGray, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.None };
            grid.Children.Add(tMembresiaTipo, 0, 0);

            var tMembresiaNombre = new Label { Text = nombre, TextColor = ColorManager.UIKitBlack, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.None };
            grid.Children.Add(tMembresiaNombre, 0, 1);

            var tMembresiaCost = new Label { Text = costo, TextColor = ColorManager.UIKitBlack, HorizontalTextAlignment = TextAlignment.End, VerticalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold };
            grid.Children.Add(tMembresiaCost, 1, 1);

            return grid;
        }

        /// <summary>
        /// Columns split 8:3 with both labels right-aligned, so the description text ends right
        /// next to the installment amount.
        /// </summary>
        private Grid CreatePlanRow(string tipoPlan, string costoUnitario)
        {
            Grid grid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            grid.Padding = new Thickness(10, 5, 0, 0);
            var col1 = new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col1);

            var col2 = new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col2);

            //TipoPlan
            var tTipoPlan = new Label
            {
                Text = tipoPlan,
                TextColor = ColorManager.UIKitGray,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.None,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            grid.Children.Add(tTipoPlan, 0, 0);

            var tCostoUnitario = new Label
            {
                Text = costoUnitario,
                TextColor = ColorManager.UIKitBlack,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            grid.Children.Add(tCostoUnitario, 1, 0);

            return grid;
        }

        /// <summary>
        /// Columns split 6:4. The label is right-aligned in the wider column and the larger bold
        /// amount is centered in the narrower one.
        /// </summary>
        private Grid CreatePriceRow(string price)
        {
            Grid grid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            grid.Padding = new Thickness(0, 0, 0, 0);

            var col1 = new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col1);

            var col2 = new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) };
            grid.ColumnDefinitions.Add(col2);

            //TipoPlan
            var tTipoPlan = new Label
            {
                Text = "Total a pagar:",
                TextColor = ColorManager.UIKitBlack,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.None,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            grid.Children.Add(tTipoPlan, 0, 0);

            var tCostoUnitario = new Label
            {
                Text = $" {price}",
                TextColor = ColorManager.UIKitBlack,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            grid.Children.Add(tCostoUnitario, 1, 0);

            return grid;
        }

        /// <summary>
        /// Builds a shadowed frame showing the card image and number, both bound from the view
        /// model, plus a fixed check icon. Below them sits the cardholder line taken from the
        /// cached user's `nombre` and `apPaterno`. The frame's content is the `slCard` field, so
        /// each call adds to that same stack.
        /// </summary>
        private Frame CreditCardRow()
        {
            slCard.Orientation = StackOrientation.Vertical;
            slCard.HorizontalOptions = LayoutOptions.FillAndExpand;
            slCard.Spacing = 5;

            #region Credit card
            var fcard = new Frame();
            fcard.HorizontalOptions = LayoutOptions.FillAndExpand;
            fcard.HasShadow = true;
            fcard.BorderColor = ColorManager.UXGray;

            #region Forms

            #region Stacklayout view
            var sLCreditCard = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand };
            var sLText = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 10, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.Center };
            #endregion

            #region CachedImage
            var imgCard = new FFImageLoading.Forms.CachedImage() { Aspect = Aspect.AspectFit };
            imgCard.HorizontalOptions = LayoutOptions.Center;
            imgCard.VerticalOptions = LayoutOptions.Center;
            imgCard.TransformPlaceholders = false;
            imgCard.LoadingDelay = 20;
            // The image source is supplied by the view model's `SourceCardImage` through binding
            // rather than set here.
            imgCard.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "SourceCardImage");
            #endregion

            #region Label
            var lText = new Label { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            lText.TextColor = ColorManager.UXGray;
            lText.HorizontalOptions = LayoutOptions.FillAndExpand;
            lText.HorizontalTextAlignment = TextAlignment.Start;
            lText.VerticalTextAlignment = TextAlignment.Center;
            lText.FontAttributes = FontAttributes.Bold;
            // The card number text comes from the view model's `TextCardNumber` binding.
            lText.SetBinding(Label.TextProperty, "TextCardNumber");
            #endregion

            sLText.Children.Add(imgCard);
            sLText.Children.Add(lText);

            #region CachedImage
            var imgCheck = new FFImageLoading.Forms.CachedImage() { WidthRequest = 17, HeightRequest = 16 };
            imgCheck.HorizontalOptions = LayoutOptions.Center;
            imgCheck.VerticalOptions = LayoutOptions.Center;
            imgCheck.TransformPlaceholders = false;
            imgCheck.LoadingDelay = 20;
            imgCheck.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_ccardsel.png");
            #endregion

            #region Label
            var lCardDescription = new Label { FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
            lCardDescription.TextColor = Color.Gray;
            lCardDescription.HorizontalOptions = LayoutOptions.FillAndExpand;
            lCardDescription.HorizontalTextAlignment = TextAlignment.Start;
            lCardDescription.VerticalTextAlignment = TextAlignment.Center;
            lCardDescription.FontAttributes = FontAttributes.Bold;
            // The cached User is fetched twice, once for each name part, and the two parts are
            // joined with a space.
            lCardDescription.Text = $"{Melveto.Cache.GetCachedObject<User>(CacheKeys.User).nombre} {Melveto.Cache.GetCachedObject<User>(CacheKeys.User).apPaterno}";
            #endregion

            sLCreditCard.Children.Add(sLText);
            sLCreditCard.Children.Add(imgCheck);

            slCard.Children.Add(sLCreditCard);
            slCard.Children.Add(lCardDescription);

            #region Logic
            // The frame wraps `slCard`, which now holds the card row and the cardholder line.
            fcard.Content = slCard;
            #endregion

            #endregion

            #endregion
            return fcard;
        }

        private async void GoBack()
        {
            await Navigation.PopAsync();
        }
    }
}
