/*
 * Exercises the settings and login screens: language, server connection, printer, payment
 * terminal, night mode, test mode and ticket format. Most tests use the shared app fixture. They
 * reach the settings page either logged out, through the login page's settings image, or logged
 * in, through the main menu's second row. Each change is checked on the shown page and in the
 * local database's user setting. Because the fixture is shared, tests clear or restore the values
 * they rely on. Two tests instead run the Device.exe program as a separate process on a fresh data
 * folder, then inspect its output and log file.
 */
using MobileGate.Constants;
using MobileGate.Controls;
using MobileGate.DB;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.ViewModels.Settings;
using MobileGate.Views;
using MobileGate.Views.Settings;
using Stubs.Host;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using static MobileGate.Models.EnumTypes;
using Switch = Xamarin.Forms.Switch;

namespace MobileGate.Tests
{
    [Collection("app")]
    public class SettingsTests : ScreenTests
    {
        public SettingsTests(AppFixture app) : base(app)
        {
        }

        [Fact]
        public void GermanShowsTheGermanTextsAndLogsInWithItsLanguageUntilEnglishIsChosen()
        {
            LogOut();
            // ChooseLanguage picks the user and the language by the visible text of their labels.
            ChooseLanguage("Select user", "Select language", "Deutsch");

            Assert.Equal("de", _app.Ui(() => App.LocalizedResources.CurrentCultureInfo.Name));
            Assert.NotNull(FindText("Benutzer auswählen"));
            Assert.NotNull(FindText("Gerät auswählen"));

            TapText("Gerät auswählen");
            TapText("Handheld Short-term");
            AndroidHost.Type(Find<Entry>(e => e.AutomationId == "PasswordEntry"), "1234");
            // Logs in through the page controls, found by their AutomationId.
            AndroidHost.Tap(Find<Button>(b => b.AutomationId == "LogInButton"));

            // The main page becomes the master-detail page only once the login has completed.
            _app.WaitUntil(() => Application.Current.MainPage is MobileGateMasterDetailPage);
            // German is stored as language id 2 and is used by later logins.
            Assert.Equal(2, Stored().LanguageId);

            LogOut();
            // The labels are now German, so the pickers are reopened by their German texts.
            ChooseLanguage("Benutzer auswählen", "Sprache auswählen", "English");
            Assert.NotNull(FindText("Select user"));
            Assert.NotNull(FindText("Select device"));
        }

        [Fact]
        public void TestConnectionShowsSuccessAndSavesTheAddress()
        {
            Tap("serverSettingsStack", OpenSettingsLoggedOut());
            var page = WaitFor<ServerSettingsPage>();
            // No address stored yet.
            _app.Ui(() => App.Database.UpdateServer(null));

            AndroidHost.Type(Find<Entry>(), AppFixture.ServerAddress);
            Tap("connectionButton", page);

            _app.WaitUntil(() => AndroidHost.Dialogs.Any());
            Assert.Equal("Connection successful.", AndroidHost.Dialogs.Last().Message);
            AndroidHost.Answer("OK");
            Assert.Equal(AppFixture.ServerAddress, Stored().ServerIP);
        }

        [Fact]
        public void ChosenPrinterIsShownAndSaved()
        {
            // No printer stored yet.
            _app.Ui(() => App.Database.UpdateBluetoothPrinterId(null));
            Tap("printerSettingsStack", OpenSettingsLoggedOut());
            Tap("selectPrinterButton", WaitFor<PrinterSettingsPage>());
            var list = WaitFor<SelectePrinterPage>();

            // The printer list fills asynchronously. Single then asserts that exactly one printer
            // was found.
            _app.WaitUntil(() => list.printerList.Count > 0);
            var printer = _app.Ui(() => list.printerList.Single());
            Assert.Equal(AppFixture.PrinterAddress, printer.Address);
            AndroidHost.TapRow(list.PrinterListView, 0);

            WaitFor<PrinterSettingsPage>();
            Assert.NotNull(FindText("Selected printer"));
            Assert.NotNull(FindText(AppFixture.PrinterAddress));
            // The discovered printer object itself is kept as the current printer.
            Assert.Same(printer, Common.Current.DiscoveredPrinter);
            Assert.Equal(AppFixture.PrinterAddress, Stored().PrinterBluetoothID);
        }

