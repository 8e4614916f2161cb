/*
 * Starts the program with no API listening and checks that it still reaches the menu, creates its
 * folder tree and rejects an unknown entry. Then checks the Hall of Fame entry, once with a
 * browser command on PATH and once without.
 */
using System;
using System.IO;
using Xunit;

namespace Property_Benchmark_Core.Tests
{
    public class StartTests
    {
        [Fact]
        public void OfflineStartCreatesFoldersAndMenuRejectsUnknownEntry()
        {
            string folder = ProgramRun.NewFolder();

            var (exitCode, output) = ProgramRun.Run(folder, "\nx\n\nE\n", "http://127.0.0.1:" + ApiStub.FreePort());

            Assert.Equal(0, exitCode);
            Assert.Contains(" failed to connect to the api!", output);
            int error = output.IndexOf(" Error!");
            // The error must come after the first main menu, and the menu must appear again after
            // the error.
            Assert.True(error > output.IndexOf(" Main Menu"));
            Assert.Contains(" Main Menu", output.Substring(error));
            foreach (string name in new[] { "Fibonacci", "Faculty", "Multicore_Benchmark", "Hard_drive_Benchmark", "results", "temp" })
            {
                Assert.True(Directory.Exists(Path.Combine(folder, "C:/Property_Benchmark", name)), name);
            }
        }

        [Fact]
        public void HallOfFameOpensTheSiteOrSaysThereIsNoBrowser()
        {
            string folder = ProgramRun.NewFolder();
            string api = "http://127.0.0.1:" + ApiStub.FreePort();

            // Putting the repository's stubs folder first on PATH makes an xdg-open there win over
            // any system one, and the test reads what it echoes.
            var (exitCode, output) = ProgramRun.Run(folder, "\n6\nE\n", api, ProgramRun.Stubs() + ":" + Environment.GetEnvironmentVariable("PATH"));
            Assert.Equal(0, exitCode);
            Assert.Contains("xdg-open: https://benchmark.example/", output);

            (exitCode, output) = ProgramRun.Run(folder, "\n6\n\nE\n", api, "/nonexistent");
            Assert.Equal(0, exitCode);
            Assert.Contains(" No browser was found!", output);
        }
    }
}
