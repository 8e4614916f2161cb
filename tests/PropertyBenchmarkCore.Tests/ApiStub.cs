/*
 * Runs the BenchmarkApi stub as a child dotnet process on a free loopback port for the length of
 * one test. The output handler adds each printed line to a shared list under its lock and wakes
 * any waiters, and WaitForLine and Entry block on that same lock until a matching line appears.
 * The constructor returns only after the server reports it is listening, and Dispose kills the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Xunit;

namespace Property_Benchmark_Core.Tests
{
    /// <summary>
    /// The API stand-in of stubs/BenchmarkApi, started on a free loopback port for one test.
    /// </summary>
    sealed class ApiStub : IDisposable
    {
        readonly Process process = new Process();
        readonly List<string> lines = new List<string>();

        public string Address { get; } = "http://127.0.0.1:" + FreePort();

        public ApiStub()
        {
            process.StartInfo = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            process.StartInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "BenchmarkApi.dll"));
            process.StartInfo.ArgumentList.Add("--urls");
            process.StartInfo.ArgumentList.Add(Address);
            process.OutputDataReceived += (sender, e) =>
            {
                lock (lines)
                {
                    // Data is null once the output stream closes, so it is stored as an empty
                    // string to keep Find's StartsWith from seeing null.
                    lines.Add(e.Data ?? "");
                    Monitor.PulseAll(lines);
                }
            };
            process.Start();
            process.BeginOutputReadLine();
            WaitForLine("Now listening on");
        }

        /// <summary>A port on which nothing listens.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // Binding port 0 lets the OS pick an unused port, and stopping the listener frees it
            // for the child to bind.
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The entry that the stand-in received and printed under the id.</summary>
        public Dictionary<string, string> Entry(int id)
        {
            string line = WaitForLine($"entry {id}: ");
            // Cuts at the first brace to drop the "entry N: " prefix, which leaves the JSON object
            // the stub serialized.
            return JsonSerializer.Deserialize<Dictionary<string, string>>(line.Substring(line.IndexOf('{')));
        }

        string WaitForLine(string start)
        {
            lock (lines)
            {
                while (true)
                {
                    // Searches every line seen so far, so a line printed before the call is still
                    // found. TrimStart skips the indentation of the server's log lines.
                    string line = lines.Find(l => l.TrimStart().StartsWith(start));
                    if (line != null)
                    {
                        return line;
                    }
                    // Wait releases the lock while it sleeps, and the 60 seconds start again after
                    // each new line. A false return fails the test.
                    Assert.True(Monitor.Wait(lines, TimeSpan.FromSeconds(60)), "the API stand-in printed no " + start);
                }
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
