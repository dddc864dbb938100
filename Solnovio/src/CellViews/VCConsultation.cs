/*
 * Builds in code a list cell that shows one consultation: date and hour, the attending doctor's
 * name and id, a shortened diagnosis and two buttons. The constructor nests the views as root
 * stack, then bordered frame, then one horizontal row holding the date, doctor, diagnosis and
 * button groups, and finally assigns the root to the cell's View. The hour and doctor fields are
 * filled by data bindings on the cell's binding context. The date and diagnosis are set by hand in
 * a handler that runs when that context reaches the button group. Both button commands read the
 * parent element's binding context as a VMConsultations.
 */
using System;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Models.Consultation;
using SolnoVio.ViewModels;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCConsultation : ViewCell
    {
        /// <summary>
        /// The root container is created with the instance so the constructor can configure it and
        /// then hand it to View as its last step.
        /// </summary>
        StackLayout slRoot = new StackLayout();
        public VCConsultation()
        {
            // Starts as an empty Item; the binding-context handler below captures this local and
            // replaces it with the bound Item.
            Item _consultation = new Item();

            slRoot.Orientation = StackOrientation.Vertical;
            slRoot.HorizontalOptions = LayoutOptions.FillAndExpand;
            slRoot.Spacing = 10;
            // The bottom padding is zero, while the left, top and right padding is 5.
            slRoot.Padding = new Thickness(5, 5, 5, 0);
            var mainFrame = new Frame()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                BorderColor = ColorManager.UXGray,
                Padding = new Thickness(10, 20, 10, 0)
            };

            var sl1 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };

            var slUpper = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };

            // Text is left empty here because the date needs converting from an epoch value and is
            // set in the binding-context handler.
            var lblDateConsult = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray,
                FontAttributes = FontAttributes.Bold
            };

            var lblTimeConsult = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray,
                FontAttributes = FontAttributes.Bold
            };

            // Bound directly to the context's hour property, so no conversion takes place, unlike
            // the date label above.
            lblTimeConsult.SetBinding(Label.TextProperty, "hour");
            slUpper.Children.Add(lblDateConsult);
            slUpper.Children.Add(lblTimeConsult);

            var slDoctor = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            // The title uses the Medium named size on iOS and Medium plus 2 everywhere else; the
            // doctor id and diagnosis title labels use the same rule.
            var lblDoctor = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.RuntimePlatform == Device.iOS ? Device.GetNamedSize(NamedSize.Medium, typeof(Label)) : Device.GetNamedSize(NamedSize.Medium, typeof(Label)) + 2,
                TextColor = ColorManager.UXGray,
                FontAttributes = FontAttributes.Bold,
                Text = "Atendido por"
            };

            var lblDoctorName = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray,
                FontAttributes = FontAttributes.Bold
            };
            // The dotted path follows the context's doctor property down to its fullName.
            lblDoctorName.SetBinding(Label.TextProperty, "doctor.fullName");

            var lblDoctorNr = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.RuntimePlatform == Device.iOS ? Device.GetNamedSize(NamedSize.Medium, typeof(Label)) : Device.GetNamedSize(NamedSize.Medium, typeof(Label)) + 2,
                TextColor = ColorManager.UXGray,
                FontAttributes = FontAttributes.Bold
            };

            // The id is shown in the larger title style, not in the small gray style used for the
            // name.
            lblDoctorNr.SetBinding(Label.TextProperty, "doctor.id");

            // The children appear left to right as fixed title, doctor name, then doctor id.
            slDoctor.Children.Add(lblDoctor);
            slDoctor.Children.Add(lblDoctorName);
            slDoctor.Children.Add(lblDoctorNr);

            var slDiagnossis = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var lblTitleDiagnossis = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.RuntimePlatform == Device.iOS ? Device.GetNamedSize(NamedSize.Medium, typeof(Label)) : Device.GetNamedSize(NamedSize.Medium, typeof(Label)) + 2,
                TextColor = ColorManager.UXGray,
                FontAttributes = FontAttributes.Bold,
                Text = "Diagnóstico"
            };

            // Text is set only in the binding-context handler, where it is truncated, and not
            // through a binding.
            var lblDiagnossis = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray,
                FontAttributes = FontAttributes.Bold,
            };

            slDiagnossis.Children.Add(lblTitleDiagnossis);
            slDiagnossis.Children.Add(lblDiagnossis);

            var slButtons = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            // A 1-unit-tall line in the border color that fills the available width.
            StackLayout slSaparator = new StackLayout
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UXGray
            };
            slButtons.Children.Add(slSaparator);

            var slBtns1 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            // The cell passes its binding context down to its children, so when this child's
            // context changes, the cell's own BindingContext already holds the new value and can
            // be read here.
            slBtns1.BindingContextChanged += (sender, i) =>
            {
                base.OnBindingContextChanged();
                // The context must be an Item or null; any other type makes this cast throw.
                var cdf = (Item)this.BindingContext;
                // On a null context the date and diagnosis labels keep whatever text they already
                // had.
                if (cdf != null)
                {

                    _consultation = cdf;
                    // ToLocalTime treats this unspecified-kind value as UTC, so dd is the Unix
                    // epoch expressed in the device's time zone.
                    DateTime dd = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
                    // The stored date is in milliseconds. It is divided by 1000 and rounded
                    // half-to-even to whole seconds, so 2500 gives 2.5, which rounds to 2 seconds,
                    // while 3500 gives 4 seconds.
                    DateTime asfd = dd.AddSeconds(Math.Round(cdf.date / 1000d));
                    // Formats the date with the full month name from the current culture, a
                    // two-digit day and a four-digit year.
                    lblDateConsult.Text = asfd.ToString("MMMM dd, yyyy");
                    // Diagnosis text is cut to its first 50 characters plus "... " when longer; a
                    // null assessement leaves the label empty.
                    lblDiagnossis.Text = cdf.assessement != null && cdf.assessement.Length > 50 ? cdf.assessement.Substring(0, 50) + "... " : cdf.assessement;
                }
            };

            // The command looks up the binding context of the cell's parent element; if that
            // context is not a VMConsultations, the cast throws.
            Command btnAttendView = new Command(async () =>
              {
                  VMConsultations parent = (VMConsultations)Parent.BindingContext;
              });

            var btnAttendView1 = new Button
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = "Ver detalle",
                CornerRadius = 0,
                WidthRequest = 120,
                BackgroundColor = Color.White
            };
            // The button is bound to the command built above, so tapping it runs that lambda.
            btnAttendView1.Command = btnAttendView;

            // A 1-wide, 10-tall box in the border color that spaces the two buttons apart inside
            // their vertical stack.
            StackLayout slSaparator1 = new StackLayout
            {
                WidthRequest = 1,
                BackgroundColor = ColorManager.UXGray,
                HeightRequest = 10
            };

            // Same lookup of the parent's VMConsultations as the first command.
            Command btnSeeRecipe = new Command(async () =>
              {
                  VMConsultations parent = (VMConsultations)Parent.BindingContext;
              });

            var btnSeeRecipe1 = new Button
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Text = "Ver receta",
                CornerRadius = 0,
                WidthRequest = 110,
                BackgroundColor = Color.White
            };

            btnSeeRecipe1.Command = btnSeeRecipe;

            // Stacked top to bottom: detail button, divider, recipe button.
            slBtns1.Children.Add(btnAttendView1);
            slBtns1.Children.Add(slSaparator1);
            slBtns1.Children.Add(btnSeeRecipe1);

            slButtons.Children.Add(slBtns1);

            // sl1 is horizontal, so these four groups sit side by side, in this order, inside the
            // frame.
            sl1.Children.Add(slUpper);
            sl1.Children.Add(slDoctor);
            sl1.Children.Add(slDiagnossis);
            sl1.Children.Add(slButtons);
            mainFrame.Content = sl1;
            slRoot.Children.Add(mainFrame);

            // The cell shows nothing until View is assigned, so this must come after the whole
            // tree is built.
            this.View = slRoot;
        }
    }
}
