using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Property_Benchmark_Core.Tests
{
    /// <summary>
    /// Runs the built program as a user at the console would: in a new working folder, with the
    /// typed lines piped to its standard input and the API setting pointed at the given address.
    /// </summary>
    static class ProgramRun
    {
        public static string NewFolder() => Directory.CreateTempSubdirectory("property_benchmark_").FullName;

        public static string UserFile(string folder) => Path.Combine(folder, "C:/Property_Benchmark/temp/user.txt");

        public static void WriteUser(string folder, string name, string pc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(UserFile(folder)));
            File.WriteAllLines(UserFile(folder), new[] { name, pc });
        }

        /// <summary>The repository's stubs/ folder, found from this source file's place.</summary>
        public static string Stubs([CallerFilePath] string source = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "../../stubs"));

        public static (int ExitCode, string Output) Run(string folder, string input, string api, string path = null)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "PropertyBenchmarkCore.dll"))
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            info.Environment["PROPERTY_BENCHMARK_API"] = api;
            if (path != null)
            {
                info.Environment["PATH"] = path;
            }
            using var process = Process.Start(info);
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }
    }
}
