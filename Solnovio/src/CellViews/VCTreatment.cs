/*
 * Renders one prescription entry in a list as a gray index number on the left, with the bound name
 * and a Spanish dosage sentence stacked to its right. The name comes from a binding to "name". The
 * dosage text and the index are set in code whenever the dosage label's binding context changes,
 * both read from the cell's PrescriptionList. Capturing lblIndex through Assign lets that single
 * handler fill both labels.
 */
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models.Consultation;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    /// <summary>
    /// Items must be PrescriptionList objects, because the handler casts BindingContext to that
    /// type and any other non-null type throws InvalidCastException.
    /// </summary>
    public class VCTreatment : ViewCell
    {
        /// <summary>
        /// Held as a field only to be assigned to View at the end of the constructor.
        /// </summary>
        StackLayout slRoot;
        public VCTreatment()
        {
            slRoot = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10,
                Padding = 10,
                MinimumHeightRequest = 70,
                Children =
                {
                    new Label
                    {
                        // The fixed 20-unit width gives index texts such as "3." a narrow gray
                        // column beside the text stack.
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        TextColor = Color.Gray ,
                        HorizontalTextAlignment = TextAlignment.Center,
                        WidthRequest = 20
                    }.Assign(out Label lblIndex),
                    new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Spacing =10,
                        Children =
                        {
                            new Label
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment = TextAlignment.Start,
                                VerticalTextAlignment = TextAlignment.Center,
                                FontSize =  Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                                TextColor = Color.Gray,
                                FontAttributes = FontAttributes.Bold
                            }.Bind(Label.TextProperty, "name"),
                            new Label
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment = TextAlignment.Start,
                                VerticalTextAlignment = TextAlignment.Center,
                                MinimumHeightRequest = 40,
                                FontSize =  Device.RuntimePlatform == Device.iOS?
                                Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                                :Device.GetNamedSize(NamedSize.Micro, typeof(Label))+2,
                                TextColor = ColorManager.UXGray,
                                FontAttributes = FontAttributes.Bold
                            }
                            .OnBindingContextChanged((sender, i) =>
                            {
                                base.OnBindingContextChanged();

                                // Inside this lambda BindingContext is the cell's own context,
                                // which the label also inherits.
                                var item = (PrescriptionList)BindingContext;
                                // A null context leaves both labels with whatever text they
                                // already had.
                                if (item != null)
                                {
                                    // A null duration means a single dose, so the sentence becomes
                                    // "Dosis única" and neither frequency nor dose is read.
                                    if (item.duration != null)
                                    {
                                        // Quantities above 1 take the plural word, and the dose
                                        // unit gets an appended "s". For example, dose 2
                                        // "tableta", frequency 8 and duration 5 read as
                                        // "Suministrar 2 tabletas cada 8 horas durante 5 días".
                                        var frecuencia = " cada " + item.frequency.quantity
                                    + " " + (item.frequency.quantity > 1 ? " horas" : "hora");

                                        var duracion = " durante " + item.duration.quantity
                                    + " " + (item.duration.quantity > 1 ? " días" : " día");

                                        ((Label)sender).Text = "Suministrar " + item.dose.quantity + " " +
                                    (item.dose.quantity > 1 ? item.dose.doseUnit + "s" : item.dose.doseUnit)
                                    + frecuencia + duracion;
                                    }
                                    else ((Label)sender).Text = "Dosis única";
                                    // This runs in both branches, so the index is shown with a
                                    // trailing period (4 becomes "4.") even for single doses.
                                    lblIndex.Text = item.index + ".";
                                }
                            })
                        }
                    }
                }
            };

            View = slRoot;
        }
    }
}
