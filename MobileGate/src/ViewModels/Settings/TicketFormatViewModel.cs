/*
 * Offers a two-item choice between barcode and QR code ticket printing and preselects the current
 * Common.Current.PrintBarcodeType. On each selection it stores the chosen type on Common.Current
 * and in the database, and then lets the base class handle the selection.
 */
using System.Collections.Generic;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;

namespace MobileGate.ViewModels.Settings
{
    class TicketFormatViewModel<T> : CustomListViewModel<T> where T : CustomListItem, new()
    {
        /// <summary>
        /// Item ids that tell the two choices apart in OnSelectedCustomItem.
        /// </summary>
        const string BarcodeId = "0";
        const string QrCodeId = "1";

        public TicketFormatViewModel()
        {
            CustomItems = new List<T>();

            var barcode = new T { Id = BarcodeId, Title = LocalizedValues.BarcodeTxt };
            var qrcode = new T { Id = QrCodeId, Title = LocalizedValues.QrCodeTxt };

            CustomItems.Add(barcode);
            CustomItems.Add(qrcode);

            if (Common.Current.PrintBarcodeType == PrintBarcodeType.Barcode)
            {
                SelectedCustomItem = barcode;
            }
            else
            {
                SelectedCustomItem = qrcode;
            }
        }

        protected override void OnSelectedCustomItem()
        {
            // Any id other than the QR code id maps to Barcode.
            if (SelectedCustomItem.Id == QrCodeId)
            {
                Common.Current.PrintBarcodeType = PrintBarcodeType.QrCode;
            }
            else
            {
                Common.Current.PrintBarcodeType = PrintBarcodeType.Barcode;
            }

            App.Database.UpdatePrintBarcodeType(Common.Current.PrintBarcodeType);

            base.OnSelectedCustomItem();
        }
    }
}
