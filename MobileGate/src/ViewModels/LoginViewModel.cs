using System;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using SkidataFormsAuthenticationService;
using SkidataFormsInfrastructureService;
using Xamarin.Forms;

namespace MobileGate.ViewModels
{
    /// <summary>
    /// Login page: lists users, their languages and the devices from the login info, logs in and
    /// then fetches what the other pages need (access rights, configuration, server time).
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        #region Constructors
        public LoginViewModel()
        {
            LoginCommand = new RelayCommand(Login);
            LoginBtnText = LocalizedValues.LoginTxt;

            // The login page is a root page, so Subscribe() is never called for it; the login
            // info can arrive after the page is shown.
            MessagingCenter.Subscribe<object, GetLoginInfoResponse>(this, string.Empty, (s, response) =>
            {
                Device.BeginInvokeOnMainThread(FillLists);
            });

            FillLists();
        }
        #endregion

        #region Properties
        public ICommand LoginCommand { get; private set; }

        private UserInfo[] _userInfos;
        public UserInfo[] UserInfos
        {
            get => _userInfos;
            set => SetProperty(ref _userInfos, value);
        }

        private UserInfo _selectedUserInfo;
        /// <summary>
        /// The languages offered are those of the chosen user.
        /// </summary>
        public UserInfo SelectedUserInfo
        {
            get => _selectedUserInfo;
            set
            {
                if (SetProperty(ref _selectedUserInfo, value))
                {
                    int? lastLanguageId = App.Database.GetUserSetting()?.LanguageId;
                    LanguageInfos = value?.Languages;
                    SelectedLanguageInfo = LanguageInfos?.FirstOrDefault(l => l.LanguageId == lastLanguageId);
                }
                UpdateLoginBtnEnabled();
            }
        }

        private LanguageInfo[] _languageInfos;
        public LanguageInfo[] LanguageInfos
        {
            get => _languageInfos;
            set => SetProperty(ref _languageInfos, value);
        }

        private LanguageInfo _selectedLanguageInfo;
        public LanguageInfo SelectedLanguageInfo
        {
            get => _selectedLanguageInfo;
            set
            {
                if (SetProperty(ref _selectedLanguageInfo, value) && value != null)
                {
                    ChangeLanguage(value);
                }
                UpdateLoginBtnEnabled();
            }
        }

        private SkidataFormsAuthenticationService.DeviceInfo[] _deviceInfos;
        public SkidataFormsAuthenticationService.DeviceInfo[] DeviceInfos
        {
            get => _deviceInfos;
            set => SetProperty(ref _deviceInfos, value);
        }

        private SkidataFormsAuthenticationService.DeviceInfo _selectedDeviceInfo;
        public SkidataFormsAuthenticationService.DeviceInfo SelectedDeviceInfo
        {
            get => _selectedDeviceInfo;
            set
            {
                SetProperty(ref _selectedDeviceInfo, value);
                UpdateLoginBtnEnabled();
            }
        }

        public string Password { get; set; }

        private bool _loginBtnEnabled;
        public bool LoginBtnEnabled
        {
            get => _loginBtnEnabled;
            set => SetProperty(ref _loginBtnEnabled, value);
        }

        private string _loginBtnText;
        public string LoginBtnText
        {
            get => _loginBtnText;
            set => SetProperty(ref _loginBtnText, value);
        }

        private LoginResponse _loginResponse;
        /// <summary>
        /// Set last, once everything after the login is done; the page then opens the main menu.
        /// </summary>
        public LoginResponse LoginResponse
        {
            get => _loginResponse;
            set => SetProperty(ref _loginResponse, value);
        }

