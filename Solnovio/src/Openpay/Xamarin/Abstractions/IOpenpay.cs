using System.Threading.Tasks;
using SolnoVio.Models;
using Newtonsoft.Json.Linq;

namespace Openpay.Xamarin.Abstractions
{
    /// <summary>
    /// Card-payment client contract: Initialize receives the merchant id, the public API key and a
    /// production-mode switch. The other calls produce device session ids, card tokens, token
    /// lookups by id, raw card data as JObject, customers, and cards attached to a customer id.
    /// </summary>
    public interface IOpenpay{
        void Initialize(
            string merchantId,
            string publicApiKey,
            bool productionMode);

        Task<string> CreateDeviceSessionId();
        Task<Token> CreateTokenFromCard(Card card);
        Task<Token> GetTokenFromId (string id);
        Task<JObject> CreateDataFromCard (DataFromCard card);
        Task<Card> CreateCardOfCustomer (Card card, string customerId);
        Task<Customer> CreateCustomer (Customer customer);
    }
}
