/*
 * Builds the full-screen waiting page shown while the user waits for a doctor to make contact. A
 * RelativeLayout stacks two layers of the same size: a scrollable waiting view with a spinner and
 * a cancel button, and above it a dimmed confirmation dialog whose visibility is bound to
 * IsVisibleCancelLayout. Every button and tap binds its command by property name to the VMWaiting
 * instance set as BindingContext. The child views inherit that context, so the view model alone
 * decides when the dialog appears and what each choice does.
 */
using SolnoVio.Helpers;
using System;
using Xamarin.Forms;
using SolnoVio;
using SolnoVio.MasterDetail;
using SolnoVio.ViewModels;

namespace SolnoVio.Pages.Chat
{
    /// <summary>
    /// Holds no logic of its own; its state and all actions are driven through bindings to
    /// VMWaiting.
    /// </summary>
    public class PageWaiting : ContentPage
    {
        /// <summary>
        /// Keeps the waiting layer built by ScreenBuilder; it is assigned each time that method
        /// runs.
        /// </summary>
        StackLayout slRoot;
        RelativeLayout bgLayout;

        public PageWaiting(INavigation navigation)
        {
            bgLayout = new RelativeLayout();
            NavigationPage.SetHasNavigationBar(this, false);
        BackgroundColor = ColorManager.UIKitAqua;

            // Sizes are fixed constants taken once from Melveto.Screen, so the layers do not
            // resize later if the screen dimensions change.
            bgLayout.Children.Add(
            new ScrollView { Content = ScreenBuilder() },
            Constraint.Constant(0),
            Constraint.Constant(0),
            Constraint.Constant(Melveto.Screen.Width),
            Constraint.Constant(Melveto.Screen.Height)
);

            // Added after the waiting layer so it draws on top of it; when visible it covers the
            // whole waiting view and takes its touches.
            bgLayout.Children.Add(
                ScreenBuilderCancel(),
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Width),
                Constraint.Constant(Melveto.Screen.Height)
    );

            // The bindings created above are resolved at this point, because the child views
            // inherit this context through bgLayout once it becomes Content.
            BindingContext = new VMWaiting(Navigation);
            Content = bgLayout;

            // Turns off gestures on the shared root page; nothing in this class turns them back
            // on.
            RootPage.Instance.IsGestureEnabled = false;
        }


        /// <summary>
        /// Returns slRoot, which is also stored in the field.
        /// </summary>
        View ScreenBuilder()
        {
            // The Start, Center and End options on the children below split the leftover height,
            // so the message sits at the top, the spinner in the middle, and the hint and button
            // at the bottom.
            slRoot = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(30),
                Spacing = 20
            };


            Label LblMessageWaiting = new Label
            {
                Text = "En breve un médico se pondrá en contacto contigo"
            };
            LblMessageWaiting.TextColor = Color.White;
            LblMessageWaiting.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            LblMessageWaiting.HorizontalTextAlignment = TextAlignment.Center;
            LblMessageWaiting.HorizontalOptions = LayoutOptions.CenterAndExpand;
            LblMessageWaiting.VerticalOptions = LayoutOptions.StartAndExpand;

            ActivityIndicator aiWaitingAnimation = new ActivityIndicator();
            aiWaitingAnimation.Color = Color.White;
            aiWaitingAnimation.WidthRequest = 200;
            // Scale enlarges the spinner only when drawn; the space reserved for it in the layout
            // is unchanged.
            aiWaitingAnimation.Scale = 3;
            aiWaitingAnimation.IsRunning = true;
            aiWaitingAnimation.HorizontalOptions = LayoutOptions.CenterAndExpand;
            aiWaitingAnimation.VerticalOptions = LayoutOptions.CenterAndExpand;

            Label lblWaiting2 = new Label
            {
                Text = "Espera un momento por favor..."
            };
            lblWaiting2.TextColor = Color.White;
            lblWaiting2.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            lblWaiting2.HorizontalOptions = LayoutOptions.CenterAndExpand;
            lblWaiting2.HorizontalTextAlignment = TextAlignment.Center;
            lblWaiting2.VerticalOptions = LayoutOptions.EndAndExpand;

            Button btnCancel = new Button
            {
                Text = "Cancelar",
                HeightRequest = 35,
                WidthRequest = 200,
                TextColor = ColorManager.UIKitAqua,
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            // Bound by name, so if VMWaiting has no CommandCancel property the button simply does
            // nothing rather than raising an error.
            btnCancel.SetBinding(Button.CommandProperty, "CommandCancel");

            slRoot.Children.Add(LblMessageWaiting);
            slRoot.Children.Add(aiWaitingAnimation);
            slRoot.Children.Add(lblWaiting2);
            slRoot.Children.Add(btnCancel);


            return slRoot;
        }

        /// <summary>
        /// Builds the overlay layer and leaves its visibility to the IsVisibleCancelLayout binding.
        /// </summary>
        public StackLayout ScreenBuilderCancel()
        {
            StackLayout mainsl = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.6),
            };

            mainsl.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleCancelLayout");

            mainsl.Spacing = 20;

            StackLayout slMid = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand

            };
            Frame frFirst = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 20,
                BackgroundColor = Color.White
            };

            StackLayout slInFrame = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Label lblQuestion = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans =
                        {
                         new Span
                         {
                            // The trailing newline adds a blank line between the question and the
                            // button below it.
                            Text="¿Estás seguro de que ya no quieres la asistencia médica? \n",
                            ForegroundColor = ColorManager.UIKitGray,
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                         }
                     }
                }
            };

            Button btnWait = new Button
            {
                Text = "Esperar por el médico",
                HeightRequest = 35,
                WidthRequest = 200,
                TextColor = Color.White,
                BackgroundColor = ColorManager.UIKitAqua,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(20)
            };
            // "Wait" and "cancel contact" are two separate commands; the view model decides what
            // each one does to the overlay and the request.
            btnWait.SetBinding(Button.CommandProperty, "CommandWait");


            TapGestureRecognizer tapCancel = new TapGestureRecognizer();
            // The label acts as a link, so its tap gesture carries the command instead of a
            // button; the gesture takes the label's binding context once it is attached.
            tapCancel.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNotNow");
            Label lblNotNow = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Text = "Cancelar contacto médico",
                TextColor = Color.Black,
                HeightRequest = 30,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.EndAndExpand
            };

            lblNotNow.GestureRecognizers.Add(tapCancel);


            slInFrame.Children.Add(lblQuestion);
            slInFrame.Children.Add(btnWait);
            slInFrame.Children.Add(lblNotNow);

            // Builds the nesting from the inside out, in this order: content into the frame, frame
            // into the centering stack, and that stack into the dimmed root.
            frFirst.Content = slInFrame;
            slMid.Children.Add(frFirst);
            mainsl.Children.Add(slMid);

            return mainsl;
        }

    }
}
