// The phone stand-in's entry point: starts the app as a phone's launcher does, then reads one
// command a line (tap N, type N text, pick N index, toggle N, date N yyyy-MM-dd, row N i, back,
// home, answer text, show, quit) and shows the screen after each.
using System;

namespace Stubs.Device
{
    public static class Program
    {
        public static int Main()
        {
            var handset = new Handset();
            Console.WriteLine(handset.Start());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                Console.WriteLine("> " + line);
                Console.WriteLine(handset.Run(line));
                if (handset.Closed) break;
            }
            return 0;
        }
    }
}
