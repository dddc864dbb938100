using Newtonsoft.Json.Linq;

namespace Openpay.Xamarin.Abstractions
{
    /// <summary>
    /// Card data typed by the user, to be turned into a token.
    /// </summary>
    public class DataFromCard
    {
        public string HolderName { get; set; }
        public string Number { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        public string Cvv2 { get; set; }

        /// <summary>
        /// Some callers build the data as a dynamic JObject with these same property names and
        /// pass it to IOpenpay.CreateDataFromCard.
        /// </summary>
        public static implicit operator DataFromCard(JObject data)
        {
            return data?.ToObject<DataFromCard>();
        }
    }
}
