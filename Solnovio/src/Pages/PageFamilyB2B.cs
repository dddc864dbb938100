/*
 * Builds a details screen that lists the users passed in: the account holder first, then family
 * members. A fixed top bar and an "Agregar" button sit at the bottom. The constructor turns each
 * UserOnCar into a three-line grid row via CreateMemberRow and stacks the rows in a scrolling
 * column. It then places the scroll area, the bar from NavigationBarBuilder, a divider and the
 * button strip from CreateLastButtons at fixed positions inside a RelativeLayout, sized from
 * Melveto.Screen. Going back pops the page from Navigation, and VMFamilyB2B is attached last as
 * the binding context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using SolnoVio.ViewModels.Family;
using Plugin.Media;
using Xamarin.Forms;

namespace SolnoVio.Pages
{
    namespace Family
    {
        public class PageFamilyB2B : ContentPage
        {
            StackLayout sLNavigation;
            StackLayout bgLayout;
            StackLayout slCard;
            RelativeLayout bgRoot;
            readonly IOperations operServices;
            protected override void OnAppearing()
            {
                base.OnAppearing();
            }

            public PageFamilyB2B(List<UserOnCar> lUsersToBuy)
            {
                sLNavigation = new StackLayout();
                bgLayout = new StackLayout(); slCard = new StackLayout(); bgRoot = new RelativeLayout();
                operServices = new Operations();
                bgLayout.Orientation = StackOrientation.Vertical;
                bgLayout.Padding = 20;
                bgLayout.Spacing = 10;

                // A thicker 3-unit divider marks the top of the list; the later dividers are 1
                // unit high.
                StackLayout sLSeparador0 = new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 3 };
                bgLayout.Children.Add(sLSeparador0);

                // The first user flagged isOwner, if any, gets the "Titular" row and is shown by
                // email. The ?. operators make a null list yield no owner and no family list, so
                // the page then shows only the dividers.
                UserOnCar Titular = lUsersToBuy?.Where(x => x.isOwner).FirstOrDefault();
                if (Titular != null)
                {
                    bgLayout.Children.Add(CreateMemberRow("Titular", Titular.nombre + " " + Titular.apPaterno + " " + Titular.apMaterno, Titular.email));
                    StackLayout sLSeparador1 = new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 1 };
                }


                // Every user not flagged isOwner becomes a "Familiar" row, in list order. The row
                // shows the username and falls back to email only when username is null, so an
                // empty username is still shown. If two users are flagged isOwner, only the first
                // gets a row, since the second is excluded here too.
                List<UserOnCar> familiares = lUsersToBuy?.Where(x => !x.isOwner).ToList();
                if (familiares != null && familiares.Count > 0)
                {
                    foreach (var familiar in familiares)
                    {
                        bgLayout.Children.Add(CreateMemberRow("Familiar", familiar.nombre + " " + familiar.apPaterno + " " + familiar.apMaterno, familiar.username != null ? familiar.username : familiar.email));
                    }
                }

                // The system bar is hidden because the page draws its own bar from
                // NavigationBarBuilder.
                NavigationPage.SetHasNavigationBar(this, false);
                this.BackgroundColor = Color.White;

                bgLayout.Children.Add(new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 1 });
                // Positions are absolute units taken from Melveto.Screen. The top 75 units hold
                // the navigation bar, and the scroll view starts at 75 and takes the remaining
                // height; on a 640-high screen it spans 75 to 640.
                bgRoot.Children.Add(
                    new ScrollView { Content = bgLayout },
                    Constraint.Constant(0), Constraint.Constant(75),
                    Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 75));
                bgRoot.Children.Add(NavigationBarBuilder(sLNavigation),
                   Constraint.Constant(0), Constraint.Constant(0),
                   Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(75));
                // This 1-unit divider at y=75 is added after the scroll view, so it is drawn on
                // top of the scroll area's first line.
                bgRoot.Children.Add(new StackLayout { BackgroundColor = ColorManager.UXGray, HeightRequest = 1 },
                    Constraint.Constant(0), Constraint.Constant(75),
                    Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(1));
                // The button strip starts 60 units above the bottom of the screen and takes the
                // parent's width, overlaying the bottom of the scroll area.
                bgRoot.Children.Add(CreateLastButtons(),
                    Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Height - 60),
                    Constraint.RelativeToParent((Parent) => { return Parent.Width; }), Constraint.Constant(Melveto.Screen.Height));

                this.Content = bgRoot;
                // Set after all children exist; they inherit this context, so any bindings they
                // declare resolve against VMFamilyB2B.
                this.BindingContext = new VMFamilyB2B(Navigation, lUsersToBuy);
            }

            /// <summary>
            /// Builds the single "Agregar" option through the shared UI helper, passing
            /// "CommandAddFamily" by name. The 60-unit side margins narrow it within the full-width
            /// strip.
            /// </summary>
            StackLayout CreateLastButtons()
            {
                var stackLast = UI.CreateCustomOptions("Agregar", "CommandAddFamily", ColorManager.UXBlueLight, 44, false);
                stackLast.Margin = new Thickness(60, 0);
                return stackLast;
            }
            /// <summary>
            /// Applies white, padded vertical styling to the given layout and returns that same
            /// instance rather than a new one.
            /// </summary>
            public StackLayout ScreenBuilder(StackLayout layout)
            {
                layout.BackgroundColor = Color.White;
                layout.Padding = 20;
                layout.Orientation = StackOrientation.Vertical;
                layout.Spacing = 10;

                StackLayout sLLast = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                sLLast.Padding = new Thickness(0, 10, 0, Melveto.Screen.Height * 0.05);

                return layout;
            }

            /// <summary>
            /// Fills the caller's layout (the sLNavigation field, in the constructor) with a back
            /// caret on the left and a centered gray "Detalles" title. It returns the same
            /// instance, so the constructor can place it directly in the RelativeLayout.
            /// </summary>
            public StackLayout NavigationBarBuilder(StackLayout layout)
            {
                layout.HorizontalOptions = LayoutOptions.FillAndExpand;
                layout.VerticalOptions = LayoutOptions.CenterAndExpand;
                layout.Orientation = StackOrientation.Horizontal;
                layout.Spacing = 10;
                TapGestureRecognizer back = new TapGestureRecognizer();
                // Tapping the caret pops this page from the Navigation stack, standing in for the
                // hidden system bar's back button.
                back.Command = new Command(async () => await Navigation.PopAsync());
                StackLayout btnBack = new StackLayout { Padding = new Thickness(10, 20, 10, 0), HorizontalOptions = LayoutOptions.Start };
                Image caret = new Image
                {
                    Source = ImageSource.FromResource("SolnoVio.Images.img_barback_.png"),
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    IsVisible = true
                };
                btnBack.Children.Add(caret);
                btnBack.GestureRecognizers.Add(back);

                StackLayout sLTitulo = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(15, 20, 15, 0)
                };
                Label login = new Label
                {
                    Text = "Detalles",
                    TextColor = Color.Gray,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                sLTitulo.Children.Add(login);

                var tgr = new TapGestureRecognizer();
                tgr.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConfig");
                layout.Children.Add(btnBack);
                layout.Children.Add(sLTitulo);

                return layout;
            }
            /// <summary>
            /// Builds one member row as a grid whose three labels (type, full name, user) go to
            /// column 0 at rows 0, 1 and 2, so they stack vertically. The grid adds those rows
            /// itself. Column 1 of the 3:2 star split gets no children, leaving the text in the
            /// left three fifths.
            /// </summary>
            private Grid CreateMemberRow(string tipoMembresia, string nombre, string usuario)
            {
                Grid grid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
                grid.WidthRequest = (base.Width) * 0.8;
                grid.Padding = new Thickness(10, 10, 10, 0);
                ColumnDefinition nomCol = new ColumnDefinition { Width = new GridLength((3), GridUnitType.Star) };
                grid.ColumnDefinitions.Add(nomCol);
                ColumnDefinition descCol = new ColumnDefinition { Width = new GridLength((2), GridUnitType.Star)};
                grid.ColumnDefinitions.Add(descCol);

                Label lbTipo = new Label
                {
                    Text = tipoMembresia,
                    TextColor = ColorManager.UIKitGray,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.None
                };
                grid.Children.Add(lbTipo, 0, 0);

                Label lbNombre = new Label
                {
                    Text = nombre,
                    TextColor = ColorManager.UIKitBlack,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.None
                };
                grid.Children.Add(lbNombre, 0, 1);

                Label lbUsuario = new Label
                {
                    Text = usuario,
                    TextColor = ColorManager.UIKitBlack,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.None
                };
                grid.Children.Add(lbUsuario, 0, 2);
                return grid;
            }
            /// <summary>
            /// Pops this page off the navigation stack, like the back caret's command.
            /// </summary>
            async void GoBack()
            {
                await this.Navigation.PopAsync();
            }
        }
    }
}
