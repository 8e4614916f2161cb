/*
 * Covers the stored user file: first registration, skipping the name prompt once the file exists,
 * changing the user, and the admin delete. Each test starts an ApiStub so the program's connection
 * check succeeds.
 */
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Property_Benchmark_Core.Tests
{
    public class UserTests
    {
        [Fact]
        public void RegisteringAsksAgainForAnEmptyFieldAndKeepsNameAndPc()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();

            // An empty line is refused with the empty-field message before Ada and Box are taken
            // and written as the file's two lines.
            var (exitCode, output) = ProgramRun.Run(folder, "\n\nAda\nBox\nE\n", api.Address);

            Assert.Equal(0, exitCode);
            Assert.Contains(" Connection to the API was successful!", output);
            Assert.Contains(" The field cannot be empty!", output);
            Assert.Contains(" Main Menu", output);
            Assert.Equal(new[] { "Ada", "Box" }, File.ReadAllLines(ProgramRun.UserFile(folder)));

            (exitCode, output) = ProgramRun.Run(folder, "E\n", api.Address);
            Assert.Equal(0, exitCode);
            Assert.DoesNotContain("Please give yourself a name", output);
            Assert.Contains(" Main Menu", output);
        }

        [Fact]
        public void ChangingTheUserAsksForNameAndPcAgain()
        {
            using var api = new ApiStub();
            string folder = ProgramRun.NewFolder();
            ProgramRun.WriteUser(folder, "Ada", "Box");

            var (exitCode, output) = ProgramRun.Run(folder, "7\nBob\nTower\nE\n", api.Address);

            Assert.Equal(0, exitCode);
            Assert.Contains("Please give yourself a name", output);
            Assert.Equal(new[] { "Bob", "Tower" }, File.ReadAllLines(ProgramRun.UserFile(folder)));
        }

        [Fact]
        public async Task AdminDeletesAnEntryOnceThenRegistrationFollows()
        {
            using var api = new ApiStub();
            var entry = new StringContent("{\"name\":\"Ada\"}", Encoding.UTF8, "application/json");
            (await new HttpClient().PostAsync(api.Address + "/api/Benchmark/NewEntry", entry)).EnsureSuccessStatusCode();
            string folder = ProgramRun.NewFolder();

            // With root as both name and PC, the run reports Done! and then asks to register,
            // which rewrites the file with Ada and Box.
            ProgramRun.WriteUser(folder, "root", "root");
            var (exitCode, output) = ProgramRun.Run(folder, "1\n\nAda\nBox\nE\n", api.Address);
            Assert.Equal(0, exitCode);
            Assert.Contains("Done!", output);
            Assert.Equal(new[] { "Ada", "Box" }, File.ReadAllLines(ProgramRun.UserFile(folder)));

            ProgramRun.WriteUser(folder, "root", "root");
            (exitCode, output) = ProgramRun.Run(folder, "1\n\nAda\nBox\nE\n", api.Address);
            Assert.Equal(0, exitCode);
            Assert.Contains("Dosent Work", output);
        }
    }
}
