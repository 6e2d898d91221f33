using Android.App;
using Android.Content.PM;
using Android.OS;
using MobileGate.Constants;
using MobileGate.Controls;
using MobileGate.DB;
using MobileGate.Droid.Mapping;
using MobileGate.Droid.Renderer;
using MobileGate.Droid.Services.Logging;
using MobileGate.Services;
using MobileGate.Services.Logging;
using MobileGate.Services.Printer;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xamarin.Forms;

namespace MobileGate.Droid
{
    /// <summary>
    /// The launcher activity. It prepares logging, the AutoMapper maps, the screen size and the
    /// platform services before the shared App is created, because the App constructor already
    /// reads the screen width and fetches the path provider and the device info.
    /// </summary>
    [Activity(Label = "MobileGate", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Must come before any DependencyService or Device call.
            Forms.Init(this, bundle);

            InitLogging();

            // The services map every result with the static mapper, so the maps exist before
            // the first call, which App.OnStart makes.
            MappingDefinition.Init();

            // In device-independent pixels; ThemeConstants picks the smaller font for 320 and less.
            App.ScreenWidth = (int)(Resources.DisplayMetrics.WidthPixels / Resources.DisplayMetrics.Density);
            App.ScreenHeight = (int)(Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density);

            RegisterServices();

            LoadApplication(new App());
        }

        protected override void OnResume()
        {
            base.OnResume();
            DependencyService.Get<IBarcodeScanner>().OnStart();
        }

        protected override void OnPause()
        {
            DependencyService.Get<IBarcodeScanner>().OnStop();
            base.OnPause();
        }

        /// <summary>
        /// Writes every level to one file in the app folder, with a single archive once it exceeds
        /// the size limit. Only constants of AppConstants are read, so its static constructor,
        /// which needs the database, does not run here.
        /// </summary>
        private void InitLogging()
        {
            var config = new LoggingConfiguration();
            var fileTarget = new FileTarget("file")
            {
                FileName = new Services.PathProvider().GetLocalFilePath(AppConstants.LogFileName),
                Layout = AppConstants.LoggingLayout,
                ArchiveAboveSize = AppConstants.LogFileMaxSize,
                MaxArchiveFiles = AppConstants.LogFileMaxArchive
            };
            config.AddRule(LogLevel.Trace, LogLevel.Fatal, fileTarget);
            LogManager.Configuration = config;
        }

        /// <summary>
        /// Every registration is by type, so each implementation is created on its first Get.
        /// AuthenticationService in particular reads the device id while it is built, which needs
        /// Application.Current.
        /// </summary>
        private void RegisterServices()
        {
            DependencyService.Register<IFontSize, Services.FontSize>();
            DependencyService.Register<IPathProvider, Services.PathProvider>();
            DependencyService.Register<IDeviceInfo, Services.DeviceInfo>();
            DependencyService.Register<ILanguageSettings, Services.LanguageSettings>();
            DependencyService.Register<ILogManager, NLogManager>();
            DependencyService.Register<IVersionService, Services.VersionService>();
            DependencyService.Register<IAuthenticationService, Services.AuthenticationService>();
            DependencyService.Register<IPrinterDiscovery, Services.PrinterDiscovery>();
            DependencyService.Register<ISalesService, Services.SalesService>();
            DependencyService.Register<IInfrastructureService, Services.InfrastructureService>();
            DependencyService.Register<IBarcodeScanner, Services.ZebraBarcodeScanner>();
            DependencyService.Register<IEntryPopupLoader, PopUpWithEntryLoader>();
        }
    }
}