        private bool _goToSettings;
        public bool GoToSettings
        {
            get => _goToSettings;
            set => SetProperty(ref _goToSettings, value);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Called on every appearance: refills the lists and, when the server could not be
        /// reached, offers to open the settings.
        /// </summary>
        public void Update()
        {
            FillLists();

            GetLoginInfoResponse loginInfoResponse = Common.Current.LoginInfoRespone;
            // The login info is asked for only after the version call succeeded, so its failure
            // message is the one to show when the login info carries none.
            string exceptionMessage = string.IsNullOrEmpty(loginInfoResponse.ExceptionMessage) ? Common.Current.VersionResponse.ExceptionMessage : loginInfoResponse.ExceptionMessage;

            // A response still empty and without a message has not arrived yet.
            if (loginInfoResponse.IsFaulted && !string.IsNullOrEmpty(exceptionMessage))
            {
                AlertMessage alert = CanNotConnectToServer(exceptionMessage);
                alert.Accept = Resources["openSettingsButtonText"];
                alert.Cancel = LocalizedValues.CancelButtonTxt;
                alert.Callback = res =>
                {
                    GoToSettings = res;
                };
                AlertMessage = alert;
            }
        }

        /// <summary>
        /// Also used by the server settings; it holds no state of a login page.
        /// </summary>
        public static AlertMessage CanNotConnectToServer(string exceptionMessage)
        {
            return HelperClass.CreateErrorAlert(FormatString.AddSpace(LocalizedValues.NoConnectionToServerTxt, exceptionMessage));
        }

        /// <summary>
        /// Fills the lists from the current login info. A choice no longer in the lists is replaced
        /// by the one of the last login, if there is one.
        /// </summary>
        void FillLists()
        {
            LoginInfo loginInfo = Common.Current.LoginInfoRespone.loginInfo;
            UserSetting userSetting = App.Database.GetUserSetting();

            UserInfos = loginInfo?.UserInfos;
            DeviceInfos = loginInfo?.DeviceInfos;

            if (UserInfos == null || !UserInfos.Contains(SelectedUserInfo))
            {
                SelectedUserInfo = UserInfos?.FirstOrDefault(u => u.UserId == userSetting?.UserId);
            }

            if (DeviceInfos == null || !DeviceInfos.Contains(SelectedDeviceInfo))
            {
                SelectedDeviceInfo = DeviceInfos?.FirstOrDefault(d => d.DeviceId == userSetting?.DeviceId);
            }
        }

        void UpdateLoginBtnEnabled()
        {
            LoginBtnEnabled = !IsBusy && SelectedUserInfo != null && SelectedLanguageInfo != null && SelectedDeviceInfo != null;
        }

        /// <summary>
        /// Switches the texts to the culture whose name matches the language's display name; a
        /// language with no such culture leaves the texts as they are.
        /// </summary>
        void ChangeLanguage(LanguageInfo languageInfo)
        {
            CultureInfo culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(c =>
                string.Equals(c.EnglishName, languageInfo.DisplayName, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(c.NativeName, languageInfo.DisplayName, StringComparison.OrdinalIgnoreCase));

            if (culture != null)
            {
                MessagingCenter.Send<object, CultureChangedMessage>(this, string.Empty, new CultureChangedMessage(culture));
                // The button text is copied, not bound to the resources, so it is read again.
                LoginBtnText = LocalizedValues.LoginTxt;
            }
        }

        async void Login()
        {
            IsBusy = true;
            UpdateLoginBtnEnabled();
            LoginBtnText = LocalizedValues.LoadingTxt;

            int userId = SelectedUserInfo.UserId;
            int languageId = SelectedLanguageInfo.LanguageId;
            SkidataFormsAuthenticationService.DeviceInfo deviceInfo = SelectedDeviceInfo;

            LoginRequest request = new LoginRequest
            {
                parkingDeviceId = deviceInfo.DeviceId,
                languageId = languageId,
                userId = userId,
                password = Password
            };

            LoginResponse1 response = await DependencyService.Get<IAuthenticationService>().LoginAsync(request);

            if (response.IsFaulted)
            {
                ResetLoginButton();
                HandleErrorMessage(response, LocalizedValues.LoginFailed);
                return;
            }

            // The session id is read from here by every following service call.
            Common.Current.LoginResponse = response.loginResponse;
            Common.Current.UserInfo = SelectedUserInfo;
            Common.Current.DeviceInfo = deviceInfo;
            Common.Current.LoginDateTime = DateTime.Now;

            FunctionAccessRight.ResetRights();
            FunctionAccessRight.SetRights((response.loginResponse.AccessRights ?? new AccessRight[0]).ToList());

            GetConfigurationResponse configurationResponse = await DependencyService.Get<IInfrastructureService>().GetConfigurationAsync(new GetConfigurationRequest());

            if (configurationResponse.IsFaulted)
            {
                // Without a configuration the pages cannot work, so the login page stays.
                Common.Current.LoginResponse = null;
                ResetLoginButton();
                HandleErrorMessage(configurationResponse, LocalizedValues.NoConfigAvailableTxt);
                return;
            }

            Common.Current.ConfigInfo = configurationResponse.configurationInfo;
            SetCurrencyRegion();

            GetServerTimeResponse serverTimeResponse = await DependencyService.Get<IInfrastructureService>().GetServerTimeAsync(new GetServerTimeRequest());

            // Without a server time the device time is used (offset zero).
            if (!serverTimeResponse.IsFaulted)
            {
                Common.Current.ServerOffsetTimeSpan = DateTime.Now - serverTimeResponse.serverTime;
            }

            App.Database.UpdateLoginIds(userId, languageId, deviceInfo.DeviceId);

            ResetLoginButton();
            LoginResponse = response.loginResponse;
        }

        /// <summary>
        /// A terminal needs the currency region for card payments; when none is set yet, the
        /// region whose currency matches the configured currency symbol is taken. A symbol that
        /// several currencies share, such as "$", stands for the one most regions use.
        /// </summary>
        void SetCurrencyRegion()
        {
            TerminalSettings terminalSettings = Common.Current.TerminalSettings;
            string currencySymbol = Common.Current.ConfigInfo?.CultureDescriptor?.CurrencySymbol;

            if (terminalSettings.CurrencyRegionInfo == null && !string.IsNullOrEmpty(currencySymbol))
            {
                RegionInfo region = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                    .Select(c => new RegionInfo(c.Name))
                    .Where(r => r.ISOCurrencySymbol == currencySymbol || r.CurrencySymbol == currencySymbol)
                    .GroupBy(r => r.ISOCurrencySymbol)
                    .OrderByDescending(g => g.Count())
                    .FirstOrDefault()?.First();

                if (region != null)
                {
                    terminalSettings.CurrencyRegionInfo = region;
                    terminalSettings.CurrencyKey = region.Name;
                }
            }
        }

        void ResetLoginButton()
        {
            LoginBtnText = LocalizedValues.LoginTxt;
            IsBusy = false;
            UpdateLoginBtnEnabled();
        }
        #endregion
    }
}
