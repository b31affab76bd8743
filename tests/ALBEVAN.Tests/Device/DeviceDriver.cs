using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ALBEVAN.Tests.Device
{
    /// <summary>
    /// Runs the device (stubs/Device) as a person does from a terminal: a process whose standard input takes the
    /// commands and whose standard output shows the screens, one block of lines ended by an empty line each.
    /// Its HOME (and so the app's documents folder) is a folder of the test's own, kept across restarts.
    /// </summary>
    public sealed class DeviceDriver : IDisposable
    {
        /// <summary>
        /// One minute per screen and for the exit after quit; a device that hangs fails the test
        /// instead of blocking it.
        /// </summary>
        private const int TimeoutMs = 60000;

        /// <summary>
        /// Filled from stderr on another thread, so every use takes a lock on it.
        /// </summary>
        private readonly StringBuilder _errors = new StringBuilder();
        private Process _process;

        /// <summary>
        /// A given home reuses that folder; otherwise a new temp folder with a 32-digit hex name
        /// keeps each test's database apart.
        /// </summary>
        public DeviceDriver(string home = null)
        {
            Home = home ?? Path.Combine(Path.GetTempPath(), "albevan-device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
        }

        /// <summary>The device's HOME; the app's database lives in its Documents folder.</summary>
        public string Home { get; private set; }

        /// <summary>The last screen printed.</summary>
        public string Screen { get; private set; }

        /// <summary>Starts the device as the README says (it starts its own API server) and returns the first screen.</summary>
        public string Start(params string[] args)
        {
            // All three streams are redirected; the test talks to the device only through them.
            var info = new ProcessStartInfo(DotnetHost())
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            info.ArgumentList.Add("exec");
            info.ArgumentList.Add(DevicePath());
            foreach (var arg in args)
            {
                info.ArgumentList.Add(arg);
            }
            // The documents folder follows HOME, so a Start after Quit with the same driver sees
            // the database the earlier run left.
            info.Environment["HOME"] = Home;
            _process = Process.Start(info);
            // The handler is attached before BeginErrorReadLine so no stderr line is lost. Reading
            // stderr apart from stdout keeps a full stderr pipe from stalling the device while the
            // test waits for a screen.
            _process.ErrorDataReceived += (sender, e) =>
            {
                lock (_errors)
                {
                    _errors.AppendLine(e.Data);
                }
            };
            _process.BeginErrorReadLine();
            return ReadScreen();
        }

        /// <summary>Types one command and returns the screen the device prints after it.</summary>
        public string Send(string command)
        {
            _process.StandardInput.WriteLine(command);
            _process.StandardInput.Flush();
            return ReadScreen();
        }

        /// <summary>Types quit; returns the device's exit code once it has ended.</summary>
        public int Quit()
        {
            _process.StandardInput.WriteLine("quit");
            _process.StandardInput.Flush();
            Assert.True(_process.WaitForExit(TimeoutMs), "the device did not end after quit" + Errors());
            var code = _process.ExitCode;
            // Cleared so Dispose does not touch an ended process and Start can run the device
            // again.
            _process.Dispose();
            _process = null;
            return code;
        }

        public void Dispose()
        {
            if (_process != null)
            {
                if (!_process.HasExited)
                {
                    // Kills the whole tree, including the API server the device starts.
                    _process.Kill(true);
                }
                _process.Dispose();
            }
            try
            {
                // Deleting can fail while files are still held; that is ignored.
                Directory.Delete(Home, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// A screen is every line up to the first empty one, so a screen cannot contain a blank
        /// line. Lines are joined with "\n" whatever the platform's newline.
        /// </summary>
        private string ReadScreen()
        {
            var lines = new List<string>();
            while (true)
            {
                var read = _process.StandardOutput.ReadLineAsync();
                Assert.True(read.Wait(TimeoutMs), "no screen from the device in time; so far:\n" + string.Join("\n", lines) + Errors());
                var line = read.Result;
                // A null line means stdout closed: the device ended before finishing the screen.
                Assert.True(line != null, "the device ended; so far:\n" + string.Join("\n", lines) + Errors());
                if (line.Length == 0)
                {
                    break;
                }
                lines.Add(line);
            }
            Screen = string.Join("\n", lines);
            return Screen;
        }

        private string Errors()
        {
            lock (_errors)
            {
                return "\nstderr:\n" + _errors;
            }
        }

        private static string DotnetHost()
        {
            var host = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH");
            // Used only when the variable names a file that exists; otherwise "dotnet" is looked
            // up on PATH.
            return !string.IsNullOrEmpty(host) && File.Exists(host) ? host : "dotnet";
        }

        /// <summary>Device.dll as the test project's reference to it built it, beside the tests.</summary>
        private static string DevicePath()
        {
            return Path.Combine(AppContext.BaseDirectory, "Device.dll");
        }
    }
}
