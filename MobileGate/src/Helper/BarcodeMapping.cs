using ZXing;
using BarcodeSymbologyEnum = SkidataFormsSalesService.BarcodeSymbologyEnum;

namespace MobileGate.Helper
{
    public static class BarcodeMapping
    {
        /// <summary>
        /// Maps the format of a camera scan to the symbology the sales service knows; formats it
        /// has no name for become Other. Called as BarcodeMapping.GetFormat(result) and as
        /// result.GetFormat().
        /// </summary>
        public static BarcodeSymbologyEnum GetFormat(this ZXing.Result result)
        {
            switch (result.BarcodeFormat)
            {
                case BarcodeFormat.EAN_8:
                case BarcodeFormat.EAN_13:
                    return BarcodeSymbologyEnum.EAN;
                case BarcodeFormat.UPC_A:
                case BarcodeFormat.UPC_E:
                    return BarcodeSymbologyEnum.UPC;
                case BarcodeFormat.CODE_39:
                    return BarcodeSymbologyEnum.Code_39;
                case BarcodeFormat.CODE_93:
                    return BarcodeSymbologyEnum.Code_93;
                case BarcodeFormat.CODE_128:
                    return BarcodeSymbologyEnum.Code_128;
                case BarcodeFormat.ITF:
                    return BarcodeSymbologyEnum.Interleaved_2Of5;
                case BarcodeFormat.DATA_MATRIX:
                    return BarcodeSymbologyEnum.DataMatrix_2D;
                case BarcodeFormat.MSI:
                    return BarcodeSymbologyEnum.MSI;
                default:
                    return BarcodeSymbologyEnum.Other;
            }
        }
    }
}
