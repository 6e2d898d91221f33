/*
 * Groups the enumerations used across the models as nested types, so they are referred to as
 * EnumTypes.X.
 */
namespace MobileGate.Models
{
    public class EnumTypes
    {
        public enum DayNightMode
        {
            Day,
            Night
        }

        public enum IdentificationTypeEnum
        {
            PARK,
            EXT,
            LP,
            BC,
            MAGNET,
            KEYTAG
        }

        public enum MessageType
        {
            Message,
            Error
        }

        public enum ModeSuccessType
        {
            IssueTicket
        }

        public enum PaymentMethodEnum
        {
            Validation,
            Respite,
            CreditCard,
            Cash
        }  

        public enum PaymentMode
        {
            ScanMode,
            SendMode,
            None
        }

        /// <summary>
        /// ZebraPrintService reads this: QrCode draws a QR code and any other value draws an
        /// Interleaved 2 of 5 barcode.
        /// </summary>
        public enum PrintBarcodeType
        {
            Barcode,
            QrCode
        }

        /// <summary>
        /// Explicit values start at None = 0, so a default SelectMode is None.
        /// </summary>
        public enum SelectMode
        {
            None = 0,
            Payment = 1,
            IssueTicket = 2,
            Validation = 3,
            Transfer = 4,
            Functions = 5,
        }
    }
}