        [Fact]
        public void TerminalSettingsAreSavedOnLeavingWithTheCurrency()
        {
            _app.Login();
            Tap("paymentTerminalSettingsStack", OpenSettingsLoggedIn());
            var page = WaitFor<TerminalSettingsPage>();
            var settings = Common.Current.TerminalSettings;
            // These values are shared with later tests, so they are captured here and restored at
            // the end.
            var (deviceId, dllName, className) = _app.Ui(() => (settings.DeviceId, settings.DllName, settings.ClassName));

            // A value cleared in the settings is cleared on the page too.
            var row = Find<EntryTextOneLine>(r => r.TitleLabelText == "Device ID");
            AndroidHost.Type(Find<Entry>(row), "T-SETTINGS-6");
            _app.Ui(() => settings.DeviceId = "");
            // The page entry is bound to the settings object, so clearing the value in code
            // empties the entry.
            Assert.Equal("", _app.Ui(() => Find<Entry>(row).Text));
            AndroidHost.Type(Find<Entry>(row), "T-SETTINGS-7");

            // The connection test tells whether the back office answers.
            var viewModel = (TerminalSettingsViewModel)page.BindingContext;
            // The connection command needs a library and class name, so both are set before it
            // runs.
            _app.Ui(() => { settings.DllName = "PaymentExpressTerminal.dll"; settings.ClassName = "Terminal"; });
            // The command is run directly on the UI thread instead of through a tap.
            _app.Ui(() => viewModel.ConnectionCommand.Execute(null));
            _app.WaitUntil(() => viewModel.AlertMessage != null);
            Assert.Equal("Connection successful.", viewModel.AlertMessage.Message);
            // Leaving the page saves the terminal settings.
            AndroidHost.PressBack();
            WaitFor<SettingsPage>();

            // Opens the fixture's database file directly to read what was saved.
            var stored = new LocalDatabase(Path.Combine(_app.DataDirectory, "localDatabase.db3")).GetUserSetting().TerminalSettings;
            Assert.Equal("T-SETTINGS-7", stored.DeviceId);
            // The currency comes from the configuration at login; only its key is stored.
            Assert.Equal("US Dollar USD", stored.CurrencyDisplayText);
            // Restores the captured values for the tests that follow.
            _app.Ui(() => { settings.DeviceId = deviceId; settings.DllName = dllName; settings.ClassName = className; });
        }

        [Fact]
        public void NightModeSwitchesTheColoursAndIsStored()
        {
            var page = OpenSettingsLoggedOut();
            // The first switch on the settings page is night mode; the last one is test mode.
            var toggle = All<Switch>(page).First();

            AndroidHost.Tap(toggle);
            Assert.Equal(ThemeConstants.GB40, _app.Ui(() => page.BackgroundColor));
            Assert.Equal(DayNightMode.Night, Stored().DayNightMode);

            AndroidHost.Tap(toggle);
            Assert.Equal(Color.Transparent, _app.Ui(() => page.BackgroundColor));
            Assert.Equal(DayNightMode.Day, Stored().DayNightMode);
        }

        [Fact]
        public void TestModeShowsTheTestDeviceIdAndIsStored()
        {
            var toggle = All<Switch>(OpenSettingsLoggedOut()).Last();

            AndroidHost.Tap(toggle);
            // Test mode shows the fixed test device id and the device info reports test mode.
            Assert.NotNull(FindText(AppConstants.IOSTestModeDeviceId));
            Assert.True(DependencyService.Get<IDeviceInfo>().IsTestMode);
            Assert.True(Stored().IsTestUser);

            AndroidHost.Tap(toggle);
            Assert.Null(FindText(AppConstants.IOSTestModeDeviceId));
            Assert.False(Stored().IsTestUser);
        }

        [Fact]
        public void ServerAndTestModeAreLockedWhileLoggedIn()
        {
            _app.Login();
            var settings = OpenSettingsLoggedIn();

            // While logged in, the test-mode switch and the server connection button are disabled.
            Assert.False(_app.Ui(() => All<Switch>(settings).Last().IsEnabled));
            Tap("serverSettingsStack", settings);
            var server = WaitFor<ServerSettingsPage>();
            Assert.False(_app.Ui(() => server.FindByName<Button>("connectionButton").IsEnabled));
        }

        [Fact]
        public void QrCodeChoiceIsUsedStoredAndShownInTheMenuSettings()
        {
            _app.Login();
            var settings = OpenSettingsLoggedIn();

            // Row 1 of the ticket format list is the QR code and row 0 is the barcode.
            ChooseTicketFormat(settings, 1);
            Assert.NotNull(FindText("QR code"));
            Assert.Equal(PrintBarcodeType.QrCode, Common.Current.PrintBarcodeType);
            Assert.Equal(PrintBarcodeType.QrCode, Stored().PrintBarcodeType);

            // The choice outlasts a logout.
            LogOut();
            _app.Login();
            settings = OpenSettingsLoggedIn();
            Assert.NotNull(FindText("QR code"));
            Assert.Equal(PrintBarcodeType.QrCode, Common.Current.PrintBarcodeType);

            ChooseTicketFormat(settings, 0);
            Assert.NotNull(FindText("Barcode"));
            Assert.Equal(PrintBarcodeType.Barcode, Stored().PrintBarcodeType);
        }

        [Fact]
        public void StoredQrCodeSurvivesTheStart()
        {
            // Port 1 on the local host gives the process no server to reach. It then answers the
            // startup alert with "Open settings", so the settings page appears in its output.
            var output = RunPhone(database =>
            {
                database.UpdateServer("127.0.0.1:1");
                database.UpdatePrintBarcodeType(PrintBarcodeType.QrCode);
            }, out string dataDirectory, "answer Open settings");

            Assert.Contains("Ticket format / Code printed on the ticket / QR code", output);
            Assert.Equal(PrintBarcodeType.QrCode, new LocalDatabase(Path.Combine(dataDirectory, "localDatabase.db3")).GetUserSetting().PrintBarcodeType);
        }

