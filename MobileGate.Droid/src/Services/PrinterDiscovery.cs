using Android.App;
using Android.Bluetooth;
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using MobileGate.Services.Printer;

namespace MobileGate.Droid.Services
{
    /// <summary>
    /// Finds Zebra printers through the LinkOS discoverers. Found printers, the end of the search
    /// and errors are reported to the handler, on the discoverer's thread.
    /// </summary>
    public class PrinterDiscovery : IPrinterDiscovery
    {
        public void FindBluetoothPrinters(IDiscoveryHandler handler)
        {
            BluetoothDiscoverer.Current.FindPrinters(Application.Context, handler);
        }

        public void FindUsbPrinters(IDiscoveryHandler handler)
        {
            UsbDiscoverer.Current.FindPrinters(Application.Context, handler);
        }

        /// <summary>
        /// Nothing asks for it: the printer search offers Bluetooth only.
        /// </summary>
        public void RequestUsbPermission(IDiscoveredPrinterUsb printer)
        {
        }

        /// <summary>
        /// Stops a Bluetooth search that is still running, e.g. after the start-up search timed out.
        /// </summary>
        public void CancelDiscovery()
        {
            var adapter = BluetoothAdapter.DefaultAdapter;
            if (adapter != null && adapter.IsDiscovering)
            {
                adapter.CancelDiscovery();
            }
        }
    }
}
