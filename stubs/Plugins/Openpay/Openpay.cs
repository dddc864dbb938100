// Stand-in of Openpay's Android SDK as its Xamarin plugin offers it (card tokenising and the
// device session id for antifraud), which can't be had here. It turns a card into a token id,
// brand and type from the card's number alone: the token id ends with the card's last four
// digits (as the gateway's record of the token keeps them), the brand comes from the number's
// first digits, and numbers that start 4000 are debit cards. A number that fails the Luhn check
// is refused with the gateway's error 2004.
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Openpay.Xamarin;
using Openpay.Xamarin.Abstractions;

[assembly: Xamarin.Forms.Dependency(typeof(OpenpayStandIn))]
namespace Openpay.Xamarin
{
    public class OpenpayStandIn : IOpenpay
    {
        static readonly Random random = new Random();
        string merchantId;

        public void Initialize(string merchantId, string publicApiKey, bool productionMode)
        {
            this.merchantId = merchantId;
        }

        public Task<string> CreateDeviceSessionId() => Task.FromResult(Hex(32));

        public Task<JObject> CreateDataFromCard(DataFromCard card)
        {
            if (merchantId == null)
                throw new InvalidOperationException("Openpay is not initialized");
            var number = card.Number ?? "";
            var brand = Brand(number);
            if (brand == null || !Luhn(number))
                throw new InvalidOperationException(new JObject
                {
                    ["category"] = "request",
                    ["error_code"] = 2004,
                    ["description"] = "The card number verification digit is invalid",
                    ["http_code"] = 422,
                }.ToString());
            return Task.FromResult(new JObject
            {
                ["id"] = "k" + Hex(15) + number.Substring(number.Length - 4),
                ["card"] = new JObject
                {
                    ["card_number"] = number.Substring(0, 6) + new string('X', number.Length - 10) + number.Substring(number.Length - 4),
                    ["holder_name"] = card.HolderName,
                    ["expiration_year"] = card.ExpirationYear,
                    ["expiration_month"] = card.ExpirationMonth,
                    ["brand"] = brand,
                    ["type"] = number.StartsWith("4000") ? "debit" : "credit",
                },
            });
        }

        // The app calls none of these.
        public Task<Token> CreateTokenFromCard(Card card) => throw new NotSupportedException();

        public Task<Token> GetTokenFromId(string id) => throw new NotSupportedException();

        public Task<Card> CreateCardOfCustomer(Card card, string customerId) => throw new NotSupportedException();

        public Task<Customer> CreateCustomer(Customer customer) => throw new NotSupportedException();

        static string Brand(string number)
        {
            if (number.Length < 15 || !number.All(char.IsDigit)) return null;
            if (number.Length == 15 && (number.StartsWith("34") || number.StartsWith("37"))) return "american_express";
            if (number.Length == 16 && number[0] == '4') return "visa";
            if (number.Length == 16 && number[0] == '5' && number[1] >= '1' && number[1] <= '5') return "mastercard";
            return null;
        }

        static bool Luhn(string number)
        {
            var sum = 0;
            for (var i = 0; i < number.Length; i++)
            {
                var digit = number[number.Length - 1 - i] - '0';
                if (i % 2 == 1)
                {
                    digit *= 2;
                    if (digit > 9) digit -= 9;
                }
                sum += digit;
            }
            return sum % 10 == 0;
        }

        static string Hex(int length)
        {
            lock (random)
                return string.Concat(Enumerable.Range(0, length).Select(_ => random.Next(16).ToString("x")));
        }
    }
}
