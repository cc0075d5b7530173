/*
 * Starts the TorroVoServer program under mono as a child process on a free loopback port, then
 * blocks until its console prints a line starting "Listening on ", failing the test after 30
 * seconds. The child's standard output is read line by line on a background thread. Each "PIN for
 * <user>: <digits>" line replaces that user's entry in a map, and Pin polls that map under the
 * same lock. Dispose kills the process if it is still running and waits for it to exit.
 * SignInTests takes this as a class fixture, so one server serves all tests of that class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ZenreTix.Tests.AddIn
{
    /// <summary>
    /// The server stand-in (stubs/TorroVoServer) on a free port, with its own data file; the PINs it
    /// "sends" are read from its console.
    /// </summary>
    public sealed class SignInServer : IDisposable
    {
        private readonly Process process;
        private readonly Dictionary<string, string> pins = new Dictionary<string, string>();
        private readonly ManualResetEventSlim listening = new ManualResetEventSlim();

        public SignInServer()
        {
            // The tests run from tests/ZenreTix.Tests/bin/<Configuration>/net48.
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // Five steps up from bin/<Configuration>/net48 go through Configuration, bin,
            // ZenreTix.Tests and tests to the repository root.
            var root = bin.Parent.Parent.Parent.Parent.Parent.FullName;
            // The server's build folder reuses the test's configuration and framework folder
            // names, for example stubs/TorroVoServer/bin/Debug/net48.
            var serverBin = Path.Combine(root, "stubs", "TorroVoServer", "bin", bin.Parent.Name, bin.Name);
            // Binding port 0 makes the OS choose a free port. The listener is stopped again so
            // that the child process can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The trailing slash matters, because tests append paths to it such as "services/" or
            // "sso/auth/signin".
            Url = $"http://127.0.0.1:{port}/";
            process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", $"\"{Path.Combine(serverBin, "TorroVoServer.exe")}\" {port}")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = serverBin
                }
            };
            // e.Data is null when the stream ends. Mapping it to "" means Read matches nothing on
            // that call.
            process.OutputDataReceived += (sender, e) => Read(e.Data ?? "");
            process.Start();
            // BeginOutputReadLine only works after Start. It raises OutputDataReceived on another
            // thread, which is why pins is locked.
            process.BeginOutputReadLine();
            Assert.True(listening.Wait(TimeSpan.FromSeconds(30)), "The server stand-in did not start.");
        }

        public string Url { get; }

        /// <summary>
        /// The last PIN sent to the user, once it differs from previous (waits up to 10 s).
        /// </summary>
        public string Pin(string user, string previous = null)
        {
            // 100 tries at 100 ms each make the 10-second limit.
            for (var i = 0; i < 100; i++)
            {
                lock (pins)
                {
                    // The previous argument lets a caller wait for a fresh PIN. After "123456" was
                    // seen, Pin(user, "123456") keeps polling until a newer line for that user
                    // replaces it.
                    if (pins.TryGetValue(user, out var pin) && pin != previous)
                    {
                        return pin;
                    }
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No PIN for " + user);
        }

        private void Read(string line)
        {
            // The pattern is anchored at both ends. Group 1 is the user name and group 2 is the
            // digits.
            var pin = Regex.Match(line, "^PIN for (.+): (\\d+)$");
            if (pin.Success)
            {
                lock (pins)
                {
                    pins[pin.Groups[1].Value] = pin.Groups[2].Value;
                }
            }
            if (line.StartsWith("Listening on "))
            {
                listening.Set();
            }
        }

        public void Dispose()
        {
            // Calling Kill on a process that has already exited throws, hence the check.
            // WaitForExit then makes sure the process is gone before it is disposed.
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
            process.Dispose();
        }
    }
}
