/*
 * Runs the device's built-in scanner through the EMDK library and raises
 * BarcodeScannerHandlerEvent for each decoded label. The constructor asks EMDK for a manager, and
 * EMDK hands it over through OnOpened. OnOpened stores the manager and runs InitScanner, which
 * gets the default scanner, hooks its Data event and enables it. EnabledScanner configures the
 * decoders and starts a hardware-triggered read; ScanBarcode starts a software-triggered read.
 * OnStop and OnStart release and reacquire the device, and a single lock serializes configuration,
 * reads and data delivery.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Java.Lang;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.Services.Logging;
using SkidataFormsSalesService;
using Symbol.XamarinEMDK;
using Symbol.XamarinEMDK.Barcode;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ScannerResults = Symbol.XamarinEMDK.Barcode.ScannerResults;
using static Symbol.XamarinEMDK.Barcode.ScanDataCollection;

namespace MobileGate.Droid.Services
{
    public class ZebraBarcodeScanner : Java.Lang.Object, IBarcodeScanner, EMDKManager.IEMDKListener
    {
        #region Events
        /// <summary>
        /// Raised from scanner_Data while _deviceLock is held, so listeners run inside that lock.
        /// </summary>
        public event BarcodeScannerHandler BarcodeScannerHandlerEvent;
        #endregion

        #region Private Members
        /// <summary>
        /// Several label types share one symbology: Ean13 and Ean8 map to EAN, and Upca, Upce0 and
        /// Upce1 map to UPC. Label types not listed here reach listeners as BarcodeSymbologyEnum.Other.
        /// </summary>
        private Dictionary<ScanDataCollection.LabelType, BarcodeSymbologyEnum> BarcodesDictionary = new Dictionary<ScanDataCollection.LabelType, BarcodeSymbologyEnum>(){
            { LabelType.Code128,    BarcodeSymbologyEnum.Code_128 },
            { LabelType.I2of5,      BarcodeSymbologyEnum.Interleaved_2Of5 },
            { LabelType.Ean13,      BarcodeSymbologyEnum.EAN },
            { LabelType.Ean8,       BarcodeSymbologyEnum.EAN },
            { LabelType.Upca,       BarcodeSymbologyEnum.UPC },
            { LabelType.Upce0,      BarcodeSymbologyEnum.UPC },
            { LabelType.Upce1,      BarcodeSymbologyEnum.UPC },
            { LabelType.Code39,     BarcodeSymbologyEnum.Code_39 },
            { LabelType.Code93,     BarcodeSymbologyEnum.Code_93 },
            { LabelType.Datamatrix, BarcodeSymbologyEnum.DataMatrix_2D },
            { LabelType.Msi,        BarcodeSymbologyEnum.MSI }
        };
        private EMDKManager _emdkManager;
        private BarcodeManager _barcodeManager;
        private Scanner _scanner;
        /// <summary>
        /// Because this is static, all instances share one lock. It guards cancels, configuration,
        /// reads and the data callback.
        /// </summary>
        private static object _deviceLock = new object();
        /// <summary>
        /// EnabledScanner sets this and DisableScanner clears it. Data that arrives while it is
        /// false is logged and dropped, and IsOpen reports it.
        /// </summary>
        private bool _readingEnabled = false;
        private readonly ILogger _logger;
        #endregion

        public ZebraBarcodeScanner()
        {
            _logger = DependencyService.Get<ILogManager>().GetLog();
            // the first object called, so as to get the initialization right
            var results = EMDKManager.GetEMDKManager(Android.App.Application.Context, this);
            // Only the request status is checked here. The manager is stored in OnOpened alone;
            // until then _emdkManager is null and InitScanner does nothing.
            if (results.StatusCode != EMDKResults.STATUS_CODE.Success)
            {
                _logger.Error("EMDKManager object initialization failed");
            }
            else
            {
                _logger.Info("EMDKManager object initialization succeeded");
            }
        }
        private void InitScanner()
        {
            // Runs only when the manager is held and no barcode feature has been acquired yet, so
            // repeated OnOpened or OnStart calls don't hook scanner_Data twice. DeinitScanner
            // nulls _barcodeManager so a later pass can run.
            if ((_emdkManager != null) && (_barcodeManager == null))
            {
                try
                {
                    // Get the feature object such as BarcodeManager object for accessing the feature.
                    _barcodeManager = (BarcodeManager)_emdkManager.GetInstance(EMDKManager.FEATURE_TYPE.Barcode);

                    // Get default scanner defined on the device
                    _scanner = _barcodeManager.GetDevice(BarcodeManager.DeviceIdentifier.Default);
                    if (_scanner != null)
                    {
                        // Attach Data event handler to get the data callbacks
                        _scanner.Data += scanner_Data;
                        _scanner.Enable();
                        // Any read left pending after enabling is cancelled, so no read runs until
                        // EnabledScanner or ScanBarcode starts one.
                        if (_scanner.IsReadPending)
                        {
                            _scanner.CancelRead();
                        }
                    }
                }
                catch (ScannerException e)
                {
                    // Exceptions are only logged. The caller sees no error, and _scanner may
                    // remain null, which makes ScanBarcode return at once.
                    _logger.Error("Scanner execption during InitScanner occured ", e);
                }
                catch (System.Exception e)
                {
                    _logger.Error("Execption during InitScanner occured", e);
                }
            }
        }
        public void DisableScanner()
        {
            lock (_deviceLock)
            {
                // Only the flag and any pending read are affected. The scanner stays enabled and
                // keeps its Data handler, so EnabledScanner can resume reading.
                _readingEnabled = false;
                if (_scanner != null && _scanner.IsReadPending)
                {
                    _scanner.CancelRead();
                }
            }
        }

        public bool IsOpen()
        {
            // True once EnabledScanner has reached its flag assignment with a scanner present, and
            // false again after DisableScanner. ScanBarcode does not change it.
            return (_scanner != null) && (_readingEnabled);
        }
        public void EnabledScanner()
        {
            try
            {
                lock (_deviceLock)
                {
                    // The configuration can't be set while a read is pending, so that read is
                    // cancelled first; the read below starts a new one.
                    if (_scanner.IsReadPending)
                    {
                        _scanner.CancelRead();
                    }
                    var config = _scanner.GetConfig();
                    // Aztec, MicroPDF, Pdf417, QrCode, D2of5, CodaBar, MicroQR and Tlc39 are
                    // decoded but have no dictionary entry, so they arrive as
                    // BarcodeSymbologyEnum.Other.
                    config.DecoderParams.I2of5.Enabled = true;
                    config.DecoderParams.Code128.Enabled = true;
                    config.DecoderParams.Code39.Enabled = true;
                    config.DecoderParams.Aztec.Enabled = true;
                    config.DecoderParams.DataMatrix.Enabled = true;
                    config.DecoderParams.Ean13.Enabled = true;
                    config.DecoderParams.Ean8.Enabled = true;
                    config.DecoderParams.MicroPDF.Enabled = true;
                    config.DecoderParams.Pdf417.Enabled = true;
                    config.DecoderParams.QrCode.Enabled = true;
                    config.DecoderParams.D2of5.Enabled = true;
                    config.DecoderParams.Upca.Enabled = true;
                    config.DecoderParams.Upce0.Enabled = true;
                    config.DecoderParams.Upce1.Enabled = true;
                    config.DecoderParams.Code93.Enabled = true;
                    config.DecoderParams.Msi.Enabled = true;

                    // Postal, composite, GS1 DataBar and the other symbologies set to false here
                    // are not decoded, so such labels never reach scanner_Data.
                    config.DecoderParams.AustralianPostal.Enabled = false;
                    config.DecoderParams.CanadianPostal.Enabled = false;
                    config.DecoderParams.Chinese2of5.Enabled = false;
                    config.DecoderParams.CodaBar.Enabled = true;
                    config.DecoderParams.Code11.Enabled = false;
                    config.DecoderParams.CompositeAB.Enabled = false;
                    config.DecoderParams.CompositeC.Enabled = false;
                    config.DecoderParams.DutchPostal.Enabled = false;
                    config.DecoderParams.Gs1Databar.Enabled = false;
                    config.DecoderParams.Gs1DatabarExp.Enabled = false;
                    config.DecoderParams.Gs1DatabarLim.Enabled = false;
                    config.DecoderParams.HanXin.Enabled = false;
                    config.DecoderParams.JapanesePostal.Enabled = false;
                    config.DecoderParams.Korean3of5.Enabled = false;
                    config.DecoderParams.MailMark.Enabled = false;
                    config.DecoderParams.Matrix2of5.Enabled = false;
                    config.DecoderParams.MaxiCode.Enabled = false;
                    config.DecoderParams.MicroQR.Enabled = true;
                    config.DecoderParams.Signature.Enabled = false;
                    config.DecoderParams.Tlc39.Enabled = true;
                    config.DecoderParams.TriOptic39.Enabled = false;
                    config.DecoderParams.UkPostal.Enabled = false;
                    config.DecoderParams.Us4State.Enabled = false;
                    config.DecoderParams.Us4StateFics.Enabled = false;
                    config.DecoderParams.UsPlanet.Enabled = false;
                    config.DecoderParams.UsPostNet.Enabled = false;
                    // Edits to config take effect only when it is written back here.
                    _scanner.SetConfig(config);
                    _logger.Debug("EnabledScanner called");
                    // Set before the read starts so that data from that read is not dropped by the
                    // check in scanner_Data.
                    _readingEnabled = true;
                    if (_scanner != null)
                    {
                        // With the hard trigger, the read waits for the device's physical trigger,
                        // unlike the SoftAlways trigger that ScanBarcode uses.
                        _scanner.TriggerType = Scanner.TriggerTypes.Hard;
                        _logger.Debug($"OpenScanner read pending {_scanner.IsEnabled} is Enabled {_scanner.IsReadPending}");
                        if (!_scanner.IsEnabled)
                        {
                            _scanner.Enable();
                            _logger.Info("Enable scanner called");
                        }
                        try
                        {
                            _scanner.Read();
                            _logger.Info("Read scanner called");
                        }
                        catch (ScannerException ex)
                        {
                            // A ScannerException whose result value is 2 is passed over silently.
                            // Any other value is logged and ends the method.
                            if (ex.Result.Value != 2)
                            {
                                // https://developer.symbol.com/forums/topics/scanner-api-valid-state-for-beginread-cancelread-enable-disable-methods
                                _logger.Error("OpenScanner read failed with " + ex.Message);
                                return;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error("EnabledScanner failed with " + ex.Message);
            }
        }
        public void ScanBarcode()
        {
            // Returns quietly until InitScanner has found a device.
            if (_scanner == null)
            {
                return;
            }
            _logger.Info("ScanBarcode called");
            lock (_deviceLock)
            {
                try
                {
                    // SoftAlways starts the scan from software without the physical trigger. The
                    // next EnabledScanner call switches back to Hard.
                    _scanner.TriggerType = Scanner.TriggerTypes.SoftAlways;
                    if (_scanner.IsEnabled == false)
                    {
                        _scanner.Enable();
                    }
                    if (_scanner.IsReadPending)
                    {
                        _scanner.CancelRead();
                    }
                    _scanner.Read();
                    _logger.Info("Read scanner called");
                }
                catch (System.Exception ex)
                {
                    // Any failure also turns reading off. DisableScanner takes _deviceLock again,
                    // which succeeds because C# monitors are reentrant on the same thread.
                    DisableScanner();
                    _logger.Error("ScanBarcode failed with " + ex.Message);
                }
            }
        }
        public void OnClosed()
        {
            // EMDK calls this when the manager closes. Once the manager is null, InitScanner and
            // DeinitScanner do nothing until the next OnOpened.
            if (_emdkManager != null)
            {
                // Release all the resources
                _emdkManager.Release();
                _emdkManager = null;
            }
        }
        public void OnOpened(EMDKManager emdkManagerInstance)
        {

            _logger.Info("Status: EMDK open success.");

            // This is the only place _emdkManager is assigned; it keeps the instance EMDK hands
            // in.
            _emdkManager = emdkManagerInstance;

            // Setup the scanner
            InitScanner();
        }

        /// <summary>
        /// Acts only when the manager is held. The fields are cleared even if disabling threw or
        /// no scanner was found, so a later InitScanner acquires the device again.
        /// </summary>
        private void DeinitScanner()
        {
            if (_emdkManager != null)
            {
                if (_scanner != null)
                {
                    try
                    {
                        _scanner.Disable();
                        _scanner.Release();
                    }
                    catch (ScannerException e)
                    {
                        _logger.Error("DeinitScanner failed with " + e.ToString());
                    }
                }
                if (_barcodeManager != null)
                {
                    // The barcode feature is released only after the scanner itself, also when
                    // the device had no scanner.
                    _emdkManager.Release(EMDKManager.FEATURE_TYPE.Barcode);
                }
                _barcodeManager = null;
                _scanner = null;
            }
        }
        private void scanner_Data(object sender, Scanner.DataEventArgs e)
        {
            ScanDataCollection scanDataCollection = e.P0;
            // Checked before the lock is taken, so data that arrives after DisableScanner is
            // dropped without waiting on the lock.
            if (!_readingEnabled)
            {
                _logger.Warn("ignoring barcode because reading is disabled");
                return;
            }

            lock (_deviceLock)
            {
                // Only a successful collection is delivered. Otherwise its result is logged as an
                // error, with an empty value when the collection itself is null.
                if ((scanDataCollection != null) && (scanDataCollection.Result == ScannerResults.Success))
                {
                    var scanDataList = scanDataCollection.GetScanData();
                    // One collection can hold several items, and each raises its own event in list
                    // order.
                    foreach (var scanData in scanDataList)
                    {
                        if (scanData is not null)
                        {
                            _logger.Info($"Invoking BarcodeScannerHandlerEvent with value: {scanData?.Data ?? string.Empty}, type: {scanData.LabelType}");
                        }
                        else
                        {
                            _logger.Warn("Invoking BarcodeScannerHandlerEvent with scanData is null!");
                        }
                        string text = scanData?.Data;
                        // Trimming keeps surrounding whitespace from reaching listeners; for
                        // example, " 123 " is passed on as "123".
                        text = text?.Trim();
                        // Missing, empty or whitespace-only data still raises the event, with null
                        // barcode info instead of being skipped.
                        if (string.IsNullOrEmpty(text))
                        {
                            BarcodeScannerHandlerEvent?.Invoke(this, new BarcodeScannerEventArgs(null));
                        }
                        else
                        {
                            // The label type goes through GetFormat; for example, Upce0 becomes
                            // UPC and QrCode becomes Other.
                            var barcodeInfo = new BarcodeInfo(text, GetFormat(scanData.LabelType));
                            BarcodeScannerHandlerEvent?.Invoke(this, new BarcodeScannerEventArgs(barcodeInfo));
                        }
                    }
                }
                else
                {
                    _logger.Error("barcode scan failed with " + scanDataCollection?.Result);
                }
            }
        }
        /// <summary>
        /// Releases the scanner and the barcode feature. OnStart gets them back through
        /// InitScanner, which is possible because DeinitScanner clears _barcodeManager.
        /// </summary>
        public void OnStop()
        {
            // Deinit the scanner
            DeinitScanner();
        }

        /// <summary>
        /// Does nothing if the manager isn't held or the barcode feature is still acquired.
        /// </summary>
        public void OnStart()
        {
            // Setup the scanner
            InitScanner();
        }

        /// <summary>
        /// A null or unmapped label type yields Other.
        /// </summary>
        private BarcodeSymbologyEnum GetFormat(ScanDataCollection.LabelType format)
        {
            if (format == null)
            {
                return BarcodeSymbologyEnum.Other;
            }
            else
            {
                // Checking for the key first avoids the KeyNotFoundException the indexer would
                // throw for an unmapped type.
                if (!BarcodesDictionary.ContainsKey(format))
                {
                    return BarcodeSymbologyEnum.Other;
                }
                return BarcodesDictionary[format];
            }
        }
    }
}
