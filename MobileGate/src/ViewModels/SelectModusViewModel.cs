using MobileGate.Localization;
using MobileGate.Models;

namespace MobileGate.ViewModels
{
    /// <summary>
    /// Enables the mode tiles by the access rights of the logged-in user.
    /// </summary>
    public class SelectModusViewModel : BaseViewModel
    {
        public bool ValidationsEnabled => FunctionAccessRight.ElectronicValidation;

        /// <summary>
        /// Reading a ticket needs no right, so the functions tile is always enabled; the
        /// cancellation inside checks its own right.
        /// </summary>
        public bool FunctionsEnabled => true;

        public bool EntranceOrTransferEnabled => FunctionAccessRight.Transfer || FunctionAccessRight.Entry;

        /// <summary>
        /// With the transfer right the tile opens the transfer, as the page's command does.
        /// </summary>
        public string EntranceOrTransferBtnTxt => FunctionAccessRight.Transfer ? LocalizedValues.TransferTxt : LocalizedValues.TextEntrance;

        public bool ExitEnabled => FunctionAccessRight.Payment;
    }
}
