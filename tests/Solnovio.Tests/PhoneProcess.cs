using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Solnovio.Tests
{
    /// <summary>Starts the phone stand-in as a user does, types commands into it and reads what it shows.</summary>
    public static class PhoneProcess
    {
        static string Root()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Solnovio.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static string Run(string dataDir, params string[] commands)
        {
            var configuration = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));
            var device = Path.Combine(Root(), "stubs", "Device", "bin", configuration, "net10.0", "Solnovio.Device.dll");
            var info = new ProcessStartInfo("dotnet", $"\"{device}\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.Environment["SOLNOVIO_DATA"] = dataDir;
            using var process = Process.Start(info);
            var error = process.StandardError.ReadToEndAsync();
            foreach (var command in commands.Append("quit"))
                process.StandardInput.WriteLine(command);
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output + error.Result;
        }

        public static string NewDataDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "solnovio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
