using System;
using LinkOS.Plugin.Abstractions;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Views.Settings;
using Xamarin.Forms;

namespace MobileGate.Services.Printer
{
    /// <summary>
    /// Receives the results of one printer discovery. With a page, the printers found are listed
    /// on it. Without one (start-up), the printer whose address is stored in the user setting
    /// becomes the current printer again.
    /// </summary>
    public class DiscoveryHandlerImplementation : IDiscoveryHandler
    {
        private readonly SelectePrinterPage _page;

        /// <summary>
        /// Raised once, when the discovery has finished or failed.
        /// </summary>
        public event EventHandler FinishedEvent;

        public bool Finished { get; private set; }

        public bool HasError { get; private set; }

        public string AlertMessage { get; private set; }

        public bool AtLeastOnePrinterFound { get; private set; }

        public DiscoveryHandlerImplementation(ConnectionType connectionType)
            : this(null, connectionType)
        {
        }

        /// <summary>
        /// The connection type is the transport being searched; printers of every type are
        /// handled alike.
        /// </summary>
        public DiscoveryHandlerImplementation(SelectePrinterPage page, ConnectionType connectionType)
        {
            _page = page;
        }

        public void FoundPrinter(IDiscoveredPrinter printer)
        {
            AtLeastOnePrinterFound = true;

            if (_page != null)
            {
                // The list is bound to the page's ListView, so it is changed on the UI thread.
                Device.BeginInvokeOnMainThread(() => _page.printerList.Add(printer));
            }
            else if (printer.Address == App.Database.GetUserSetting()?.PrinterBluetoothID)
            {
                Common.Current.DiscoveredPrinter = printer;
            }
        }

        public void DiscoveryFinished()
        {
            if (_page != null)
            {
                bool printerFound = AtLeastOnePrinterFound;
                Device.BeginInvokeOnMainThread(() =>
                {
                    _page.DiscoveringLabel.Text = printerFound ? LocalizedValues.SearchingFinishedLabelTxt : LocalizedValues.NoPrinterFoundTxt;
                });
            }

            Finish();
        }

        public void DiscoveryError(string message)
        {
            HasError = true;
            AlertMessage = message;

            Finish();
        }

        private void Finish()
        {
            Finished = true;
            FinishedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
