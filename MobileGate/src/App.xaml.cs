/*
 * Starts the app and holds its shared services: the constructor reads the saved user setting from
 * the local database, sets test mode, theme and barcode type, and then shows either the
 * master-detail page or the login page depending on whether Common.Current already has a login
 * response. Version and login info are fetched, followed by a Bluetooth printer search, in two
 * places: on iOS from the constructor, and on Android after the storage permission prompt in
 * OnStart. The static helpers turn the culture patterns in Common.Current.ConfigInfo into time and
 * date formats, with fallbacks from AppConstants. Database, Logger and PrintService are static and
 * shared by the whole app.
 */
using MobileGate.Constants;
using MobileGate.Controls;
using MobileGate.DB;
using MobileGate.Helper;
using MobileGate.LanguageResources;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.Services.Logging;
using MobileGate.Services.Printer;
using MobileGate.Views;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate
{
    public partial class App : Application
    {
        #region ScreenSize
        public static int ScreenHeight { get; set; }

        public static int ScreenWidth { get; set; }
        #endregion

        public const string PROPERTY_ANDROID_DEVICE_ID_KEY = "AndroidDeviceId";

        /// <summary>
        /// True while a Bluetooth discovery task is running. The finished event or the 4-second
        /// timeout in FindPrinter sets it back to false.
        /// </summary>
        private bool _isDiscoveringOn = false;

        public static ILogger Logger;

        public static IPrintService PrintService;

        /// <summary>
        /// Static, so the Android permission request runs at most once per process, even if OnStart
        /// is called again.
        /// </summary>
        private static bool _isOnStartMethodCalled = false;

        #region LocalizedResources

        public static string CurrentLanguage;

        public static LocalizedResources LocalizedResources;

        private readonly IDeviceInfo _deviceInfo;

        #endregion

        #region Database
        private static LocalDatabase database;
        /// <summary>
        /// Built on the first read from the file path that the platform path provider gives for
        /// AppConstants.DatabaseName. Every later read returns that same instance.
        /// </summary>
        public static LocalDatabase Database
        {
            get
            {
                if (database == null)
                {
                    database = new LocalDatabase(DependencyService.Get<IPathProvider>().GetLocalFilePath(AppConstants.DatabaseName));
                }
                return database;
            }
        }
        #endregion
        public App()
        {
            PrintService = new ZebraPrintService();
            _deviceInfo = DependencyService.Get<IDeviceInfo>();

            // Read before the iOS version call, so the device's test mode already matches the
            // saved user when the services are called.
            UserSetting userSetting = Database.GetUserSetting();

            if (userSetting != null)
            {
                _deviceInfo.IsTestMode = userSetting.IsTestUser;
            }

            if (HelperClass.IsIosDevice())
            {
                CallVersionServiceAndSetLogger();
            }

            LocalizedResources = new LocalizedResources(typeof(AppResources));
            InitializeComponent();
            InitDayNightMode();
            InitBarcodeFormat();

            // A login response that is already set skips the login screen. Otherwise the login
            // page is wrapped in a navigation page.
            if (Common.Current.LoginResponse != null)
            {
                Current.MainPage = new MobileGateMasterDetailPage();
            }
            else
            {
                MainPage = new CustomNavigationPage(new LoginPage());
            }
        }

        /// <summary>
        /// Subtracts the stored offset from local time. For example, with an offset of 5 minutes
        /// and a client time of 12:10, it returns 12:05.
        /// </summary>
        public static DateTime GetCalculatedServerTime()
        {
            TimeSpan diff = Common.Current.ServerOffsetTimeSpan;
            DateTime clientDateTime = DateTime.Now;
            DateTime serverDateTime = clientDateTime - diff;
            return serverDateTime;
        }

        /// <summary>
        /// If the user's short time pattern already contains the seconds format, it is returned
        /// unchanged. Otherwise the seconds format is appended. An empty or blank pattern gives the
        /// default hour-minute format plus seconds.
        /// </summary>
        public static string GetTimeFormat()
        {
            var userTimeFormat = Common.Current.ConfigInfo.CultureDescriptor.ShortTimePattern;

            if (string.IsNullOrWhiteSpace(userTimeFormat))
            {
                return (AppConstants.DefaultHourMinFormat + AppConstants.DefaultSecFormat);
            }

            if (userTimeFormat.Contains(AppConstants.DefaultSecFormat))
            {
                return userTimeFormat;
            }
            else
            {
                return (userTimeFormat + AppConstants.DefaultSecFormat);
            }
        }

        /// <summary>
        /// A non-blank pattern is returned as it is, even if it already includes seconds. Only a
        /// blank pattern falls back to the default hour-minute format.
        /// </summary>
        public static string GetTimeFormatWithoutSeconds()
        {
            var userTimeFormat = Common.Current.ConfigInfo.CultureDescriptor.ShortTimePattern;

            if (string.IsNullOrWhiteSpace(userTimeFormat))
            {
                return (AppConstants.DefaultHourMinFormat);
            }

            return (userTimeFormat);
        }

        public static string GetDateFormat()
        {
            var configurationProfileUserDateFormat = Common.Current.ConfigInfo.CultureDescriptor.ShortDatePattern;

            if (!string.IsNullOrWhiteSpace(configurationProfileUserDateFormat))
            {
                return configurationProfileUserDateFormat;
            }
            else
            {
                return AppConstants.DefaultDateFormat;
            }
        }

        /// <summary>
        /// With no saved settings row, the app starts in Day mode.
        /// </summary>
        private void InitDayNightMode()
        {
            UserSetting userSetting = Database.GetUserSetting();

            if (userSetting != null)
            {
                ThemeManager.SetMode(userSetting.DayNightMode);
            }
            else
            {
                ThemeManager.SetMode(Models.EnumTypes.DayNightMode.Day);
            }
        }

        private void InitBarcodeFormat()
        {
            // A saved setting takes precedence over the value in Common.Current. The chosen value
            // is then written to the database and to Common.Current, so both agree afterwards.
            Models.EnumTypes.PrintBarcodeType barcode = Database.GetUserSetting()?.PrintBarcodeType ?? Common.Current.PrintBarcodeType;
            Database.UpdatePrintBarcodeType(barcode);
            Common.Current.PrintBarcodeType = barcode;
        }

        /// <summary>
        /// Passed as the follow-up action of the Android storage permission request. It only
        /// forwards to CallVersionServiceAndSetLogger.
        /// </summary>
        private void RequestPhonePermissionIfNecessary_CallVersionServiceAndSetLogger()
        {
            CallVersionServiceAndSetLogger();
        }

        /// <summary>
        /// Requests the permission only if it is not already granted, showing the rationale dialog
        /// first when the plugin asks for it. A denied alert is shown for any final status other
        /// than Granted or Unknown, and an exception is shown as an alert instead of being thrown.
        /// Because followUpAction runs in finally, startup continues whether the permission is
        /// granted, denied or the request fails.
        /// </summary>
        private async System.Threading.Tasks.Task RequestPermission(Permission permission, string permissionText, Action followUpAction)
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
                if (status != PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(permission))
                    {
                        await Current.MainPage.DisplayAlert(permissionText, LocalizedValues.OkButtonWithQuestionMark, LocalizedValues.OkButtonTxt);
                    }
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { permission });
                    status = results[permission];
                }
                if (status != PermissionStatus.Granted && status != PermissionStatus.Unknown)
                {
                    await Current.MainPage.DisplayAlert(permissionText, LocalizedValues.Denied, LocalizedValues.OkButtonTxt);
                }
            }
            catch (Exception ex)
            {
                await Current.MainPage.DisplayAlert(LocalizedValues.UnexpectedErrorPleaseContinue, ex.Message, LocalizedValues.OkButtonTxt);
            }
            finally
            {
                followUpAction.Invoke();
            }
        }

        private void CallVersionServiceAndSetLogger()
        {
            // The logger is created only on the first call and kept for later calls.
            if (Logger == null)
            {
                Logger = DependencyService.Get<ILogManager>().GetLog(@"C:\Users\developer\source\Repos\MobileGate\MobileGate\MobileGate\MobileGate\App.xaml.cs");
            }

            // .Result blocks the calling thread until the version request finishes. Login info is
            // fetched only when that response is not faulted.
            Common.Current.VersionResponse = DependencyService.Get<IVersionService>().GetEDWSVersionsAsync(null).Result;
            if (!Common.Current.VersionResponse.IsFaulted)
            {
                Common.Current.LoginInfoRespone = DependencyService.Get<IAuthenticationService>().GetLoginInfoAsync(null).Result;
            }
            FindPrinter();
        }

        private void FindPrinter()
        {
            // A printer that is already known means no discovery is needed.
            if (Common.Current.DiscoveredPrinter == null)
            {
                // Prevents a second discovery from starting while one is still running. The flag
                // is set before the task starts, so a call straight after this one sees it.
                if (!_isDiscoveringOn)
                {
                    _isDiscoveringOn = true;
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        System.Threading.ManualResetEvent signal = new System.Threading.ManualResetEvent(false);
                        DiscoveryHandlerImplementation handler = new DiscoveryHandlerImplementation(ConnectionType.Bluetooth);
                        // Completion wakes the waiting task and clears the flag, which allows a
                        // later FindPrinter call to start a new search.
                        handler.FinishedEvent += (s, e) =>
                        {
                            signal.Set();
                            _isDiscoveringOn = false;
                        };
                        DependencyService.Get<IPrinterDiscovery>().FindBluetoothPrinters(handler);


                        // Waits at most 4000 ms. If the handler has not finished by then,
                        // discovery is cancelled and the flag is cleared, so the next call can try
                        // again.
                        signal.WaitOne(4000);
                        // Stop Bluetooth discovery on timeout
                        if (!handler.Finished)
                        {
                            DependencyService.Get<IPrinterDiscovery>().CancelDiscovery();
                            _isDiscoveringOn = false;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// On Android, the first call waits for the permission flow, whose follow-up fetches
        /// versions and login info and starts a printer search. The FindPrinter call below may
        /// therefore find a search already running, and the flag then stops a second one.
        /// </summary>
        protected override async void OnStart()
        {
            if (!_isOnStartMethodCalled && Device.RuntimePlatform == Device.Android)
            {
                _isOnStartMethodCalled = true;
                await RequestPermission(Permission.Storage, LocalizedValues.StoragePermission, new Action(this.RequestPhonePermissionIfNecessary_CallVersionServiceAndSetLogger));
            }

            if (!Common.Current.LoginInfoRespone.IsFaulted)
            {
                FindPrinter();
            }
        }

        /// <summary>
        /// Only on iOS is the printer connection closed when the app goes to sleep.
        /// </summary>
        protected override void OnSleep()
        {
            if (HelperClass.IsIosDevice())
            {
                PrintService.CloseConnecion();
            }
        }

        /// <summary>
        /// Nothing is done when the app resumes.
        /// </summary>
        protected override void OnResume()
        {
        }
    }
}
