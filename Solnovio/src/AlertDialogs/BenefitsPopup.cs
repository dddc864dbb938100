/*
 * Shows a plan's price and benefits as a popup card, with a select button and a close button
 * overlaid on it by an AbsoluteLayout. The constructor passes everything to InitializeComponent,
 * which builds the whole tree in code and calls AddSubText for each price row. The header rows
 * depend on plan.tipoPago and plan.programaId. The button and closeBtn fields are public and get
 * no tap handlers here.
 */
using System.Collections.Generic;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Pages.Benefits;
using SolnoVio.Pages.Payments;
using SolnoVio.Pages.Profile;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace SolnoVio.AlertDialogs
{
    public class BenefitsPopup : PopupPage
    {
        Xamarin.Forms.INavigation superNavigation;
        public StackLayout button;
        public StackLayout closeBtn;

        public BenefitsPopup(Plan plan, List<Benefit> benefits, string title, string typePlan, Xamarin.Forms.INavigation navigation)
        {
            superNavigation = navigation;

            InitializeComponent(plan, benefits, title, typePlan, navigation);
        }

        /// <summary>
        /// For "mensual" plans the header adds a monthly row (167 for programaId 2, else
        /// precioBase()), a divider and a smaller "Total anual" row from precioBase(false). For any
        /// other value, programaId 2 also rewrites the top label to "$167" and programaId 4 adds a
        /// one-time payment note. The close frame is pinned top-right at 40 by 40.
        /// </summary>
        void InitializeComponent(Plan plan, List<Benefit> benefits, string title, string typePlan, Xamarin.Forms.INavigation navigation)
        {
            var parent = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(5),
                Margin = new Thickness(20, -20, 20, -40)
            };

            var popup = new Frame
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.White,
                Margin = new Thickness(10, 10, 10, 15),
                Padding = new Thickness(0),
                CornerRadius = 10,
                HasShadow = false
            };

            var title_children = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0)
            };

            var container = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXPurple,
                CornerRadius = 10,
                HasShadow = false,
                Padding = new Thickness(0, 5, 0, 0),
                Margin = new Thickness(0)
            };

            var price_box = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 125,
                Padding = new Thickness(0, 0, 0, 10),
                Margin = new Thickness(0, 10, 0, 0),
                BackgroundColor = ColorManager.UXPurple,
                Orientation = StackOrientation.Vertical
            };

            var price_title = new Label
            {
                Text = title,
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Margin = new Thickness(0, 0, 0, -5)
            };

            price_box.Children.Add(price_title);

            StackLayout grl = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var price_label = new Label
            {
                Text = "$" + Accesibility.GetCurrencyFormat(plan.precioBase()),
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) * 1.8,
                FontAttributes = FontAttributes.Bold
            };

            grl.Children.Add(price_label);

            var prices_column = new StackLayout()
            {
                Orientation = StackOrientation.Vertical
            };

            grl.Children.Add(prices_column);

            var mxn_label = new Label
            {
                Text = "MXN",
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) * 0.8,
                Margin = new Thickness(0, 0, 0, 0)
            };

            var month_label = new Label
            {
                Text = "/mes",
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.End,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, -15, 0, 0)
            };

            prices_column.Children.Add(mxn_label);
            prices_column.Children.Add(month_label);

            if (plan.tipoPago == "mensual")
            {
                if (plan.programaId == 2)
                {
                    price_box.Children.Add(AddSubText(Accesibility.GetCurrencyFormat("167"), "/mes", 18));
                }

                else
                {
                    price_box.Children.Add(AddSubText(Accesibility.GetCurrencyFormat(plan.precioBase()), "/mes", 18));
                }

                BoxView divider = new BoxView()
                {
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.White,
                    Margin = new Thickness(0)
                };

                price_box.Children.Add(divider);

                price_box.Children.Add(AddSubText(Accesibility.GetCurrencyFormat(plan.precioBase(false)), "Total anual", 11));
            }
            else
            {
                if (plan.programaId == 2)
                {
                    price_label.Text = "$167";
                    price_box.Children.Add(AddSubText(Accesibility.GetCurrencyFormat("167"), null, 18));
                }
                else
                {
                    price_box.Children.Add(AddSubText(Accesibility.GetCurrencyFormat(plan.precioBase()), null, 18));
                }

                if (plan.programaId ==4)
                {
                    Label label = new Label()
                    {
                        TextColor = ColorManager.UIKitWhite,
                        Text = "Pago único al año\npor membresía adicional"
                    };

                    label.HorizontalTextAlignment = TextAlignment.Center;

                    price_box.Children.Add(label);
                }
            }

            container.Content = price_box;

            var benefitsLayout = new StackLayout
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(25, 0, 15, 5),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 5)
            };

            foreach (Benefit benefit in benefits)
            {
                var rows = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(2)
                };

                var bullet = new Label
                {
                    Text = "•",
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    TextColor = ColorManager.UXPurple,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.Start,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };

                var benefit_title = new Label
                {
                    Text = benefit.title,
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                    TextColor = Color.Gray,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };

                rows.Children.Add(bullet);
                rows.Children.Add(benefit_title);

                benefitsLayout.Children.Add(rows);
            }

            var tag_added = new Label
            {
                Text = "Agrega hasta 2 familiares sin costo.",
                TextColor = ColorManager.UXBlueLight,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) * 0.8,
                Margin = new Thickness(10, 0, 10, 15)
            };

            button = UI.CreateCustomOptions("Seleccionar", null, ColorManager.UXBlueLight, 40, false);
            button.Margin = new Thickness(-80, -25);

            Frame closeContainer = new Frame
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = ColorManager.UXGrayLight,
                BorderColor = ColorManager.UXGrayLight,
                Margin = new Thickness(0),
                Padding = new Thickness(5),
                HeightRequest = 50,
                WidthRequest = 50,
                CornerRadius = 20,
                HasShadow = false
            };

            closeBtn = UI.CreateCustomOptions("x", null, ColorManager.UXGrayLight, 25, true);

            closeContainer.Content = closeBtn;

            title_children.Children.Add(container);
            title_children.Children.Add(benefitsLayout);
            title_children.Children.Add(tag_added);

            BoxView space = new BoxView()
            {
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(0)
            };

            title_children.Children.Add(space);

            popup.Content = title_children;
            parent.Children.Add(popup);
            parent.Children.Add(button);
            parent.Children.Add(closeContainer);

            AbsoluteLayout.SetLayoutFlags(popup, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(popup, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(button, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(button, new Rectangle(0.5, .965, 0.5, 0.1));
            AbsoluteLayout.SetLayoutFlags(closeContainer, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(closeContainer, new Rectangle(1f, 0, 40, 40));

            Content = parent;
        }

        /// <summary>
        /// Builds one centred price row: the price, prefixed with $, at twice fontSize, beside a
        /// column holding MXN and the optional period at fontSize, so a fontSize of 18 gives 36 and
        /// 18.
        /// </summary>
        StackLayout AddSubText(string precio, string period, double fontSize)
        {
            var container = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var price_label = new Label
            {
                Text = "$" + Accesibility.GetCurrencyFormat(precio),
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = fontSize * 2,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, -5, 0, 0)
            };

            container.Children.Add(price_label);

            var prices_column2 = new StackLayout()
            {
                Orientation = StackOrientation.Vertical
            };

            container.Children.Add(prices_column2);

            var mxn_label2 = new Label
            {
                Text = "MXN",
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = fontSize,
                Margin = new Thickness(0, 0, 0, 0)
            };

            prices_column2.Children.Add(mxn_label2);

            // A null period, as passed for non-monthly plans, leaves only the MXN label.
            if (period!= null)
            {
                var month_label2 = new Label
                {
                    Text = period,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.End,
                    FontSize = fontSize,
                    FontAttributes = FontAttributes.Bold,
                    Margin = new Thickness(0, -7, 0, 0)
                };
                prices_column2.Children.Add(month_label2);
            }
            return container;
        }

        /// <summary>
        /// These overrides only call the base implementation and add no behaviour.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }
    }
}
