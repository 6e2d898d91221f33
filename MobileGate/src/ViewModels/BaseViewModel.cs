using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.SkidataPartialClasses;
using Xamarin.Forms;

namespace MobileGate.ViewModels
{
    /// <summary>
    /// Base of every view model. It is also used as it is, before login, so the members that read
    /// Common.Current.DeviceInfo read it when asked and give null while nobody is logged in.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        private bool _isBusy;
        /// <summary>
        /// The page is disabled while this is true; list pages close when it turns false.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        private AlertMessage _alertMessage;
        /// <summary>
        /// The page shows each alert assigned here and calls its Callback with the answer.
        /// </summary>
        public AlertMessage AlertMessage
        {
            get => _alertMessage;
            set => SetProperty(ref _alertMessage, value);
        }

        private bool _sessionExpired;
        /// <summary>
        /// Turning true sends the app back to the login page.
        /// </summary>
        public bool SessionExpired
        {
            get => _sessionExpired;
            private set => SetProperty(ref _sessionExpired, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public LocalizedResources Resources => App.LocalizedResources;

        public string AreaName => Common.Current.DeviceInfo?.AreaName;

        public string DeviceName => Common.Current.DeviceInfo?.DeviceName;

        public SkidataFormsAuthenticationService.DeviceInfo DeviceInfo => Common.Current.DeviceInfo;

        /// <summary>
        /// Only the Zebra handheld registers a hardware barcode scanner, so a registered scanner
        /// means a Zebra device.
        /// </summary>
        public DeviceType DeviceType => DependencyService.Get<IBarcodeScanner>() != null ? DeviceType.ZebraDevice : DeviceType.SmartPhone;

        #endregion

        #region Property changes

        /// <summary>
        /// Assigns and raises PropertyChanged only when the value changed; returns whether it did.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
            {
                return false;
            }

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Error handling and printing

        /// <summary>
        /// Shows the error of a faulted service call; closing the alert releases IsBusy. An invalid
        /// session instead ends with SessionExpired, which returns to the login page.
        /// </summary>
        protected void HandleErrorMessage(IServiceMessage response, string errorMsg)
        {
            HandleErrorMessage(response, errorMsg, res =>
            {
                IsBusy = false;
            });
        }

        /// <summary>
        /// As above, with the caller's callback run when the error alert is closed.
        /// </summary>
        protected void HandleErrorMessage(IServiceMessage response, string errorMsg, Action<bool> callback)
        {
            AlertMessage alert;
            if (response.ExceptionMessage != null && response.ExceptionMessage.Contains(ServerErrorConstant.SessionInvalid))
            {
                alert = HelperClass.CreateErrorAlert(LocalizedValues.SessionTimedOutLoginAgain);
                alert.Callback = res =>
                {
                    SessionExpired = true;
                };
            }
            else
            {
                // The service message already starts with a line break.
                alert = HelperClass.CreateErrorAlert(errorMsg + response.ExceptionMessage);
                alert.Callback = callback;
            }
            AlertMessage = alert;
        }

        /// <summary>
        /// Prints off the UI thread. When printed, onPrinted runs first and then IsBusy turns
        /// false; otherwise an alert offers to print again, and Cancel releases IsBusy.
        /// </summary>
        protected void Print(SkidataFormsSalesService.PrintPage[] pages, string errorMsg, Action onPrinted = null)
        {
            Task.Run(() =>
            {
                AlertMessage message = App.PrintService.Print(pages);

                Device.BeginInvokeOnMainThread(() =>
                {
                    if (message == null)
                    {
                        onPrinted?.Invoke();
                        IsBusy = false;
                        return;
                    }

                    AlertMessage = new AlertMessage
                    {
                        MessageTyp = EnumTypes.MessageType.Error,
                        Title = message.Title,
                        Message = FormatString.AddSpace(errorMsg, message.Message),
                        Accept = LocalizedValues.RetryPrintTxt,
                        Cancel = LocalizedValues.CancelButtonTxt,
                        Callback = res =>
                        {
                            if (res)
                            {
                                Print(pages, errorMsg, onPrinted);
                            }
                            else
                            {
                                IsBusy = false;
                            }
                        }
                    };
                });
            });
        }

        #endregion

        #region Subscriptions

        /// <summary>
        /// Called when the page is pushed (not for root pages); overrides subscribe to messages.
        /// </summary>
        public virtual void Subscribe()
        {
        }

        /// <summary>
        /// Called through Dispose when the page is popped.
        /// </summary>
        protected virtual void UnSubscribe()
        {
        }

        public void Dispose()
        {
            UnSubscribe();
        }

        #endregion
    }
}
