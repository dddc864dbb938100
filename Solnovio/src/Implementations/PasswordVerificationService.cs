/*
 * Asks a web API whether a password meets its rules and returns a Verification with one flag per
 * rule. Verify posts {"password": ...} as JSON. A 204 reply means every rule passed, while a 409
 * reply carries a list of error codes, each of which clears one flag. Any other status, or any
 * exception, falls through to the fallback result at the end.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using Newtonsoft.Json;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.PasswordVerificationService))]

namespace SolnoVio.Implementations
{
    public class PasswordVerificationService : IPasswordVerificationService
    {
        public string BaseUrl { get; set; } = Endpoints.Environment;

        public async Task<Verification> Verify(string password)
        {
            try
            {
                HttpClient client = new HttpClient();

                var request = new PasswordVerifyRequest { password = password };

                var serilializedData = JsonConvert.SerializeObject(request);

                var response = await client.PostAsync($"{BaseUrl}password/verify",
                    new StringContent(serilializedData, Encoding.UTF8, "application/json"));

                var contentResponse = await response.Content.ReadAsStringAsync();



                if (response.StatusCode == System.Net.HttpStatusCode.Conflict)
                {
                    // Removes every backslash so that escaped quotes in the body become plain
                    // quotes and the text parses as a JSON array.
                    contentResponse = contentResponse.Replace(@"\", string.Empty).Replace(@"\n", string.Empty);
                    // Removes these two exact punctuation runs wherever they appear in the body
                    // before it is parsed.
                    contentResponse = contentResponse.Replace(@"# $ % & ' ( ) * + , - . / : ; < = > ? @ [", string.Empty).Replace(@"] ^ _ ` { | } ~", string.Empty);
                    var errorsList = JsonConvert.DeserializeObject<System.Collections.Generic.IEnumerable<Error>>(contentResponse);
                    // Each flag is true unless its code is in the list; for example, a list
                    // holding only SOLNOVIO.PWD.02 gives HasNumbers false and the other three
                    // flags true.
                    return new Verification
                    {
                        HasCamelCase = !errorsList.Any(a => a.code == "SOLNOVIO.PWD.04"),
                        HasEightLetters = !errorsList.Any(a => a.code == "SOLNOVIO.PWD.01"),
                        HasNumbers = !errorsList.Any(a => a.code == "SOLNOVIO.PWD.02"),
                        HasSpecialChar = !errorsList.Any(a => a.code == "SOLNOVIO.PWD.03")
                    };
                }

                if (response.StatusCode == System.Net.HttpStatusCode.NoContent)
                {
                    return new Verification { HasCamelCase = true, HasEightLetters = true, HasNumbers = true, HasSpecialChar = true };
                }

            }
            catch (Exception)
            {
            }
            // HasSpecialChar is not set here and keeps its default value.
            return new Verification { HasEightLetters = false, HasCamelCase = false, HasNumbers = false };
        }

        class Error {
            public string code { get; set; }
            public string message { get; set; }
        }
        class PasswordVerifyRequest
        {
            public string password { get; set; }
        }
    }
}
