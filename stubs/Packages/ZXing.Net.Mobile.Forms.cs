// Stand-in for the ZXing.Net.Mobile.Forms package (camera barcode scanner view; no camera here).
using Xamarin.Forms;
using ZXing;

namespace ZXing.Net.Mobile.Forms
{
    /// <summary>
    /// The scanner view without a camera: it holds the scanner state; with no camera it reads no
    /// barcode, so OnScanResult is never raised.
    /// </summary>
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);
        public event ScanResultDelegate OnScanResult;

        public static readonly BindableProperty IsTorchOnProperty =
            BindableProperty.Create(nameof(IsTorchOn), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty IsAnalyzingProperty =
            BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty HasTorchProperty =
            BindableProperty.Create(nameof(HasTorch), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty ResultProperty =
            BindableProperty.Create(nameof(Result), typeof(Result), typeof(ZXingScannerView), default(Result));

        public bool IsTorchOn
        {
            get { return (bool)GetValue(IsTorchOnProperty); }
            set { SetValue(IsTorchOnProperty, value); }
        }

        public bool IsAnalyzing
        {
            get { return (bool)GetValue(IsAnalyzingProperty); }
            set { SetValue(IsAnalyzingProperty, value); }
        }

        public bool IsScanning
        {
            get { return (bool)GetValue(IsScanningProperty); }
            set { SetValue(IsScanningProperty, value); }
        }

        public bool HasTorch
        {
            get { return (bool)GetValue(HasTorchProperty); }
            set { SetValue(HasTorchProperty, value); }
        }

        public Result Result
        {
            get { return (Result)GetValue(ResultProperty); }
            set { SetValue(ResultProperty, value); }
        }

        public void ToggleTorch()
        {
            IsTorchOn = !IsTorchOn;
        }

        /// <summary>
        /// Focus requests go to the camera, and there is none.
        /// </summary>
        public void AutoFocus()
        {
        }

        public void AutoFocus(int x, int y)
        {
        }
    }

    public class ZXingScannerPage : ContentPage
    {
    }
}
