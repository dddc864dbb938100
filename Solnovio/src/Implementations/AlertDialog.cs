/*
 * Builds a medication-order prompt entirely in code and adds it as a full-screen overlay to a
 * caller's RelativeLayout. The overlay's visibility and its two buttons are bound by name to
 * "IsVisibleBuyMedication", "CommandCall" and "CommandNo" on whatever binding context the overlay
 * inherits, so the view model decides when it shows and what the buttons do. The "Consultas" link
 * is the only action wired directly: it pushes the consultations page on the given navigation
 * stack.
 */
using System;
using Xamarin.Forms;

namespace SolnoVio.Implementations
{
    public class AlertDialog
    {
        /// <summary>
        /// Each call builds and adds a fresh overlay, so calling it twice on the same layout stacks
        /// two copies; Navigation is used only by the "Consultas" link.
        /// </summary>
        public static void GetMedicationAlert(INavigation Navigation, RelativeLayout _layout) {
            var stack_main = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            stack_main.BackgroundColor = Color.Black;
            // Nothing in this method sets IsVisible directly; showing and hiding rely entirely on
            // the inherited binding context exposing IsVisibleBuyMedication.
            stack_main.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleBuyMedication");

            var stack_background = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand };
            // The card width follows the screen rather than the layout, e.g. a screen width of 400
            // gives a 260-wide card.
            var frame_main = new Frame { BorderColor = Color.Transparent, VerticalOptions = LayoutOptions.Center, WidthRequest = Helpers.Mclub.Screen.Width * 0.65, CornerRadius = 10, BackgroundColor = Color.White };
            var stack_main2 = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };

            var lblTitle = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center };
            var formattedStringTitle = new FormattedString();
            // The trailing "\n" leaves a blank line under the title, which spaces it from the
            // message.
            formattedStringTitle.Spans.Add(new Span { Text = "Pide tus medicamentos \n", ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            lblTitle.FormattedText = formattedStringTitle;

            var lblText = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            var formattedStringMessage = new FormattedString();
            // The sentence is finished by the two labels in stackText ("menú de " plus the
            // underlined " Consultas"), which sit on their own horizontal row below.
            formattedStringMessage.Spans.Add(new Span { Text = "Los detalles de tu consulta y tu receta puedes encontrarlos en el " });
            lblText.FormattedText = formattedStringMessage;

            var stackText = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, Spacing = 0, Orientation = StackOrientation.Horizontal };
            var GotoConsultationLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, HorizontalTextAlignment = TextAlignment.End, TextColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), Text = "menú de " };
            var GotoConsultationLabel2 = new Components.CustomLabel { HorizontalOptions = LayoutOptions.CenterAndExpand, IsUnderlined = true, HorizontalTextAlignment = TextAlignment.Start, TextColor = Helpers.ColorManager.UXBlueLight, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), Text = " Consultas" };
            // Tapping pushes a new PageConsultations; it does not change IsVisibleBuyMedication,
            // so the overlay is still shown when the user navigates back.
            GotoConsultationLabel2.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => { await Navigation.PushAsync(new Pages.Consultations.PageConsultations()); }) });
            stackText.Children.Add(GotoConsultationLabel);
            stackText.Children.Add(GotoConsultationLabel2);

            var lbl = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center, TextColor = Helpers.ColorManager.UXBlueLight, FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)), Text = "¿Deseas llamar y pedir tus medicamentos ahora?" };

            var stackButtons = new StackLayout { Orientation = StackOrientation.Horizontal };
            var btnCall = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.White, BackgroundColor = Helpers.ColorManager.UXBlueLight, HeightRequest = 30, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), Text = "Llamar" };
            var tapCall = new TapGestureRecognizer();
            // Bound rather than assigned, so the view model supplies the call action; without a
            // CommandCall property the tap does nothing.
            tapCall.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCall");
            btnCall.GestureRecognizers.Add(tapCall);

            var btnNo = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.White, BackgroundColor = Color.Gray, HeightRequest = 30, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), Text = "Después" };
            var tapNo = new TapGestureRecognizer();
            tapNo.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNo");
            btnNo.GestureRecognizers.Add(tapNo);
            // "Después" is added first so it sits on the left and "Llamar" on the right.
            stackButtons.Children.Add(btnNo);
            stackButtons.Children.Add(btnCall);

            stack_main2.Children.Add(lblTitle);
            stack_main2.Children.Add(lblText);
            stack_main2.Children.Add(stackText);
            stack_main2.Children.Add(lbl);
            stack_main2.Children.Add(stackButtons);
            frame_main.Content = stack_main2;

            stack_background.Children.Add(frame_main);
            stack_main.Children.Add(stack_background);

            // Pinned at 0,0 with the parent's width and height so it covers the whole layout, and
            // being added after existing children it draws above them.
            _layout.Children.Add(stack_main, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((parent) => { return parent.Width; }), Constraint.RelativeToParent((parent) => { return parent.Height; }));
        }
    }
}
