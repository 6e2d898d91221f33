using System.Windows.Input;
using MobileGate.Helper;
using MobileGate.Localization;

namespace MobileGate.ViewModels.IssueTicket
{
    /// <summary>
    /// Takes the licence plate before a ticket is issued for it; also reprints the last ticket.
    /// </summary>
    public class LicensePlateViewModel : BaseViewModel
    {
        private readonly DependentRelayCommand _sendLicensePlateCommand;

        #region Constructors
        public LicensePlateViewModel()
        {
            _sendLicensePlateCommand = new DependentRelayCommand(SendLicensePlate, () => !string.IsNullOrWhiteSpace(LicensePlate), this, nameof(LicensePlate));
            ReprintCommand = new RelayCommand(RePrint);
        }
        #endregion

        #region Properties
        public ICommand SendLicensePlateCommand => _sendLicensePlateCommand;

        public ICommand ReprintCommand { get; private set; }

        public string RePrintBtnTxt { get; private set; } = LocalizedValues.RePrintTicketBtnTxt;

        private string _licensePlate;
        public string LicensePlate
        {
            get => _licensePlate;
            set => SetProperty(ref _licensePlate, value);
        }

        private bool _enteredLicensePlate;
        /// <summary>
        /// Turning true opens the ticket page for the plate.
        /// </summary>
        public bool EnteredLicensePlate
        {
            get => _enteredLicensePlate;
            set => SetProperty(ref _enteredLicensePlate, value);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Called when the page appears: clears the flag, so the next plate raises it again, and
        /// re-evaluates the send command.
        /// </summary>
        public bool CanSendLicensePlate()
        {
            EnteredLicensePlate = false;
            _sendLicensePlateCommand.RaiseCanExecuteChanged();
            return _sendLicensePlateCommand.CanExecute(null);
        }

        void SendLicensePlate()
        {
            EnteredLicensePlate = true;
        }

        void RePrint()
        {
            if (IssueTicketViewModel.LastEntryTicketPrintData == null)
            {
                AlertMessage = HelperClass.CreateErrorAlert(LocalizedValues.CanNotRetrieveAnyTicketTxt);
                return;
            }

            IsBusy = true;
            Print(IssueTicketViewModel.LastEntryTicketPrintData, LocalizedValues.TicketNotPrinted);
        }
        #endregion
    }
}
