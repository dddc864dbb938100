// The phone stand-in's entry point: starts the app as a phone's launcher does, then reads one
// command a line (tap N, type N text, pick N index, toggle N, date N yyyy-MM-dd, row N i, back,
// home, answer text, show, quit) and shows the screen after each, followed by an empty line. What
// the app itself writes to the console is its log, as logcat on a phone: it goes to standard error.
using System;
using System.Globalization;

namespace Stubs.Device
{
    public static class Program
    {
        public static int Main()
        {
            // A phone of the app's users runs in Spanish (Mexico), whose numbers have two decimals
            // (this machine's culture data gives three).
            var culture = (CultureInfo)CultureInfo.GetCultureInfo("es-MX").Clone();
            culture.NumberFormat.NumberDecimalDigits = 2;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture =
                CultureInfo.CurrentUICulture = culture;
            var screen = Console.Out;
            Console.SetOut(Console.Error);
            var handset = new Handset();
            screen.WriteLine(handset.Start());
            screen.Flush();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                screen.WriteLine("> " + line);
                screen.WriteLine(handset.Run(line));
                screen.Flush();
                if (handset.Closed) break;
            }
            return 0;
        }
    }
}
