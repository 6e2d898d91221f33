using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Validations
{
    /// <summary>
    /// Identifies a ticket by its barcode; the page then opens the validations for it.
    /// </summary>
    public class ReadTicketInputViewModel : BaseReadTicketViewModel
    {
        private Identification _identification;
        /// <summary>
        /// A new object on each read, so the same barcode read twice still raises the change.
        /// </summary>
        public Identification Identification
        {
            get => _identification;
            set => SetProperty(ref _identification, value);
        }

        protected override void ExecuteMethod()
        {
            Identification = new BarcodeIdentification
            {
                Identificator = Barcode,
                Symbology = ScannedBarcodeResult?.Type ?? BarcodeSymbologyEnum.Other
            };
        }
    }
}
