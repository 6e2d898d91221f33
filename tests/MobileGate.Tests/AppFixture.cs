/*
 * Gives every test in the "app" collection one shared app and server. It makes a fresh data folder
 * and points the app at it through environment variables and AndroidHost, then saves the server
 * address and printer in the local database. It then starts the server process with a 30 s session
 * lifetime and waits for its "Now listening" line. Last it starts MainActivity and waits until the
 * login info loaded without a fault and a printer was discovered. Printed ZPL is read back from
 * PrinterFile through TakePrinted, which keeps an offset so each call returns only the text added
 * since the previous one.
 */
using MobileGate.DB;
using MobileGate.Droid;
using MobileGate.Models;
using MobileGate.ViewModels;
using Stubs.Host;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace MobileGate.Tests
{
    /// <summary>
    /// Starts the back-office stand-in and the app (MainActivity on the stand-in host) once for
    /// all tests, as the README's start command does. MOBILEGATE_TEST_PORT moves the server off 443.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string PrinterAddress = "AC:3F:A4:11:22:33";
        /// <summary>
        /// Read once when the type is first used; with the variable unset the server runs on 443.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("MOBILEGATE_TEST_PORT") ?? "443";
        public static string ServerAddress => Port == "443" ? "127.0.0.1" : "127.0.0.1:" + Port;

        readonly Process _server;
        /// <summary>
        /// How many characters of the printer file TakePrinted has already returned; it starts at
        /// 0.
        /// </summary>
        long _printed;

        public string DataDirectory { get; }
        public string PrinterFile { get; }

        public AppFixture()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder
            // and database.
            DataDirectory = Path.Combine(Path.GetTempPath(), "mobilegate-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDirectory);
            PrinterFile = Path.Combine(DataDirectory, "printer.zpl");
            // These are set before the server starts, so the child process inherits them, and
            // before the app starts.
            Environment.SetEnvironmentVariable("MOBILEGATE_DATA_DIR", DataDirectory);
            Environment.SetEnvironmentVariable("MOBILEGATE_PRINTERS", PrinterAddress + "=ZQ520 Printer");
            Environment.SetEnvironmentVariable("MOBILEGATE_PRINTER_FILE", PrinterFile);
            AndroidHost.DataDirectory = DataDirectory;

            // The server address and the printer chosen earlier, as a user would have saved them.
            var database = new LocalDatabase(Path.Combine(DataDirectory, "localDatabase.db3"));
            database.UpdateServer(ServerAddress);
            database.UpdateBluetoothPrinterId(PrinterAddress);

            // Needs the server project built in Debug first. The session lifetime of 30 s is the
            // one the expired-session test waits out.
            _server = Process.Start(new ProcessStartInfo("dotnet")
            {
                Arguments = $"\"{Path.Combine(RepositoryRoot(), "stubs/Servers/bin/Debug/net10.0/Servers.dll")}\" --url https://127.0.0.1:{Port} --session-lifetime 30",
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // Blocks until the server logs that it is listening. If the process ends first,
            // ReadLine gives null and the assert below fails the fixture.
            while ((line = _server.StandardOutput.ReadLine()) != null && !line.Contains("Now listening"))
            {
            }
            Assert.True(line != null, "the server stand-in did not start");
            // Keeps draining the redirected output so the server never blocks on a full pipe. It
            // is a background thread, so it does not keep the test process alive.
            new Thread(() => _server.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();

            AndroidHost.StartMainActivity(typeof(MainActivity).Assembly);
            // Both conditions are read on the UI thread through WaitUntil, so a fault or no
            // printer within 20 s fails the fixture.
            WaitUntil(() => !Common.Current.LoginInfoRespone.IsFaulted && Common.Current.DiscoveredPrinter != null);
        }

        /// <summary>The folder of MobileGate.sln, above the test output.</summary>
        public static string RepositoryRoot()
        {
            var root = AppContext.BaseDirectory;
            // Walks up one folder at a time. If no folder holds the solution, GetDirectoryName
            // ends at null and Path.Combine throws.
            while (!File.Exists(Path.Combine(root, "MobileGate.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            return root;
        }

        public void Dispose()
        {
            // Only the server process is stopped; the data folder stays on disk.
            _server.Kill();
        }

        public void Ui(Action action) => AndroidHost.RunOnUiThread(action);

        public T Ui<T>(Func<T> func) => AndroidHost.RunOnUiThread(func);

        /// <summary>Waits, at most 20 s, until the condition (read on the UI thread) holds.</summary>
        public void WaitUntil(Func<bool> condition)
        {
            // The condition is checked before the deadline, so a condition that already holds
            // returns at once. Otherwise it polls every 50 ms, then waits 100 ms for the UI to go
            // idle.
            var end = DateTime.UtcNow.AddSeconds(20);
            while (!Ui(condition))
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(50);
            }
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
        }

        /// <summary>Logs in through the login view model and the real services; returns it.</summary>
        public LoginViewModel Login(string lastName = "Berger", string deviceName = "Handheld Short-term", string password = "1234")
        {
            // The view model is built on the UI thread, like every read and write of it here.
            var viewModel = Ui(() => new LoginViewModel());
            Ui(() =>
            {
                // First throws if no user or device has that name. Every selection is made before
                // LoginCommand runs.
                viewModel.SelectedUserInfo = viewModel.UserInfos.First(u => u.LastName == lastName);
                viewModel.SelectedLanguageInfo = viewModel.LanguageInfos[0];
                viewModel.SelectedDeviceInfo = viewModel.DeviceInfos.First(d => d.DeviceName == deviceName);
                viewModel.Password = password;
                viewModel.LoginCommand.Execute(null);
            });
            // Returns on either outcome, so callers check LoginResponse or AlertMessage
            // themselves.
            WaitUntil(() => viewModel.LoginResponse != null || viewModel.AlertMessage != null);
            return viewModel;
        }

        /// <summary>The ZPL printed since the last call.</summary>
        public string TakePrinted()
        {
            // Nothing printed yet: empty, and the offset stays where it was.
            if (!File.Exists(PrinterFile))
            {
                return string.Empty;
            }
            var text = File.ReadAllText(PrinterFile);
            // For example, with a file of 120 characters and _printed at 80, this returns the last
            // 40 and moves the offset to 120.
            var taken = text.Substring((int)_printed);
            _printed = text.Length;
            return taken;
        }
    }

    /// <summary>
    /// Test classes marked [Collection("app")] share this one fixture and run one after another,
    /// never in parallel, which the shared UI state and printer file need.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
