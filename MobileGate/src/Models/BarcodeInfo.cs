/*
 * Immutable pair of a barcode's value and its symbology, both set only by the constructor.
 */
using SkidataFormsSalesService;

namespace MobileGate.Models
{
    public class BarcodeInfo
    {
        public BarcodeSymbologyEnum Type { get; private set; }

        public string Value { get; private set; }

        public BarcodeInfo(string value, BarcodeSymbologyEnum type)
        {
            Value = value;
            Type = type;
        }
    }
}
