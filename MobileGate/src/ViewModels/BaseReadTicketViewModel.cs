/*
 * Base view model for screens that read a ticket barcode, either typed or captured by a hardware
 * scanner that is looked up only on devices HelperClass treats as Zebra. When a scan arrives, the
 * scanner is disabled and the value is stored in Barcode. If the value is non-empty, the send
 * command runs on the main thread; an empty read re-enables the scanner instead. Success messages
 * clear Barcode, and GetActionToRenewScan returns a callback that resets the scan state so another
 * scan can begin.
 */
using System;
using System.Windows.Input;
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Models;
using MobileGate.Services;
using Xamarin.Forms;

namespace MobileGate.ViewModels
{
    public abstract class BaseReadTicketViewModel : BaseReadViewModel
    {
        private IBarcodeScanner _barcodeScanner;

        private string _sendScanButtonText;
        private string _barcode = null;

        private bool _scanAgain;

        /// <summary>
        /// On other devices _barcodeScanner stays null and ScanViaBarcodeScannerCommand is never
        /// assigned, so bindings to it see null.
        /// </summary>
        public BaseReadTicketViewModel()
        {
            if (HelperClass.IsZebraDevice(DeviceType))
            {
                _barcodeScanner = DependencyService.Get<IBarcodeScanner>();

                ScanViaBarcodeScannerCommand = new Command(() => { _barcodeScanner?.ScanBarcode(); });
            }
        }

        #region Commands list

        public ICommand ScanViaBarcodeScannerCommand { get; private set; }
        public ICommand SendTicketBarcodeCommand { get; private set; }

        #endregion

        #region Events list

        /// <summary>
        /// Holds the last scanner result until the renew callback clears it.
        /// </summary>
        public BarcodeInfo ScannedBarcodeResult { get; set; } = null;

        #endregion

        #region string Binding property

        public string ScanOrExecuteButtonText
        {
            get => _sendScanButtonText;
            set => SetProperty(ref _sendScanButtonText, value);
        }

        public string Barcode
        {
            get => _barcode;
            set => SetProperty(ref _barcode, value);
        }


        public bool ScanAgain
        {
            get => _scanAgain;
            set => SetProperty(ref _scanAgain, value);
        }

        #endregion

        #region Override methods

        public override void Subscribe()
        {
            MessagingCenter.Subscribe<object>(this, SubscribingMessage.ValidationBarcodeSuc,
                ResetValue);

            MessagingCenter.Subscribe<object>(this, SubscribingMessage.FunctionsBarcodeSuc,
                ResetValue);
        }

        protected override void UnSubscribe()
        {
            MessagingCenter.Unsubscribe<object>(this, SubscribingMessage.ValidationBarcodeSuc);
            MessagingCenter.Unsubscribe<object>(this, SubscribingMessage.FunctionsBarcodeSuc);
        }

        private void ResetValue(object s)
        {
            Barcode = string.Empty;
        }

        /// <summary>
        /// Sending is possible only while Barcode is neither null nor empty.
        /// </summary>
        protected override void SetCommand()
        {
            SendTicketBarcodeCommand = new DependentRelayCommand(
                ExecuteMethod,
                () => IsBarcodeReady(),
                this,
                nameof(Barcode)
            );
        }

        /// <summary>
        /// ScanAgain is toggled false and then true, so observers see a move to true on every
        /// renewal; the bool argument is not used.
        /// </summary>
        protected Action<bool> GetActionToRenewScan()
        {
            return (res) =>
            {
                ScanAgain = false;
                IsBusy = false;
                ScanAgain = true;
                Barcode = null;
                ScannedBarcodeResult = null;
            };
        }

        #endregion

        private bool IsBarcodeReady()
        {
            return !string.IsNullOrEmpty(Barcode);
        }
        
        /// <summary>
        /// Disabling first stops further reads while this one is handled. Barcode is set even when
        /// the read is empty, so an empty read clears the field before listening resumes.
        /// </summary>
        private void _barcodeScanner_BarcodeScannerHandlerEvent(object sender, BarcodeScannerEventArgs eventArgs)
        {
            DisableBarcodeScanner();
            ScannedBarcodeResult = eventArgs.BarcodeInfo;
            Barcode = ScannedBarcodeResult?.Value;
            if (string.IsNullOrEmpty(ScannedBarcodeResult?.Value))
            {
                EnabledBarcodeScanner();
                return;
            }

            // The command runs on the main thread no matter which thread raised the scanner event.
            Device.BeginInvokeOnMainThread(() => { SendTicketBarcodeCommand.Execute(null); });
        }

        public void EnabledBarcodeScanner()
        {
            if (_barcodeScanner != null)
            {
                // Removing the handler before adding it keeps one subscription, so repeated enable
                // calls don't make a single scan fire the send twice.
                _barcodeScanner.BarcodeScannerHandlerEvent -= _barcodeScanner_BarcodeScannerHandlerEvent;
                _barcodeScanner.BarcodeScannerHandlerEvent += _barcodeScanner_BarcodeScannerHandlerEvent;

                _barcodeScanner.EnabledScanner();
            }
        }

        public void DisableBarcodeScanner()
        {
            if (_barcodeScanner != null)
            {
                _barcodeScanner.BarcodeScannerHandlerEvent -= _barcodeScanner_BarcodeScannerHandlerEvent;
                _barcodeScanner.DisableScanner();
            }
        }
    }
}
