using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Functions
{
    /// <summary>
    /// Reads the data of a scanned or typed ticket barcode.
    /// </summary>
    public class ReadTicketViewModel : BaseReadTicketViewModel
    {
        protected override void ExecuteMethod()
        {
            // A typed barcode has no symbology and is sent as Other.
            ExecuteReadCard(new ReadCardRequest
            {
                ticketId = new BarcodeIdentification
                {
                    Identificator = Barcode,
                    Symbology = ScannedBarcodeResult?.Type ?? BarcodeSymbologyEnum.Other
                }
            }, GetActionToRenewScan());
        }
    }
}
