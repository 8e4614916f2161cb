/*
 * Runs the built program against a fresh ApiStub for each menu benchmark. Each test checks the
 * files written under the working folder and the score printed, then matches that score against
 * the entry the stub received. RunOnline writes a registered user first, so no name prompt
 * appears, and appends E to leave the menu. The last test has no API listening and checks only the
 * error paths.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Property_Benchmark_Core.Tests
{
    public class BenchmarkTests
    {
        /// <summary>
        /// The uploaded cores field must equal the processor count of this machine, since the
        /// program runs here too.
        /// </summary>
        static readonly string Cores = Environment.ProcessorCount.ToString();

        /// <summary>Runs the menu entries online as the registered user Ada with the PC Box.</summary>
        static string RunOnline(ApiStub api, string folder, string input)
        {
            ProgramRun.WriteUser(folder, "Ada", "Box");
            var (exitCode, output) = ProgramRun.Run(folder, input + "E\n", api.Address);
            Assert.Equal(0, exitCode);
            return output;
        }

        /// <summary>
        /// With no match, Groups[1].Value is empty, so the long.Parse or TimeSpan.Parse that
        /// follows throws and fails the test.
        /// </summary>
        static string Printed(string output, string pattern) => Regex.Match(output, pattern).Groups[1].Value;

        /// <summary>
        /// On Linux "C:/Property_Benchmark" is a relative path, so Path.Combine keeps it inside the
        /// temp folder the program ran in. The text after the "written out:" line is the number
        /// itself.
        /// </summary>
        static string WrittenOut(string folder, string file) => File.ReadAllText(Path.Combine(folder, "C:/Property_Benchmark", file)).Split("written out:\n")[1].Trim();

        /// <summary>
        /// The stub numbers entries from 1 in order of arrival, so id 1 is the first upload that
        /// stub process received.
        /// </summary>
        static void AssertUpload(ApiStub api, string cores, string score, string whichBenchmark, int id = 1)
        {
            var entry = api.Entry(id);
            Assert.Equal("Ada", entry["name"]);
            Assert.Equal("Box", entry["pc"]);
            Assert.Equal(cores, entry["cores"]);
            Assert.Equal(score, entry["score"]);
            Assert.Equal(whichBenchmark, entry["whichBenchmark"]);
        }

        [Fact]
        public void FibonacciWritesF200000AndUploadsItsScore()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();

            string output = RunOnline(api, folder, "1\n\n");

            string number = WrittenOut(folder, "Fibonacci/fibonacci_benchmark_200000.txt");
            Assert.Equal(41798, number.Length);
            Assert.StartsWith("15085683", number);
            Assert.EndsWith("75853125", number);
            string score = Printed(output, " The final score is (-?\\d+)");
            Assert.True(long.Parse(score) > 0, score);
            AssertUpload(api, Cores, score, "1");
        }

        [Fact]
        public void FacultyWrites100000FactorialAndUploadsItsScore()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();

            string output = RunOnline(api, folder, "2\n\n");

            string number = WrittenOut(folder, "Faculty/faculty_benchmark_100000.txt");
            Assert.Equal(456574, number.Length);
            // 100000! ends in 20000 + 4000 + 800 + 160 + 32 + 6 + 1 = 24999 zeros, one for each
            // factor of five, and the eight digits before them are checked as well.
            Assert.EndsWith("57162496" + new string('0', 24999), number);
            string score = Printed(output, " The final score is (-?\\d+)");
            Assert.True(long.Parse(score) > 0, score);
            AssertUpload(api, Cores, score, "2");
        }

        [Fact]
        public void MulticoreRunsOnEveryProcessorAndUploadsItsScore()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();

            string output = RunOnline(api, folder, "3\n\n");

            Assert.Contains(" | Your CPU has " + Cores + " cores", output);
            Assert.Contains("Benchmark: Multicore.", File.ReadAllText(Path.Combine(folder, "C:/Property_Benchmark/Multicore_Benchmark/multicore_benchmark_1.txt")));
            string score = Printed(output, " The final score is (-?\\d+)");
            Assert.True(long.Parse(score) > 0, score);
            AssertUpload(api, Cores, score, "3");
        }

        [Fact]
        public void HardDriveCopiesThePictureAndUploadsTheDiscSpeed()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();

            string output = RunOnline(api, folder, "4\n1\n\n");

            Assert.Contains("Moved filesize: 14080 MB", File.ReadAllText(Path.Combine(folder, "C:/Property_Benchmark/Hard_drive_Benchmark/Hard_drive_Benchmark_1.txt")));
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "C:/Property_Benchmark/temp"), "*.png"));
            double seconds = TimeSpan.Parse(Printed(output, "Time needed: (\\S+)")).TotalSeconds;
            double speed = double.Parse(Printed(output, "Disc speed: (\\S+) GB/s"));
            // Speed times time must come back to the 14080 moved, within one. For example, 2 s at
            // 7040 gives 14080.
            Assert.InRange(speed * seconds, 14079, 14081);
            // The cores field carries HDD below a speed of 400 and SSD from 400 on. The score is
            // the speed rounded by Convert.ToInt32, which rounds halves to even.
            AssertUpload(api, speed < 400 ? "HDD" : "SSD", Convert.ToInt32(speed).ToString(), "4");
        }

        [Fact]
        public void ServerBenchmarkTimesTenTasksAndUploadsOperationsPerSecond()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();
            var wall = Stopwatch.StartNew();

            // Runs the faculty benchmark first and then the server benchmark with 10 tasks. The
            // faculty score becomes entry 1, so the server result is expected as entry 2.
            string output = RunOnline(api, folder, "2\n\n5\n10\n\n");

            // each task multiplies up to 80000 on its own, so ten take less than ten times 100000!
            double facultySeconds = TimeSpan.Parse(Printed(output, "Time for calculating: (\\S+)")).TotalSeconds;
            string operations = Printed(output, " Your CPU handles (\\d+) operations per second");
            // Ten tasks of 80000 divided by the printed rate give the time the run implies, for
            // example 800000 at 400000 per second is 2 s. That time must fit within both the wall
            // clock and ten faculty runs.
            Assert.InRange(10 * 80000 / double.Parse(operations), 0, Math.Min(wall.Elapsed.TotalSeconds, 10 * facultySeconds));
            Assert.Contains(" Your CPU has " + Cores + " cores", output);
            AssertUpload(api, Cores, operations, "5", 2);
        }

        [Fact]
        public void UnknownHardDriveChoiceAndTooFewServerTasksGiveErrorAndGoBack()
        {
            string folder = ProgramRun.NewFolder();

            // No ApiStub runs here, and the address points at a free port with nothing listening,
            // so the program works offline and uploads nothing.
            var (exitCode, output) = ProgramRun.Run(folder, "\n4\nx\n\nE\n5\n5\n\nE\n", "http://127.0.0.1:" + ApiStub.FreePort());

            Assert.Equal(0, exitCode);
            Assert.Contains(" Error!\n please try again", output);
            Assert.Equal(2, Regex.Matches(output, " Please chose one benchmark").Count);
            Assert.Contains(" Error!\n Please input a nummber.", output);
            Assert.Equal(3, Regex.Matches(output, " Main Menu").Count);
        }
    }
}
