/*
 * Edits the payment terminal settings and offers a connection test. TerminalSettings starts from
 * Common.Current.TerminalSettings, and UpdateLocalDB writes it to the database. The test requires
 * a DLL name, class name and device id. It then runs the same version-then-login sequence as the
 * server settings page and shows the result as an alert.
 */
using System.Windows.Input;
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Settings
{
    public class TerminalSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared placeholder for the fields that have no specific sample value.
        /// </summary>
        private const string ANY_STRING = "xxx";

        public TerminalSettings TerminalSettings { get; set; } = Common.Current.TerminalSettings;

        public string IPPortPlaceHolder { get; private set; } = ANY_STRING;

        public string DllNamePlaceHolder { get; private set; } = "Terminal.dll";

        public string ClassNamePlaceHolder { get; private set; } = "TerminalClass";

        public string DeviceIdPlaceHolder { get; private set; } = ANY_STRING;

        public string DeviceNamePlaceHolder { get; private set; } = ANY_STRING;

        public string TerminalIdPlaceHolder { get; private set; } = ANY_STRING;

        public string UserNamePlaceHolder { get; private set; } = ANY_STRING;

        public string KeyPlaceHolder { get; private set; } = ANY_STRING;

        string _connectionBtnText = LocalizedValues.TestConnection;

        public TerminalSettingsViewModel()
        {
            ConnectionCommand = new Command(ExecuteConnectionCommand);

            // An empty endpoint is filled with the default endpoint from AppConstants when the
            // model is built.
            if (string.IsNullOrEmpty(TerminalSettings.IPPort))
            {
                TerminalSettings.IPPort = AppConstants.PaymentExpressEndpointDefaultUrl;
            }
        }

        public ICommand ConnectionCommand { get; private set; }

        public string ConnectionBtnText
        {
            get
            {
                return _connectionBtnText;
            }
            set
            {
                SetProperty(ref _connectionBtnText, value);
            }
        }

        public void UpdateLocalDB()
        {
            App.Database.UpdateTerminalSettings(TerminalSettings);
        }

        async void ExecuteConnectionCommand()
        {
            // If any of these three is empty, only an info alert is shown and IsBusy is never set.
            if (string.IsNullOrEmpty(TerminalSettings.DllName) || string.IsNullOrEmpty(TerminalSettings.ClassName) || string.IsNullOrEmpty(TerminalSettings.DeviceId))
            {
                AlertMessage = HelperClass.CreateInfoAlert(LocalizedValues.DefinePaymentExpressTerminalSettingsAlert);
            }
            else
            {
                IsBusy = true;
                ConnectionBtnText = LocalizedValues.LoadingTxt;

                // Only the back-office server is contacted here; the result becomes the alert and
                // is not stored.
                SkidataFormsVersionService.GetEDWSVersionsResponse getVersionResponse = await DependencyService.Get<IVersionService>().GetEDWSVersionsAsync();

                // Starts out faulted, so a failed version call leaves the login result faulted
                // without making a second request.
                SkidataFormsAuthenticationService.GetLoginInfoResponse getLoginInfoResponse = new SkidataFormsAuthenticationService.GetLoginInfoResponse { IsFaulted = true, ExceptionMessage = "" };

                if (!getVersionResponse.IsFaulted)
                {
                    getLoginInfoResponse = await DependencyService.Get<IAuthenticationService>().GetLoginInfoAsync();
                }

                if (getVersionResponse.IsFaulted)
                {
                    AlertMessage = LoginViewModel.CanNotConnectToServer(getVersionResponse.ExceptionMessage);
                }
                else
                {
                    // A failed login call still counts as reaching the server. Its message is
                    // appended after ConnectionOkButNoLogin.
                    AlertMessage = HelperClass.CreateInfoAlert(getLoginInfoResponse.IsFaulted ? FormatString.AddSpace(LocalizedValues.ConnectionOkButNoLogin, getLoginInfoResponse.ExceptionMessage) : LocalizedValues.ConnectionSuccess);
                }

                ConnectionBtnText = LocalizedValues.TestConnection;
                IsBusy = false;
            }
        }
    }
}
