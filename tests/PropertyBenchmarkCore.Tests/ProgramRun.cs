using System;
using System.Diagnostics;
using System.IO;

namespace Property_Benchmark_Core.Tests
{
    /// <summary>
    /// Runs the built program as a user at the console would: in a new working folder, with the
    /// typed lines piped to its standard input.
    /// </summary>
    static class ProgramRun
    {
        public static string NewFolder() => Directory.CreateTempSubdirectory("property_benchmark_").FullName;

        public static (int ExitCode, string Output) Run(string folder, string input)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "PropertyBenchmarkCore.dll"))
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(info);
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }
    }
}
