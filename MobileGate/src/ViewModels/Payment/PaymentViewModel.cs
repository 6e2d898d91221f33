/*
 * Handles the ticket-entry step of a payment. The user types or scans a ticket number, and
 * SendTicket starts a payment transaction for it with the sales service. Alternatively, LostTicket
 * starts a pay-on-entry transaction for the device's lost-ticket article and prints an entry
 * ticket. The service responses are exposed in BeginPaymentTransactionRes and
 * BeginPayOnEntryTransactionResponse, and PaymentMode switches the two buttons between
 * scan/lost-ticket and confirm/cancel captions. On Zebra devices a hardware scanner fills the
 * entry through EnabledBarcodeScanner and DisableBarcodeScanner, and the view model remembers each
 * scan's symbology.
 */
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using MobileGate.Services;
using SkidataFormsAuthenticationService;
using SkidataFormsSalesService;
using BarcodeSymbologyEnum = SkidataFormsSalesService.BarcodeSymbologyEnum;
using PrePaymentModeEnum = SkidataFormsSalesService.PrePaymentModeEnum;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Payment
{
    public class PaymentViewModel : BaseViewModel
    {
        #region Fields
        /// <summary>
        /// Stays null except on Zebra devices, so every scanner call below tolerates null.
        /// </summary>
        private IBarcodeScanner _barcodeScanner;
        #endregion

        #region Properties

        public ICommand ScanViaBarcodeScannerCommand { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand CancelTransactionCommand { get; private set; }
        public ICommand LostTicketCommand { get; private set; }

        private string _sendScanButtonText;
        public string SendScanButtonText
        {
            get => _sendScanButtonText;
            set => SetProperty(ref _sendScanButtonText, value);
        }


        private string _lostTicketCancelButtonText;
        public string LostTicketCancelButtonText
        {
            get => _lostTicketCancelButtonText;
            set => SetProperty(ref _lostTicketCancelButtonText, value);
        }

        private string _barcodeNumber;
        public string BarcoodeNumber
        {
            get => _barcodeNumber;
            set => SetProperty(ref _barcodeNumber, value);
        }

        private PaymentMode _paymentMode;

        public PaymentMode PaymentMode
        {
            get => _paymentMode;
            set
            {
                // Every mode change also refreshes both button captions.
                SetProperty(ref _paymentMode, value);
                SetSendScanButtonText();
            }
        }

        /// <summary>
        /// Two separate responses: one from a scanned or typed ticket, one from a lost-ticket
        /// pay-on-entry start.
        /// </summary>
        private BeginPaymentTransactionResponse _beginPaymentTransactionResponse;
        private BeginPayOnEntryTransactionResponse _beginPayOnEntryTransactionResponse;

        public BeginPaymentTransactionResponse BeginPaymentTransactionRes
        {
            get => _beginPaymentTransactionResponse;
            set => SetProperty(ref _beginPaymentTransactionResponse, value);
        }

        public BeginPayOnEntryTransactionResponse BeginPayOnEntryTransactionResponse
        {
            get => _beginPayOnEntryTransactionResponse;
            set => SetProperty(ref _beginPayOnEntryTransactionResponse, value);
        }

        /// <summary>
        /// The last hardware scan; SendTicket drops it when the entry text no longer matches.
        /// </summary>
        public BarcodeInfo ScannedBarcodeResult { get; set; }

        #endregion

        #region Constructors
        public PaymentViewModel()
        {
            // Setting the mode here also sets the initial captions through the property setter.
            PaymentMode = PaymentMode.ScanMode;
            SendCommand = new RelayCommand(SendTicket, CanSendTicket);
            LostTicketCommand = new RelayCommand(LostTicket);
            CancelTransactionCommand = new RelayCommand(CancelTransaction);
            if (HelperClass.IsZebraDevice(DeviceType))
            {
                _barcodeScanner = DependencyService.Get<IBarcodeScanner>();
                // Only created on Zebra devices; elsewhere this command stays null.
                ScanViaBarcodeScannerCommand = new Command(() =>
                {
                    _barcodeScanner?.ScanBarcode();
                });
            }
        }
        #endregion


        #region Helper methods
        void SetSendScanButtonText()
        {
            if (PaymentMode == PaymentMode.SendMode)
            {
                SendScanButtonText = LocalizedValues.ConfirmBtnText;
                LostTicketCancelButtonText = LocalizedValues.CancelButtonTxt;
            }
            else
            {
                SendScanButtonText = LocalizedValues.ScanTicketBtnText;
                LostTicketCancelButtonText = LocalizedValues.LostTicketBtnText;
            }
        }

        bool CanSendTicket()
        {
            // Blank or whitespace-only input cannot be sent.
            return !string.IsNullOrWhiteSpace(BarcoodeNumber);
        }
      
        async void SendTicket()
        {
            IsBusy = true;

            BeginPaymentTransactionRequest request = new BeginPaymentTransactionRequest();

            // A scan counts only while the entry still holds its number: typing over it makes the
            // input typed again.
            if (ScannedBarcodeResult?.Value != BarcoodeNumber)
            {
                ScannedBarcodeResult = null;
            }

            // Typed numbers of up to 10 characters are sent as license plates; anything longer, or
            // any scan, is sent as a barcode. E.g. typed "AB123" gives a license plate, a typed
            // 14-character number gives a barcode with symbology Other, and a scan gives a barcode
            // with the scanned type.
            if (ScannedBarcodeResult == null && BarcoodeNumber.Length <= 10)
            {
                request.ticketId = new LicensePlateIdentification { LicenseNo = BarcoodeNumber };
            }
            else
            {
                request.ticketId = new BarcodeIdentification
                {
                    Identificator = BarcoodeNumber,
                    Symbology = ScannedBarcodeResult == null ? BarcodeSymbologyEnum.Other : ScannedBarcodeResult.Type
                };
            }

            BeginPaymentTransactionRes = await DependencyService.Get<ISalesService>().BeginPaymentTransactionAsync(request);

            // Busy is cleared here only on success; a faulted response goes to HandleErrorMessage.
            if (BeginPaymentTransactionRes.IsFaulted)
            {
                HandleErrorMessage(BeginPaymentTransactionRes, LocalizedValues.BeginTransactionErrorTxt);
            }
            else
            {
                IsBusy = false;
            }
        }

        private void _barcodeScanner_BarcodeScannerHandlerEvent(object sender, BarcodeScannerEventArgs eventArgs)
        {
            // The scanner is switched off and unsubscribed first, so one scan is handled at a
            // time; after a usable scan it stays off until EnabledBarcodeScanner runs again.
            DisableBarcodeScanner();
            ScannedBarcodeResult = eventArgs.BarcodeInfo;
            BarcoodeNumber = ScannedBarcodeResult?.Value;

            // An empty scan re-arms the scanner so the user can try again.
            if (string.IsNullOrEmpty(ScannedBarcodeResult?.Value))
            {
                EnabledBarcodeScanner();
            }
        }

        async void CancelTransaction()
        {
            IsBusy = true;

            // Nothing is cancelled without a started, unfaulted payment transaction; a
            // pay-on-entry transaction is never cancelled here.
            if(BeginPaymentTransactionRes == null)
            {
                IsBusy = false;
                return;
            }

            if (BeginPaymentTransactionRes.IsFaulted)
            {
                IsBusy = false;
                return;
            }

            CancelTransactionRequest request = new CancelTransactionRequest
            {
                transactionId = BeginPaymentTransactionRes.paymentTransactionInfo.TransactionId
            };
            CancelTransactionResponse response = await DependencyService.Get<ISalesService>().CancelTransactionAsync(request);

            if (response.IsFaulted)
            {
                HandleErrorMessage(response, LocalizedValues.CancelingTransactionTxt);
            }
            else
            {
                IsBusy = false;
            }
        }

        async void LostTicket()
        {
            IsBusy = true;
            // The printing text shows on the lost-ticket/cancel button while the transaction
            // starts.
            LostTicketCancelButtonText = LocalizedValues.Printing;
            // Takes the first lost-ticket article; with none, the request goes out with its
            // article fields left unset.
            ArticleInfo lostTicketArticle = DeviceInfo.Articles.ToList().Where(a => a.ArticleType == ArticleTypeEnum.LostTicket).FirstOrDefault();
            var request = new BeginPayOnEntryTransactionRequest();
            if (lostTicketArticle != null)
            {
                request.articleID = lostTicketArticle.ArticleId;
                // Numeric cast between the two enum types, so their values must line up.
                request.prePaymentMode = (PrePaymentModeEnum)lostTicketArticle.PrePaymentMode;
                request.prePaymentUntil = lostTicketArticle.PrePaymentUntil;
                request.prePaymentRange = lostTicketArticle.PrePaymentRange;
            }

            BeginPayOnEntryTransactionResponse response = await DependencyService.Get<ISalesService>().BeginPayOnEntryTransactionAsync(request);

            if (response.IsFaulted)
            {
                // On failure the response is published immediately; on success it is set only
                // inside the callback handed to Print.
                BeginPayOnEntryTransactionResponse = response;
                HandleErrorMessage(BeginPayOnEntryTransactionResponse, LocalizedValues.BeginTransactionErrorTxt);
            }
            else
            {
                Print(response.payOnEntryTransactionInfo.EntryTicketPrintData, LocalizedValues.TicketNotPrinted, () =>
                {
                    BeginPayOnEntryTransactionResponse = response;
                });
            }
            // Restores the captions replaced by the printing text, on both paths.
            SetSendScanButtonText();
        }

        public void EnabledBarcodeScanner()
        {
            if (_barcodeScanner != null)
            {
                // Removing before adding keeps repeated calls from subscribing the handler twice;
                // delegates compare by target and method, so the new instance matches the earlier
                // one.
                _barcodeScanner.BarcodeScannerHandlerEvent -= new BarcodeScannerHandler(_barcodeScanner_BarcodeScannerHandlerEvent);
                _barcodeScanner.BarcodeScannerHandlerEvent += new BarcodeScannerHandler(_barcodeScanner_BarcodeScannerHandlerEvent);
            }
            _barcodeScanner?.EnabledScanner();
        }

        public void DisableBarcodeScanner()
        {
            if (_barcodeScanner != null)
            {
                _barcodeScanner.BarcodeScannerHandlerEvent -= new BarcodeScannerHandler(_barcodeScanner_BarcodeScannerHandlerEvent);
            }
            _barcodeScanner?.DisableScanner();
        }
        #endregion
    }
}
