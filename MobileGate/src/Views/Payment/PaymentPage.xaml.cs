/*
 * Runs a payment screen that switches between scan mode and send mode, depending on whether the
 * view model holds a barcode number. In scan mode the main button scans: Zebra devices use the
 * view model's scanner command, and other devices push a camera page. The second button then runs
 * the lost-ticket command. In send mode the main button sends and the second button cancels. When
 * the view model stops being busy, a successful begin-transaction response opens
 * PaymentExecutionPage, and a faulted payment response re-arms the camera scan.
 */
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using System.ComponentModel;
using Xamarin.Forms;
using System;
using MobileGate.ViewModels.Payment;
using Xamarin.Forms.Xaml;
using ZXing;

namespace MobileGate.Views.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPage : BaseContentPage
    {
        /// <summary>
        /// This is static, so every instance shares it. Here it is only set to false, and
        /// OnAppearing reads it to force scan mode.
        /// </summary>
        public static bool PaidOnceSuccessOrNot;
        private CustomScanPage _scannerPage;
        /// <summary>
        /// Tracks the page height for sizing the camera overlay. It stays 0 until the first size
        /// change.
        /// </summary>
        double _height;

        PaymentViewModel _paymentViewModel;

        public PaymentPage()
        {
            InitializeComponent();

            _paymentViewModel = new PaymentViewModel();
            viewModel = _paymentViewModel;

            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            BindingContext = viewModel;

            InitScanCommands();

            SizeChanged += Page_SizeChanged;

            Common.Current.CurrentMode = SelectMode.Payment;
        }

        void Page_SizeChanged(object sender, EventArgs e)
        {
            _height = Height;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // Any change to the barcode, including clearing it, decides the mode again.
            if (e.PropertyName == nameof(_paymentViewModel.BarcoodeNumber))
            {
                SetSendOrScanMode();
            }

            // Only the moment when an operation finishes matters, which is when IsBusy turns
            // false.
            if (e.PropertyName == nameof(_paymentViewModel.IsBusy) && !_paymentViewModel.IsBusy)
            {
                // The payment response is checked before the pay-on-entry response, so it wins if
                // both succeeded.
                if (_paymentViewModel.BeginPaymentTransactionRes != null
                    && !_paymentViewModel.BeginPaymentTransactionRes.IsFaulted)
                {
                    NavigateAsync(() => new PaymentExecutionPage(_paymentViewModel.BeginPaymentTransactionRes.paymentTransactionInfo));
                }
                else if (_paymentViewModel.BeginPayOnEntryTransactionResponse != null
                    && !_paymentViewModel.BeginPayOnEntryTransactionResponse.IsFaulted)
                {
                    NavigateAsync(() => new PaymentExecutionPage(_paymentViewModel.BeginPayOnEntryTransactionResponse.payOnEntryTransactionInfo));
                }
                else if (_paymentViewModel.BeginPaymentTransactionRes != null
                         && _paymentViewModel.BeginPaymentTransactionRes.IsFaulted)
                {
                    // Only a faulted payment response re-arms the camera. A faulted pay-on-entry
                    // response leaves the page as it is.
                    InitializeScanParam();
                }
            }
        }

        #region private functons

        private void InitScanCommands()
        {
            PaidOnceSuccessOrNot = false;
            ResetEntryAndZXingResult();
            if (HelperClass.IsZebraDevice(_paymentViewModel.DeviceType))
            {
                // Zebra devices read the barcode through the view model's hardware scanner, so no
                // camera page is created.
                scanSendTicketBtn.Command = _paymentViewModel.ScanViaBarcodeScannerCommand;
            }
            else
            {
                scanSendTicketBtn.Command = new Command(ScanTicket);
            }
            cancelOrLostTicketBtn.Command = _paymentViewModel.LostTicketCommand;
        }

        private void InitSendCommand()
        {
            scanSendTicketBtn.Command = _paymentViewModel.SendCommand;
            cancelOrLostTicketBtn.Command = new Command(CancelButton);
        }

        private async void ScanTicket()
        {
            // The overlay height is the last known page height times the theme factor.
            _scannerPage = new CustomScanPage(Title, _height * ThemeConstants.CustomScanOverlayHeight);
            _scannerPage.Appearing += _scannerPage_Appearing;

            _scannerPage.OnScanResult += delegate (Result result)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The camera can report results repeatedly, so only the first non-blank one is
                    // used. The handler runs on the main thread because it updates the entry and
                    // runs commands.
                    if (!string.IsNullOrWhiteSpace(result.Text) && !_scannerPage.ScanResultTaken)
                    {
                        _scannerPage.ScanResultTaken = true;
                        barcodeEntry.Text = result.Text;
                        // The scanned result and format are stored before SendCommand executes, so
                        // the send sees them.
                        _paymentViewModel.ScannedBarcodeResult = new BarcodeInfo(result.Text, result.GetFormat());
                        _paymentViewModel.SendCommand.Execute(null);
                    }
                });
            };
            await Navigation.PushAsync(_scannerPage, false);
        }

        private void _scannerPage_Appearing(object sender, EventArgs e)
        {
            // InitScan runs again each time the camera page appears.
            InitializeScanParam();
        }

        private void InitializeScanParam()
        {
            // This stays null until the first camera scan, so on Zebra devices it does nothing.
            if (_scannerPage != null)
            {
                _scannerPage.InitScan();
            }
        }

        private void CancelButton()
        {
            // A cancel is sent only when a payment transaction was started. The buttons go back to
            // scan mode either way.
            if (_paymentViewModel.BeginPaymentTransactionRes != null)
            {
                _paymentViewModel.CancelTransactionCommand.Execute(null);
            }
            InitScanCommands();
        }

        #endregion

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing both responses stops a later IsBusy change from navigating again with an
            // old response.
            _paymentViewModel.BeginPaymentTransactionRes = null;
            _paymentViewModel.BeginPayOnEntryTransactionResponse = null;
            if (PaidOnceSuccessOrNot)
            {
                InitScanCommands();
            }
            else
            {
                SetSendOrScanMode();
            }

            // This is paired with StopTimer in OnDisappearing.
            uppperPartPayment.StartTimer();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            uppperPartPayment.StopTimer();
            // The scanner is turned off whenever the page is hidden. OnAppearing turns it on again
            // only in scan mode.
            _paymentViewModel.DisableBarcodeScanner();
        }

        private void SetSendOrScanMode()
        {
            // A blank or whitespace barcode counts as no barcode and selects scan mode.
            if (!string.IsNullOrWhiteSpace(_paymentViewModel.BarcoodeNumber))
            {
                _paymentViewModel.PaymentMode = PaymentMode.SendMode;
                InitSendCommand();
                _paymentViewModel.DisableBarcodeScanner();
            }
            else
            {
                _paymentViewModel.PaymentMode = PaymentMode.ScanMode;
                InitScanCommands();
                _paymentViewModel.EnabledBarcodeScanner();
            }
        }

        private void ResetEntryAndZXingResult()
        {
            // Both the stored scan and the text field are cleared, so a stale barcode cannot be
            // sent.
            _paymentViewModel.ScannedBarcodeResult = null;
            barcodeEntry.Text = null;
        }
    }
}
