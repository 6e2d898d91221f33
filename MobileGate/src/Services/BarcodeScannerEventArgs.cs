using System;
using MobileGate.Models;

namespace MobileGate.Services
{
    /// <summary>
    /// Carries one scan result; BarcodeInfo is null when the scan delivered no text.
    /// </summary>
    public class BarcodeScannerEventArgs : EventArgs
    {
        public BarcodeScannerEventArgs(BarcodeInfo barcodeInfo)
        {
            BarcodeInfo = barcodeInfo;
        }

        public BarcodeInfo BarcodeInfo { get; }
    }
}
