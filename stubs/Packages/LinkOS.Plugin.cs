// Stand-in for the LinkOS.Plugin and LinkOS.Plugin.Abstractions packages (Zebra printer SDK).
using System;
using System.Collections.Generic;
using System.IO;

namespace LinkOS.Plugin.Abstractions
{
    public interface IConnection
    {
        bool IsConnected { get; }
        void Open();
        void Close();
        void Write(byte[] data);
        byte[] SendAndWaitForResponse(byte[] data, int initialResponseTimeout, int responseCompletionTimeout, string terminator);
    }

    public interface IDiscoveredPrinter
    {
        string Address { get; }
        IConnection Connection { get; }
    }

    /// <summary>
    /// A printer found over USB; the stand-in discovers none, so nothing implements it.
    /// </summary>
    public interface IDiscoveredPrinterUsb : IDiscoveredPrinter
    {
    }

    public interface IDiscoveryHandler
    {
        void FoundPrinter(IDiscoveredPrinter printer);
        void DiscoveryFinished();
        void DiscoveryError(string message);
    }

    public interface IPrinterStatus
    {
        bool IsReadyToPrint { get; }
        string Status { get; }
    }

    public interface IZebraPrinter
    {
        IPrinterStatus CurrentStatus { get; }
    }
}

namespace LinkOS.Plugin
{
    using LinkOS.Plugin.Abstractions;

    /// <summary>
    /// A printer reported by discovery. FriendlyName is only bound by name, so it lives here and
    /// not on the interface, as in the SDK.
    /// </summary>
    public class DiscoveredPrinter : IDiscoveredPrinter
    {
        public DiscoveredPrinter(string address, string friendlyName)
        {
            Address = address;
            FriendlyName = friendlyName;
            Connection = new PrinterConnection(address);
        }

        public string Address { get; }
        public string FriendlyName { get; }
        public IConnection Connection { get; }
    }

    /// <summary>
    /// The connection to one printer: each Write is one job, appended as it is to the printer file.
    /// </summary>
    public class PrinterConnection : IConnection
    {
        private readonly string _address;

        public PrinterConnection(string address)
        {
            _address = address;
        }

        public bool IsConnected { get; private set; }

        public void Open()
        {
            IsConnected = true;
        }

        public void Close()
        {
            IsConnected = false;
        }

        public void Write(byte[] data)
        {
            if (!IsConnected)
                throw new IOException($"The connection to {_address} is not open");
            // MOBILEGATE_PRINTER_FILE: the file the printed jobs are appended to; read at each
            // write. Unset: mobilegate-printer.zpl in the temp folder.
            var path = Environment.GetEnvironmentVariable("MOBILEGATE_PRINTER_FILE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetTempPath(), "mobilegate-printer.zpl");
            using (var file = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Read))
            {
                file.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Only the printer-language query calls this, and nothing calls that query.
        /// </summary>
        public byte[] SendAndWaitForResponse(byte[] data, int initialResponseTimeout, int responseCompletionTimeout, string terminator)
        {
            throw new NotSupportedException("The printer stand-in answers no queries");
        }
    }

    public class ZebraPrinterFactory
    {
        public static ZebraPrinterFactory Current { get; } = new ZebraPrinterFactory();

        public IZebraPrinter GetInstance(IConnection connection)
        {
            return new ZebraPrinter(connection);
        }
    }

    public class ZebraPrinter : IZebraPrinter
    {
        private readonly IConnection _connection;

        public ZebraPrinter(IConnection connection)
        {
            _connection = connection;
        }

        public IPrinterStatus CurrentStatus => new PrinterStatus(_connection.IsConnected);
    }

    public class PrinterStatus : IPrinterStatus
    {
        public PrinterStatus(bool connected)
        {
            // A closed connection reports "Not connected".
            IsReadyToPrint = connected;
            Status = connected ? "Ready" : "Not connected";
        }

        public bool IsReadyToPrint { get; }
        public string Status { get; }
    }

    /// <summary>
    /// Discovery reports the printers that MOBILEGATE_PRINTERS lists, then finishes.
    /// </summary>
    internal static class PrinterList
    {
        public static void Report(IDiscoveryHandler handler)
        {
            foreach (var printer in Read())
                handler.FoundPrinter(printer);
            handler.DiscoveryFinished();
        }

        /// <summary>
        /// MOBILEGATE_PRINTERS: the printers in range, "address=friendly name" separated by ';',
        /// e.g. "AC:3F:A4:11:22:33=ZQ520 Printer;AC:3F:A4:44:55:66=ZQ320"; read at each discovery.
        /// </summary>
        private static List<DiscoveredPrinter> Read()
        {
            var printers = new List<DiscoveredPrinter>();
            var list = Environment.GetEnvironmentVariable("MOBILEGATE_PRINTERS") ?? "";
            foreach (var entry in list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split(new[] { '=' }, 2);
                var address = parts[0].Trim();
                if (address.Length == 0)
                    continue;
                printers.Add(new DiscoveredPrinter(address, parts.Length > 1 ? parts[1].Trim() : address));
            }
            return printers;
        }
    }

    public class BluetoothDiscoverer
    {
        public static BluetoothDiscoverer Current { get; } = new BluetoothDiscoverer();

        public void FindPrinters(object context, IDiscoveryHandler handler)
        {
            PrinterList.Report(handler);
        }
    }

    public class UsbDiscoverer
    {
        public static UsbDiscoverer Current { get; } = new UsbDiscoverer();

        public void FindPrinters(object context, IDiscoveryHandler handler)
        {
            PrinterList.Report(handler);
        }
    }

    public class NetworkDiscoverer
    {
        public static NetworkDiscoverer Current { get; } = new NetworkDiscoverer();

        public void LocalBroadcast(IDiscoveryHandler handler, int waitForResponsesTimeout)
        {
            PrinterList.Report(handler);
        }
    }
}
