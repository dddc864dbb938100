using Xunit;

namespace Solnovio.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheSliderThenTheStartPageWhichAlsoOpensTheNextStart()
        {
            var data = PhoneProcess.NewDataDir();

            var first = PhoneProcess.Run(data, "show");
            Assert.Contains("Comenzar", first);

            // The right arrow pages through the slides; "Comenzar" is on the last one.
            var output = PhoneProcess.Run(data);
            Assert.Contains("Comenzar", output);
        }
    }
}
