using MobileGate.Models;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Transfer
{
    /// <summary>
    /// Transfers the car of a scanned or typed ticket barcode to this area.
    /// </summary>
    public class ReadTicketViewModel : BaseReadTicketViewModel
    {
        protected override void ExecuteMethod()
        {
            // A transfer sends no success message, so the input is cleared here.
            ExecuteTransfer(new BarcodeIdentification
            {
                Identificator = Barcode,
                Symbology = ScannedBarcodeResult?.Type ?? BarcodeSymbologyEnum.Other
            }, () =>
            {
                Common.Current.CountTransfer++;
                Barcode = string.Empty;
            }, GetActionToRenewScan());
        }
    }
}
