using System.Linq;
using SolnoVio.Droid;
using SolnoVio.Interfaces;
using SolnoVio.ViewModels.Payments;
using Xamarin.Forms;

[assembly: Dependency(typeof(CardService))]
namespace SolnoVio.Droid
{
    /// <summary>
    /// Reads a card's number with the camera and puts it in the card form that asked for it. On
    /// the phone stand-in the camera's user answers the number the camera reads.
    /// </summary>
    public class CardService : ICardService
    {
        string number;

        public async void StartCapture(object view)
        {
            var read = await Stubs.Phone.Ask("Cámara", "Número de la tarjeta que lee la cámara (vacío = cancelar)", null, true);
            number = new string((read ?? "").Where(char.IsDigit).ToArray());
            if (number.Length == 0)
            {
                return;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                if (view is VMAddPayFormPopup form)
                {
                    form.TextCardNumber = number;
                }
            });
        }

        public string GetCardNumber()
        {
            return number;
        }

        public string GetCardholderName()
        {
            return "";
        }
    }
}
