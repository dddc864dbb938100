using Xunit;

namespace Solnovio.Tests
{
    public class StartTests
    {
        [Fact]
        public void SliderFirstThenTheStartPageWhichTheNextStartOpensStraightAway()
        {
            var data = PhoneProcess.NewDataDir();

            // Slides: the right arrow is [1] on the first, [2] after it; "Comenzar" is on the last.
            var first = PhoneProcess.Run(data, "tap 1", "tap 2", "tap 2", "tap 1", "tap 3");
            var screens = first.Split("> ");
            Assert.StartsWith("== PageSlider ==", screens[0]);
            Assert.DoesNotContain("Comenzar", screens[0]);
            Assert.Contains("[1] Comenzar", screens[3]);
            Assert.Contains("== PageInitSession ==", screens[4]);
            Assert.Contains("Acceder", screens[4]);
            Assert.Contains("Registrarme", screens[4]);
            Assert.Contains("[3] Leer Aviso de privacidad", screens[4]);
            Assert.Contains("web page: https://s3.us-east-2.amazonaws.com/solnovio-web/Aviso+de+Privacidad.html", screens[5]);

            var second = PhoneProcess.Run(data);
            Assert.StartsWith("== PageInitSession ==", second);
        }
    }
}
