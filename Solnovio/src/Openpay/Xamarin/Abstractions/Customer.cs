using Newtonsoft.Json;

namespace Openpay.Xamarin.Abstractions
{
    /// <summary>
    /// Represents an customer
    /// </summary>
    public class Customer
    {
        #region Properties
        /// <summary>
        /// Identifier of the customer.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Name of the customer.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Email of the customer.
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }
        /// <summary>
        /// Customer Id in your system.
        /// </summary>
        [JsonProperty("external_id")]
        public string ExternalId { get; set; }
        #endregion
    }
}
