using Newtonsoft.Json;

namespace Openpay.Xamarin.Abstractions
{
    /// <summary>
    /// A payment card as the gateway sends and receives it.
    /// </summary>
    public class Card
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("holder_name")]
        public string HolderName { get; set; }

        [JsonProperty("card_number")]
        public string CardNumber { get; set; }

        [JsonProperty("expiration_month")]
        public string ExpirationMonth { get; set; }

        [JsonProperty("expiration_year")]
        public string ExpirationYear { get; set; }

        [JsonProperty("cvv2")]
        public string Cvv2 { get; set; }

        /// <summary>
        /// visa, mastercard, american_express...
        /// </summary>
        [JsonProperty("brand")]
        public string Brand { get; set; }

        /// <summary>
        /// debit or credit.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
