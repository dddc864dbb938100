using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Solnovio.Tests
{
    /// <summary>
    /// The phone stand-in started as a user starts it: commands typed one at a time, the screen
    /// read after each. Its data folder survives between starts, as a phone's does.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        readonly Process process;
        readonly StringBuilder log = new StringBuilder();

        public string Screen { get; private set; }

        public Phone(string dataDir, string server = null)
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "Solnovio.sln"))) root = root.Parent;
            var configuration = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));
            var device = Path.Combine(root.FullName, "stubs", "Device", "bin", configuration, "net10.0", "Solnovio.Device.dll");
            var info = new ProcessStartInfo("dotnet", $"\"{device}\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.Environment["SOLNOVIO_DATA"] = dataDir;
            if (server != null) info.Environment["SOLNOVIO_SERVER"] = server;
            process = Process.Start(info);
            process.ErrorDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            Screen = ReadScreen();
        }

        /// <summary>What the app wrote to its log (standard error).</summary>
        public string Log { get { lock (log) return log.ToString(); } }

        string ReadScreen()
        {
            var screen = new StringBuilder();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && line.Length > 0)
                screen.AppendLine(line);
            return screen.ToString();
        }

        /// <summary>Types a command and gives the screen after it.</summary>
        public string Do(string command)
        {
            process.StandardInput.WriteLine(command);
            var echo = process.StandardOutput.ReadLine();
            Screen = echo == null ? "(the phone stopped)" : ReadScreen();
            return Screen;
        }

        /// <summary>The number the screen gives the first element whose line holds the text.</summary>
        public int Number(string text)
        {
            foreach (var line in Screen.Split('\n'))
            {
                var trimmed = line.Trim();
                if (trimmed.StartsWith("[") && trimmed.Contains(text))
                    return int.Parse(trimmed.Substring(1, trimmed.IndexOf(']') - 1));
            }
            throw new InvalidOperationException($"'{text}' is not on screen:\n{Screen}");
        }

        /// <summary>Taps the element showing the text.</summary>
        public string Tap(string text) => Do("tap " + Number(text));

        /// <summary>Types into the entry whose line holds the text (its placeholder).</summary>
        public string Type(string field, string text) => Do($"type {Number(field)} {text}");

        /// <summary>From the intro or the start page: signs in with the user and password.</summary>
        public string SignIn(string user, string password)
        {
            if (Screen.StartsWith("== PageSlider"))
            {
                Tap(">");
                Tap(">");
                Tap(">");
                Tap("Comenzar");
            }
            if (Screen.StartsWith("== PageInitSession")) Tap("Acceder");
            Type("Usuario o correo", user);
            Type("Contraseña", password);
            return Tap("Iniciar Sesión");
        }

        public static string NewDataDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "solnovio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public void Dispose()
        {
            try
            {
                process.StandardInput.WriteLine("quit");
                if (!process.WaitForExit(10000)) process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }
}
