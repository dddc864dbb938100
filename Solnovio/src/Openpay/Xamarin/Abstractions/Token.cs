/*
 * Token model with an identifier serialized as "id" and a Card property. Card has no JsonProperty
 * attribute, so Json.NET uses the default name "Card" for it.
 */
using Newtonsoft.Json;

namespace Openpay.Xamarin.Abstractions
{
    public class Token
    {
        #region Properties
        /// <summary>
        /// Identificador del token 
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        public Card Card { get; set; }

        #endregion
    }
}
