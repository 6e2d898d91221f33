/*
 * A Xamarin.Forms page that takes a ticket barcode, typed or scanned, through one button whose
 * command switches between scanning and sending. The view model's Barcode property drives that
 * switch: an empty value restores scan mode, while any text binds the send command. When
 * HelperClass.IsZebraDevice accepts the device type, the button runs the view model's scanner
 * command; otherwise it pushes a camera scan page, and the first result from that page is written
 * to the view model and sent. Appearing clears the barcode and result, starts the timer and
 * enables the scanner; disappearing stops and disables both.
 */
using System;
using MobileGate.Constants;
using MobileGate.Controls;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseReadTicketInputPage : BaseContentPage
    {
        private BaseReadTicketViewModel _baseReadTicketInputViewModel;
        private CustomScanPage _scannerPage;
        /// <summary>
        /// Last page height seen on SizeChanged, used to size the camera overlay; it stays zero
        /// until the first size change.
        /// </summary>
        private double _height;

        public BaseReadTicketInputPage(BaseReadTicketViewModel readTicketInputViewModel, string title)
        {
            InitializeComponent();

            _baseReadTicketInputViewModel = readTicketInputViewModel;
            viewModel = _baseReadTicketInputViewModel;

            BindingContext = viewModel;
            Title = title;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            SizeChanged += Page_SizeChanged;

            // Puts the button in scan mode with the scan text, after the property handler is
            // attached.
            SetScanCommand();

            if (Device.RuntimePlatform == Device.Android)
                stackLayout.Spacing = 0;
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            
            switch (e.PropertyName)
            {
                case nameof(_baseReadTicketInputViewModel.Barcode):
                    // Null or empty text returns to scan mode and re-enables the scanner; any
                    // other text turns the button into the send action.
                    if (string.IsNullOrEmpty(_baseReadTicketInputViewModel.Barcode))
                    {
                        SetScanCommand();
                        _baseReadTicketInputViewModel.EnabledBarcodeScanner();
                    }
                    else
                    {
                        _baseReadTicketInputViewModel.ScanOrExecuteButtonText = _baseReadTicketInputViewModel.ExecuteButtonText;
                        scanSendTicketBtn.Command = _baseReadTicketInputViewModel.SendTicketBarcodeCommand;
                    }

                    break;
                case nameof(_baseReadTicketInputViewModel.ScanAgain):
                    // Reopens the latch so the camera page accepts its next result; this does
                    // nothing until a camera page has been created.
                    if(_baseReadTicketInputViewModel.ScanAgain && _scannerPage !=null)
                        _scannerPage.ScanResultTaken = false;
                    break;
            }
        }

        private void Page_SizeChanged(object sender, EventArgs e)
        {
            _height = Height;
        }

        private void SetScanCommand()
        {
            _baseReadTicketInputViewModel.ScanOrExecuteButtonText = LocalizedValues.ScanBtnText;

            if (HelperClass.IsZebraDevice(_baseReadTicketInputViewModel.DeviceType))
                scanSendTicketBtn.Command = _baseReadTicketInputViewModel.ScanViaBarcodeScannerCommand;
            else
                scanSendTicketBtn.Command = new Command(ScanAndExecuteReadCard);
        }
        
        private async void ScanAndExecuteReadCard()
        {
            // Each press builds a new scan page, and its handlers attach to that instance, so
            // _scannerPage always refers to the latest one.
            _scannerPage = new CustomScanPage(Title, _height * ThemeConstants.CustomScanOverlayHeight, false);

            _scannerPage.Appearing += _scannerPage_Appearing;
            _scannerPage.OnScanResult += result =>
            {
                // The view model is updated on the main thread, since setting Barcode re-runs the
                // property handler, which changes the button.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // ScanResultTaken latches the first result: the scanner keeps
                    // firing results, so only the first non-blank one is sent until ScanAgain
                    // resets it to false.
                    if (!string.IsNullOrWhiteSpace(result.Text) && !_scannerPage.ScanResultTaken)
                    {
                        _scannerPage.ScanResultTaken = true;
                        // Barcode is set before the send runs, so the handler has already switched
                        // the button to the send command.
                        _baseReadTicketInputViewModel.Barcode = result.Text;
                        _baseReadTicketInputViewModel.ScannedBarcodeResult = new BarcodeInfo(result.Text, BarcodeMapping.GetFormat(result));
                        _baseReadTicketInputViewModel.SendTicketBarcodeCommand.Execute(null);
                    }
                });
            };

            await Navigation.PushAsync(_scannerPage,false);
        }

        private void _scannerPage_Appearing(object sender, EventArgs e)
        {
            // Clears the previous result each time the scan page shows, before scanning restarts.
            _baseReadTicketInputViewModel.ScannedBarcodeResult = null;
            _scannerPage.InitScan();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Starts each visit with no barcode, and the scanner is enabled last.
            _baseReadTicketInputViewModel.Barcode = null;
            _baseReadTicketInputViewModel.ScannedBarcodeResult = null;
            upperPartValFunc.StartTimer();
            _baseReadTicketInputViewModel.EnabledBarcodeScanner();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Mirrors OnAppearing, so the timer and scanner do not run while the page is hidden.
            upperPartValFunc.StopTimer();
            _baseReadTicketInputViewModel.DisableBarcodeScanner();
        }
    }
}
