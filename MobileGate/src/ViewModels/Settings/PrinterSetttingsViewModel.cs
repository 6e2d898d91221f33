using LinkOS.Plugin.Abstractions;
using MobileGate.Localization;
using MobileGate.Models;

namespace MobileGate.ViewModels.Settings
{
    /// <summary>
    /// Printer settings page: shows the printer in use (Common.Current.DiscoveredPrinter).
    /// </summary>
    public class PrinterSetttingsViewModel : BaseViewModel
    {
        public PrinterSetttingsViewModel()
        {
            UpdatePrinterLabel();
        }

        private string _selectedPrinterLblTxt;
        public string SelectedPrinterLblTxt
        {
            get => _selectedPrinterLblTxt;
            set => SetProperty(ref _selectedPrinterLblTxt, value);
        }

        private IDiscoveredPrinter _currentPrinter;
        /// <summary>
        /// The label says whether a printer is chosen.
        /// </summary>
        public IDiscoveredPrinter CurrentPrinter
        {
            get => _currentPrinter;
            set
            {
                SetProperty(ref _currentPrinter, value);
                SelectedPrinterLblTxt = value == null ? LocalizedValues.SelectedPrinterNone : LocalizedValues.SelectedPrinter;
            }
        }

        /// <summary>
        /// Re-reads the printer, e.g. after one was chosen on the printer list.
        /// </summary>
        public void UpdatePrinterLabel()
        {
            CurrentPrinter = Common.Current.DiscoveredPrinter;
        }
    }
}
