/*
 * Backs the settings page. Fixed entries lead to the server, printer and terminal pages, while the
 * night-mode toggle, the test-mode toggle and the barcode format display reflect stored state. The
 * constructor loads the theme mode, the test-user flag from the database and the print barcode
 * type. It attaches its own PropertyChanged handler only after that, so those first assignments
 * are not written back. Later toggle changes pass through that handler to ThemeManager, the device
 * info service and the database. While subscribed, a PrintBarcodeType message updates the
 * displayed format.
 */
using System.ComponentModel;
using MobileGate.Constants;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using MobileGate.Services;
using MobileGate.Views.Settings;
using Xamarin.Essentials;
using Xamarin.Forms;
using SkidataFormsInfrastructureService;

namespace MobileGate.ViewModels.Settings
{
    public class SettingsViewModel : BaseViewModel
    {
        private SettingsTitle _deviceInformation;
        public SettingsTitle DeviceInformation
        {
            get
            {
                return _deviceInformation;
            }
            set
            {
                SetProperty(ref _deviceInformation, value);
            }
        }
        readonly IDeviceInfo _deviceInfo;

        private bool _modeToggled;
        public bool ModeToggled
        {
            get
            {
                return _modeToggled;
            }
            set
            {
                SetProperty(ref _modeToggled, value);
            }
        }

        private bool _testModeToggled;
        public bool TestModeToggled
        {
            get
            {
                return _testModeToggled;
            }
            set
            {
                SetProperty(ref _testModeToggled, value);
            }
        }

        bool _testModeToggledEnabled;
        public bool TestModeToggledEnabled
        {
            get
            {
                return _testModeToggledEnabled;
            }
            set
            {
                SetProperty(ref _testModeToggledEnabled, value);
            }
        }

        bool _isTestModeVisible;
        public bool IsTestModeVisible
        {
            get
            {
                return _isTestModeVisible;
            }
            set
            {
                SetProperty(ref _isTestModeVisible, value);
            }
        }

        string _selectedPrintFormat;

        public SettingsTitle ServerSettings { get; private set; } = new SettingsTitle
        {
            Title = LocalizedValues.SettingsServerTitle,
            DetailsTitle = LocalizedValues.SettingsServerDetaitsTitle,
            IsEnabled = true,
            TargetType = typeof(ServerSettingsPage),
        };

        public SettingsTitle PrinterSettings { get; private set; } = new SettingsTitle
        {
            Title = LocalizedValues.SettingsPrinterTitle,
            DetailsTitle = LocalizedValues.SettingsPrinterDetailsTitle,
            IsEnabled = true,
            TargetType = typeof(PrinterSettingsPage),
        };

        public SettingsTitle VersionInformation { get; private set; } = new SettingsTitle
        {
            Title = LocalizedValues.VersionInfoTitle,
            DetailsTitle = AppInfo.VersionString,
            IsEnabled = false
        };

        public SettingsTitle ModeSettings { get; private set; } = new SettingsTitle
        {
            Title = LocalizedValues.NightModusLabelTitle,
            DetailsTitle = string.Empty
        };

        public SettingsTitle QrCodeSettings { get; private set; } = new SettingsTitle
        {
            Title = LocalizedValues.SettingsBarcodeFormatTitle,
            DetailsTitle = string.Empty
        };

        public SettingsTitle PaymentTerminalSettings { get; private set; } = new SettingsTitle
        {
            Title = LocalizedValues.PaymentTerminalTitle,
            DetailsTitle = LocalizedValues.PaymentTerminalDetailsTitle,
            IsEnabled = true,
            TargetType = typeof(TerminalSettingsPage),
        };

        public string SelectedPrintFormat
        {
            get
            {
                return _selectedPrintFormat;
            }
            set
            {
                SetProperty(ref _selectedPrintFormat, value);
            }
        }

        public SettingsViewModel()
        {
            IsTestModeVisible = true;
            // Test mode can be toggled only if nobody was logged in when this model was built.
            TestModeToggledEnabled = Common.Current.LoginResponse == null;

            // Must be resolved before SetDeviceInformationSettingsTitle, which reads the device id
            // from it.
            _deviceInfo = DependencyService.Get<IDeviceInfo>();

            ModeToggled = ThemeManager.Mode == DayNightMode.Night;

            TestModeToggled = App.Database.GetUserSetting().IsTestUser;

            SetDeviceInformationSettingsTitle();

            SetSelectedPrintBarcode(Common.Current.PrintBarcodeType);

            PropertyChanged += SettingsViewModel_PropertyChanged;
        }

        /// <summary>
        /// Dispatches by property name; changes to any other property are ignored.
        /// </summary>
        private void SettingsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ModeToggled))
            {
                OnChangedMode();
            }
            else if (e.PropertyName == nameof(TestModeToggled))
            {
                OnChangedTestMode();
            }
        }

        public override void Subscribe()
        {
            // Listens on an empty message name for a PrintBarcodeType from any sender, since the
            // source argument is null.
            MessagingCenter.Subscribe<object, PrintBarcodeType>(
                this, string.Empty, SetSelectedPrintBarcode, null);
        }

        protected override void UnSubscribe()
        {
            MessagingCenter.Unsubscribe<object, PrintBarcodeType>(this, string.Empty);
        }

        private void SetSelectedPrintBarcode(object s, PrintBarcodeType p)
        {
            SetSelectedPrintBarcode(p);
        }

        private void SetSelectedPrintBarcode(PrintBarcodeType p)
        {
            // Every value other than Barcode, including QrCode, shows the QR code text.
            SelectedPrintFormat = p == PrintBarcodeType.Barcode ? LocalizedValues.BarcodeTxt : LocalizedValues.QrCodeTxt;
        }

        void OnChangedMode()
        {
            if (ModeToggled)
            {
                ThemeManager.SetMode(DayNightMode.Night);
            }
            else
            {
                ThemeManager.SetMode(DayNightMode.Day);
            }

            // Stores the mode ThemeManager reports after SetMode, not the toggle value itself.
            App.Database.UpdateThemeModeInUserSetting(ThemeManager.Mode);
        }

        void OnChangedTestMode()
        {
            _deviceInfo.IsTestMode = TestModeToggled;

            // Rebuilt after IsTestMode is set, so GetDeviceId is asked again under the new mode.
            SetDeviceInformationSettingsTitle();

            App.Database.UpdateIsTestUser(TestModeToggled);
        }

        void SetDeviceInformationSettingsTitle()
        {
            // A new SettingsTitle is assigned instead of changing the old one, so the change to
            // DeviceInformation is raised through SetProperty.
            DeviceInformation = new SettingsTitle
            {
                Title = LocalizedValues.DeviceIdTitle,
                DetailsTitle = _deviceInfo.GetDeviceId(),
                IsEnabled = false
            };
        }
    }
}
