/*
 * Scanner contract: results arrive through BarcodeScannerHandlerEvent, while callers trigger
 * scans, enable or disable the scanner, and relay start and stop.
 */
namespace MobileGate.Services
{
    public interface IBarcodeScanner
    {
        event BarcodeScannerHandler BarcodeScannerHandlerEvent;

        void ScanBarcode();
        void EnabledScanner();
        void DisableScanner();
        void OnStart();

        void OnStop();
    }

    public delegate void BarcodeScannerHandler(object sender, BarcodeScannerEventArgs eventArgs);
}
