/*
 * Checks first-start flow without a backend: the Phone is built with no URL. A first start shows
 * the intro slider, which offers Comenzar only after three forward taps and leads to the start
 * page with sign-in, registration and the privacy notice. A second Phone on the same data
 * directory opens the start page directly, so passing the slider is saved.
 */
using Xunit;

namespace Solnovio.Tests
{
    public class StartTests
    {
        [Fact]
        public void SliderFirstThenTheStartPageWhichTheNextStartOpensStraightAway()
        {
            var data = Phone.NewDataDir();
            using (var phone = new Phone(data))
            {
                Assert.StartsWith("== PageSlider ==", phone.Screen);
                Assert.DoesNotContain("Comenzar", phone.Screen);
                phone.Tap(">");
                phone.Tap(">");
                phone.Tap(">");
                var start = phone.Tap("Comenzar");
                Assert.StartsWith("== PageInitSession ==", start);
                Assert.Contains("Acceder", start);
                Assert.Contains("Registrarme", start);
                var privacy = phone.Tap("Leer Aviso de privacidad");
                Assert.Contains("web page: https://s3.us-east-2.amazonaws.com/solnovio-web/Aviso+de+Privacidad.html", privacy);
            }
            using (var phone = new Phone(data))
                Assert.StartsWith("== PageInitSession ==", phone.Screen);
        }
    }
}
