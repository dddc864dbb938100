/*
 * Shows a fixed page explaining why the user's medical record is accessible and what agreeing to
 * sync their data allows. A heading label and a paragraph are stacked with 20 units of padding and
 * 40 of spacing. The constructor builds everything, and the page has no state or handlers.
 */
using SolnoVio.Helpers;
using Xamarin.Forms;
namespace SolnoVio.Pages.Registry
{
    public class PageExplanation : ContentPage
    {
        public PageExplanation()
        {          
            Title = "¿Por qué tenemos tu expediente?";

            var sl = new StackLayout
            {
                Padding = new Thickness(20),
                Spacing = 40
            };

            var lblMain = new Label
            {
                Text = "¿Por qué tenemos tu expediente?",
                FontSize = 32,
                TextColor = ColorManager.UIKitAqua,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.WordWrap,
            };
            

            var lblExplanation = new Label
            {
                Text = "Solnovio de grupo Quaterix tiene acceso a historial médico de Grupo Calbedor.\n\nAl hacer click en sincronizar mis datos, autorizas que esta información la utilicemos para darte un mejor servicio y ofrecerte una consulta y diagnóstico más completo.",
                FontSize = 18,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.WordWrap
            };
            // The order of the Add calls sets the vertical order, so the heading appears above the
            // paragraph.
            sl.Children.Add(lblMain);
            sl.Children.Add(lblExplanation);
            Content = sl;
        }
    }
}