        [Fact]
        public void WithoutAServerTheStartShowsLoginAfterOnlyAFaultedVersionCall()
        {
            // With no commands given, the process only starts and quits.
            var output = RunPhone(database => database.UpdateServer("127.0.0.1:1"), out string dataDirectory);

            Assert.Contains("--- LoginPage ---", output);
            Assert.Contains("No connection to the server.", output);
            var log = File.ReadAllLines(Path.Combine(dataDirectory, "Log.txt"));
            // Single fails if the start logs any service call other than the one version call.
            Assert.Equal("Calling GetEDWSVersionsAsync: https://127.0.0.1:1/versionservice/versionservice.asmx",
                log.Where(l => l.Contains("| INFO | Calling ")).Select(l => l.Substring(l.IndexOf("Calling "))).Single());
            Assert.Contains("\"IsFaulted\":true", log.Single(l => l.Contains("| INFO | Result: ")));
        }

        #region Helpers

        /// <summary>Logged out on the login screen, as after a logout or an expired session.</summary>
        void LogOut()
        {
            // Resets the session on the UI thread and returns to the login page.
            _app.Ui(MobileGateMasterDetailPage.ResetCommonInfo_GoToLoginPage);
            WaitFor<LoginPage>();
        }

        SettingsPage OpenSettingsLoggedOut()
        {
            LogOut();
            Tap("settingsImage");
            return WaitFor<SettingsPage>();
        }

        /// <summary>The main menu after a login, then its Settings entry.</summary>
        SettingsPage OpenSettingsLoggedIn()
        {
            _app.Ui(() => Application.Current.MainPage = new MobileGateMasterDetailPage());
            _app.WaitUntil(() => AndroidHost.ShownPages.OfType<MasterDetailPageMaster>().Any());
            // Row 1 of the master menu opens Settings.
            AndroidHost.TapRow(AndroidHost.ShownPages.OfType<MasterDetailPageMaster>().Single().ModiListView, 1);
            return WaitFor<SettingsPage>();
        }

        void ChooseTicketFormat(SettingsPage settings, int row)
        {
            Tap("ticketFormatSettingsStack", settings);
            WaitFor<TicketFormatsPage>();
            AndroidHost.TapRow(Find<ListView>(), row);
            // Tapping a format returns to the settings page on its own.
            WaitFor<SettingsPage>();
        }

        UserSetting Stored() => _app.Ui(() => App.Database.GetUserSetting());

        void TapText(string text) => Tap(FindText(text));

        /// <summary>On the login page: the user Berger, then the language.</summary>
        void ChooseLanguage(string selectUser, string selectLanguage, string language)
        {
            TapText(selectUser);
            TapText("Berger");
            TapText(selectLanguage);
            TapText(language);
        }

        /// <summary>
        /// Only visible labels match. The result is null when no label matches, which the test-mode
        /// checks rely on.
        /// </summary>
        Label FindText(string text) => Find<Label>(l => l.Text == text && l.IsVisible);

        /// <summary>
        /// Runs the stand-in phone (stubs/Device) as its own process on a new data folder whose
        /// database the setup fills, gives it the commands and returns what it showed.
        /// </summary>
        static string RunPhone(Action<LocalDatabase> setup, out string dataDirectory, params string[] commands)
        {
            // A new folder per run gives each process only the database prepared by setup.
            dataDirectory = Path.Combine(Path.GetTempPath(), "mobilegate-phone-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDirectory);
            setup(new LocalDatabase(Path.Combine(dataDirectory, "localDatabase.db3")));

            // Takes the first Device.exe found anywhere under the build output.
            var phone = Directory.GetFiles(Path.Combine(AppFixture.RepositoryRoot(), "stubs/Device/bin"), "Device.exe", SearchOption.AllDirectories).First();
            var start = new ProcessStartInfo("mono", $"\"{phone}\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // The environment variables point the process's data and printer output into the new
            // folder.
            start.EnvironmentVariables["MOBILEGATE_DATA_DIR"] = dataDirectory;
            start.EnvironmentVariables["MOBILEGATE_PRINTER_FILE"] = Path.Combine(dataDirectory, "printer.zpl");
            using (var process = Process.Start(start))
            {
                // "quit" is appended so the process ends. Closing the input then signals that no
                // more commands follow.
                process.StandardInput.Write(string.Join("\n", commands.Concat(new[] { "quit" })) + "\n");
                process.StandardInput.Close();
                // The output is read to its end before waiting, so a full output pipe cannot block
                // the process from exiting.
                var output = process.StandardOutput.ReadToEnd();
                // Fails if the process has not exited within 60 seconds.
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        #endregion
    }
}
