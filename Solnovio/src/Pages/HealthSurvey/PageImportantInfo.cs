/*
 * Builds the health-survey notice page in code: a bold heading, a gray disclaimer, an accept-terms
 * switch with a tappable label, and a Next button, stacked vertically. The constructor builds one
 * root StackLayout through ScreenBuilder, places it in a RelativeLayout, then sets a
 * VMImportantInfo as binding context. ScreenBuilder only creates controls and binds them by
 * property name. The switch state and the commands resolve against the view model once it is set,
 * so the layout can be built before BindingContext is assigned.
 */
using System;

using Xamarin.Forms;

using SolnoVio.Helpers;
using SolnoVio.ViewModels;

namespace SolnoVio.Pages.HealthSurvey
{
    public class PageImportantInfo : ContentPage
    {
        #region Components
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout(), sLRoot = new StackLayout(), slOverAlert = new StackLayout();
        #endregion

        public PageImportantInfo()
        {
            Title = "Cuestionario de salud";
            BackgroundColor = Color.White;
            
            // The root stack sits 10 units below the top and is sized from Melveto.Screen rather
            // than from the page, with 150 units of height taken off.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(10), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 150));

            // Assigned after the tree is built. Bindings on child controls pick up the inherited
            // context when it changes, so IsToggledTerms, CommandConditions and CommandNext
            // resolve now.
            BindingContext = new VMImportantInfo(Navigation);
            Content = bgLayout;
        }

        /// <summary>
        /// Fills and returns the same layout it is given, adding three sections in order: title
        /// bar, disclaimer, and a bottom block with the terms row above the Next button.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 10;
            StackLayout slfTitleBar = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            slfTitleBar.Padding = new Thickness(20, 20, 20, 0);                       
            Label lblTitle = new Label
            {
                Text = "Ten en cuenta que:",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitPurple,
                FontAttributes = FontAttributes.Bold
            };

            slfTitleBar.Children.Add(lblTitle);            
            layout.Children.Add(slfTitleBar);

            StackLayout slfTitle = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            slfTitle.Padding = new Thickness(20, 10, 20, 20);
            Label lbltitle = new Label
            {
                Text = "Este cuestionario de salud está basado en bibliografía médica actualizada y su valor predictivo solo corresponde a la veracidad de los datos capturados.",
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            slfTitle.Children.Add(lbltitle);
            layout.Children.Add(slfTitle);

            // Horizontal row holding the switch and its label, centered. EndAndExpand pushes it
            // toward the bottom within the options block.
            StackLayout slfTerms = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = 5,
                Orientation = StackOrientation.Horizontal
            };

            Switch switchAccept = new Switch();
            // Switch.IsToggled binds two-way by default, so toggling writes IsToggledTerms back to
            // the view model.
            switchAccept.SetBinding(Switch.IsToggledProperty, "IsToggledTerms");            
            var gesture = new TapGestureRecognizer();
            gesture.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConditions");

            // Two spans at micro size. Only the second, in aqua, reads as the terms link, but the
            // tap applies to the whole label.
            FormattedString fsAccept = new FormattedString();
            fsAccept.Spans.Add(new Span { Text = "He leído y acepto ", ForegroundColor = ColorManager.UXGray, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) });
            fsAccept.Spans.Add(new Span { Text = "términos y condiciones.", ForegroundColor = ColorManager.UIKitAqua, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) });

            Label lblTermsAndConditions = new Label
            {
                TextColor = Color.Gray,
                FormattedText = fsAccept,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                VerticalTextAlignment = TextAlignment.Center
            };
            // Tapping anywhere on the label invokes the view model's CommandConditions through
            // this bound recognizer.
            lblTermsAndConditions.GestureRecognizers.Add(gesture);
            slfTerms.Children.Add(switchAccept);
            slfTerms.Children.Add(lblTermsAndConditions);

            // A second recognizer on the same label pushes PageConditions directly through the
            // page's Navigation. A tap therefore fires both this push and the bound command.
            lblTermsAndConditions.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () => await Navigation.PushAsync(new Registry.PageConditions()))

            });

            // EndAndExpand with a 40-unit bottom padding keeps the terms row and Next button at
            // the bottom of the root stack.
            StackLayout slfOptions = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 15,
                Padding = new Thickness(0,20,0,40)
                           
            };

            // Shared helper builds the button block; the string "CommandNext" is the view model
            // property its tap binds to.
            StackLayout slfCancel = Implementations.UI.CreateCustomOptions("Siguiente", "CommandNext");
            slfCancel.Margin = new Thickness(15, 0, 15, 0);


            slfOptions.Children.Add(slfTerms);
            slfOptions.Children.Add(slfCancel);
            layout.Children.Add(slfOptions);


            return layout;
        }
    }
}
