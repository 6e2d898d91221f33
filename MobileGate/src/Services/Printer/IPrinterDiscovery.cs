/*
 * Finds Bluetooth or USB printers, reporting through a LinkOS discovery handler; USB permission
 * can be requested and discovery cancelled.
 */
using LinkOS.Plugin.Abstractions;

namespace MobileGate.Services.Printer
{
    public interface IPrinterDiscovery
    {
        void FindBluetoothPrinters(IDiscoveryHandler handler);
        void FindUsbPrinters(IDiscoveryHandler handler);

        void RequestUsbPermission(IDiscoveredPrinterUsb printer);

        void CancelDiscovery();
    }
}
