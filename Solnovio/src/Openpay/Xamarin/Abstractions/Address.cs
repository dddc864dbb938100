using Newtonsoft.Json;

namespace Openpay.Xamarin.Abstractions
{
    /// <summary>
    /// Postal address mapped to snake_case JSON keys. Every field is a plain string, so this model
    /// checks no format or country code.
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Calle y número
        /// </summary>
        [JsonProperty("line1")]
        public string Line1 { get; set; }
        /// <summary>
        /// Colonia
        /// </summary>
        [JsonProperty("line2")]
        public string Line2 { get; set; }
        /// <summary>
        /// Alcaldía o municipio
        /// </summary>
        [JsonProperty("line3")]
        public string Line3 { get; set; }
        /// <summary>
        /// Código postal
        /// </summary>
        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }
        /// <summary>
        /// Estado
        /// </summary>
        [JsonProperty("state")]
        public string State { get; set; }
        /// <summary>
        /// Ciudad
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }
        /// <summary>
        /// ISO 3166-1 alpha-2 code país
        /// </summary>
        [JsonProperty("country_code")]
        public string CountryCode { get; set; }
    }
}
