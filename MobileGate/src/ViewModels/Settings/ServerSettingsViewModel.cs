/*
 * Lets the user enter a server address and test it. The entry starts with the current server
 * address and carries a CanBeIpAddress rule. ConnectionCommand is enabled only when a separate
 * IsIpAddress check passes on the entry's value. A test first asks for versions and asks for login
 * info only if that succeeds. Both responses are saved on Common.Current, and the address is
 * written to the database whenever the version call succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.Validation;
using MobileGate.Views.Settings;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Settings
{
    public class ServerSettingsViewModel : BaseViewModel
    {
        public ServerSettingsViewModel()
        {
            IPAdress = new ValidatableObject<string>
            {
                Value = AppConstants.CurrentServerIP
            };

            // Changes to IPAdress.Value make the command re-check whether it can run.
            ConnectionCommand = new DependentRelayCommand(() => ExecuteConnectionCommand(), () => CanExecuteConnectionCommand(),
                new Dictionary<INotifyPropertyChanged, string[]>
                {
                    { IPAdress, new[] { nameof(ValidatableObject<string>.Value) } },
                });

            // Read once at construction; it does not follow logins or logouts that happen later.
            AlreadyUserLoggedIn = Common.Current.LoginResponse != null;
        }

        public ICommand ConnectionCommand { get; private set; }

        public bool AlreadyUserLoggedIn { get; private set; }

        ValidatableObject<string> _ipAddress;
        public ValidatableObject<string> IPAdress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                SetProperty(ref _ipAddress, value);
                // This rule belongs to the visible entry. The command is gated by IsIPAdress,
                // which uses IsIpAddress instead.
                _ipAddress.Validations.Add(new CanBeIpAddress { ValidationMessage = LocalizedValues.IpValidationTxt });
            }
        }

        string _connectionBtnText = LocalizedValues.TestConnection;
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

        bool CanExecuteConnectionCommand()
        {
            return IsIPAdress();
        }

        /// <summary>
        /// Builds a short-lived ValidatableObject with only an IsIpAddress rule, so the rule list
        /// on IPAdress itself is left as it is.
        /// </summary>
        bool IsIPAdress()
        {
            return new ValidatableObject<string>
            {
                Value = IPAdress.Value,
                Validations =
                {
                    new IsIpAddress()
                }
            }.Validate();
        }

        async void ExecuteConnectionCommand()
        {
            IsBusy = true;
            ConnectionBtnText = LocalizedValues.LoadingTxt;

            // The trimmed address becomes the global server address before the calls, so both
            // requests go to the value being tested; an address that does not answer is undone.
            string previousServerIP = AppConstants.CurrentServerIP;
            AppConstants.CurrentServerIP = IPAdress.Value.Trim();

            SkidataFormsVersionService.GetEDWSVersionsResponse getVersionResponse = await DependencyService.Get<IVersionService>().GetEDWSVersionsAsync();

            // Starts out faulted with an empty message. When the version call fails, the login
            // request is skipped and a faulted login response is still stored.
            SkidataFormsAuthenticationService.GetLoginInfoResponse getLoginInfoResponse = new SkidataFormsAuthenticationService.GetLoginInfoResponse { IsFaulted = true, ExceptionMessage = "" };

            if (!getVersionResponse.IsFaulted)
            {
                getLoginInfoResponse = await DependencyService.Get<IAuthenticationService>().GetLoginInfoAsync();
            }

            Common.Current.VersionResponse = getVersionResponse;
            Common.Current.LoginInfoRespone = getLoginInfoResponse;

            // There are three outcomes. With no version answer, the previous address is restored.
            // With versions and login info, the address is saved and a success alert is shown.
            // With versions but no login info, the address is still saved, and the alert includes
            // the login error text.
            if (getVersionResponse.IsFaulted)
            {
                AppConstants.CurrentServerIP = previousServerIP;
                AlertMessage = LoginViewModel.CanNotConnectToServer(getVersionResponse.ExceptionMessage);
            }
            else if (!getLoginInfoResponse.IsFaulted)
            {
                App.Database.UpdateServer(AppConstants.CurrentServerIP);

                AlertMessage = ConnectionSuccessful();
            }
            else
            {
                App.Database.UpdateServer(AppConstants.CurrentServerIP);
                AlertMessage = NoLoginResponse(getLoginInfoResponse.ExceptionMessage);
            }

            ConnectionBtnText = LocalizedValues.TestConnection;
            IsBusy = false;
        }

        AlertMessage NoLoginResponse(string exeptionMsg)
        {
            return new AlertMessage
            {
                Title = LocalizedValues.InfoTxt,
                Message = FormatString.AddSpace(LocalizedValues.ConnectionOkButNoLogin, exeptionMsg),
                Cancel = LocalizedValues.OkButtonTxt
            };
        }

        AlertMessage ConnectionSuccessful()
        {
            return new AlertMessage
            {
                Title = LocalizedValues.InfoTxt,
                Message = LocalizedValues.ConnectionSuccess,
                Cancel = LocalizedValues.OkButtonTxt
            };
        }
    }
}
