/*
 * Wraps a ZXing scanner view in a page that has torch and cancel buttons below it and, if asked, a
 * wrapping label above it that shows the last decoded text. Each decoded result from the scanner
 * view is raised again through the page's own OnScanResult event. Every size change rebuilds a
 * thin red horizontal line and places it over the scanner's grid cell. Callers start the camera
 * with InitScan. Leaving the page stops scanning and analysis and turns the torch off.
 */
using MobileGate.Constants;
using MobileGate.Localization;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace MobileGate.Views
{
    public class CustomScanPage : ContentPage
    {
        /// <summary>
        /// The scanner view itself. It sits in grid row 1 when the label exists and in row 0
        /// otherwise, and the public methods below drive it directly.
        /// </summary>
        ZXingScannerView zxing;
        /// <summary>
        /// Root grid, kept in a field so the size-change handler can swap the red line in and out
        /// of it after construction.
        /// </summary>
        Grid _grid;
        /// <summary>
        /// The red line currently in the grid. It is null until the first size change, and each
        /// later change removes it before adding a new one so that the lines do not pile up.
        /// </summary>
        AbsoluteLayout _leftRightBracket;
        public static readonly BindableProperty DefaultOverlayTopTextProperty =
        BindableProperty.Create("DefaultOverlayTopText", typeof(string), typeof(ZXingScannerPage), string.Empty, BindingMode.TwoWay, null);

        public static readonly BindableProperty DefaultOverlayBottomTextProperty =
            BindableProperty.Create("DefaultOverlayBottomText", typeof(string), typeof(ZXingScannerPage), string.Empty, BindingMode.TwoWay, null);

        public static readonly BindableProperty DefaultOverlayShowFlashButtonProperty =
            BindableProperty.Create("DefaultOverlayShowFlashButton", typeof(bool), typeof(ZXingScannerPage), false, BindingMode.TwoWay, null);

        public string DefaultOverlayTopText
        {
            get { return (string)GetValue(DefaultOverlayTopTextProperty); }
            set { SetValue(DefaultOverlayTopTextProperty, value); }
        }

        public string DefaultOverlayBottomText
        {
            get { return (string)GetValue(DefaultOverlayBottomTextProperty); }
            set { SetValue(DefaultOverlayBottomTextProperty, value); }
        }

        public bool DefaultOverlayShowFlashButton
        {
            get { return (bool)GetValue(DefaultOverlayShowFlashButtonProperty); }
            set { SetValue(DefaultOverlayShowFlashButtonProperty, value); }
        }
        /// <summary>
        /// Records whether the label row was built, because that decides whether the red line goes
        /// into row 1 or row 0.
        /// </summary>
        bool _enterLabel;
        Button _torchButton;

        public delegate void ScanResultDelegate(Result result);
        /// <summary>
        /// Raised from the scanner view's own OnScanResult. The label handler below moves its UI
        /// work to the main thread with BeginInvokeOnMainThread.
        /// </summary>
        public event ScanResultDelegate OnScanResult;

        /// <summary>
        /// InitScan resets this to false, and nothing else in this class writes it.
        /// </summary>
        public bool ScanResultTaken;

        /// <summary>
        /// The vertical stack holding the torch and cancel buttons, placed in the grid's last,
        /// auto-height row.
        /// </summary>
        public View Overlay { get; private set; }

        /// <summary>
        /// customLayoutHeight becomes the height request of the button stack. enterLabel adds a
        /// wrapping label row above the scanner.
        /// </summary>
        public CustomScanPage(string title, double customLayoutHeight, bool enterLabel = false)
        {

            BackgroundColor = ThemeManager.GetBackgroundColor();
            Title = title;
            _enterLabel = enterLabel;
            zxing = new ZXingScannerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = "zxingScannerView",
            };

            // These bindings give only a path, so they resolve against the scanner view's
            // BindingContext, which it inherits from the page unless it is set elsewhere.
            zxing.SetBinding(ZXingScannerView.IsTorchOnProperty, new Binding(nameof(IsTorchOn)));
            zxing.SetBinding(ZXingScannerView.IsAnalyzingProperty, new Binding(nameof(IsAnalyzing)));
            zxing.SetBinding(ZXingScannerView.IsScanningProperty, new Binding(nameof(IsScanning)));
            zxing.SetBinding(ZXingScannerView.HasTorchProperty, new Binding(nameof(HasTorch)));
            zxing.SetBinding(ZXingScannerView.ResultProperty, new Binding(nameof(Result)));

            // The null-conditional call makes a scan with no subscribers a no-op.
            zxing.OnScanResult += (result) => OnScanResult?.Invoke(result);

            var stackLayout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                HeightRequest = customLayoutHeight,
                Spacing = 0
            };

            _torchButton = new Button()
            {
                Text = LocalizedValues.ToggleTorchOnBtnText,
                Style = ThemeManager.GetSecondaryBtnStyle(),
            };

            var cancelButton = new Button()
            {
                Text = LocalizedValues.CancelButtonTxt,
                Style = ThemeManager.GetSecondaryBtnStyle(),
            };
            // Pops this page without an animation.
            cancelButton.Clicked += (a, b) => Navigation.PopAsync(false);
            _torchButton.Clicked += (a, b) => ToggleTorch();

            stackLayout.Children.Add(_torchButton);
            stackLayout.Children.Add(cancelButton);

            Overlay = stackLayout;

            _grid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0
            };

            if (enterLabel)
            {
                var label = new Label()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Margin = new Thickness(16, 0, 16, 0)
                };

                // Scanning is first switched off through the page property. On the main thread,
                // non-blank text is shown and scanning is switched back on, so "ABC123" shows
                // ABC123 and resumes, while "  " leaves the label as it was and scanning off.
                OnScanResult += (result) =>
                {
                    IsScanning = false;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (!String.IsNullOrWhiteSpace(result.Text))
                        {
                            label.Text = result.Text;
                            IsScanning = true;
                        }

                    });
                };

                // Rows are auto (label), star (the scanner takes all remaining height) and auto
                // (buttons).
                _grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                _grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
                _grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                _grid.Children.Add(label, 0, 0);
                _grid.Children.Add(zxing, 0, 1);

                _grid.Children.Add(Overlay, 0, 2);
            }
            else 
            {
                // With no label, the scanner takes the star row and the buttons take the auto row
                // beneath it.
                _grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
                _grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                _grid.Children.Add(zxing, 0, 0);
                _grid.Children.Add(Overlay, 0, 1);
            }

            Content = _grid;

            // Subscribed last, so _grid and _enterLabel are set before the handler can run.
            SizeChanged += CustomScanPage_SizeChanged;
        }

        /// <summary>
        /// Runs on every size change and replaces the 2-unit red line with one as wide as the page
        /// is at that moment. It goes into the scanner's cell so it draws over the preview.
        /// </summary>
        private void CustomScanPage_SizeChanged(object sender, EventArgs e)
        {
            if (_leftRightBracket != null)
            {
                _grid.Children.Remove(_leftRightBracket);
            }
            _leftRightBracket = new AbsoluteLayout()
            {
                Padding = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = 
                {
                    new BoxView {
                         // The line is 2 units tall and as wide as the page is when this handler
                         // runs.
                         HeightRequest = 2,
                         BackgroundColor = Color.Red,
                         WidthRequest = this.Width
                    },
                }
            };

            // With proportional position (0.5, 0.5) and auto size, the line is centred in the
            // absolute layout, so in a 400-unit-high cell its centre sits at about 200.
            AbsoluteLayout.SetLayoutBounds(_leftRightBracket.Children[0], new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(_leftRightBracket.Children[0], AbsoluteLayoutFlags.PositionProportional);

            // The line is added to the scanner's own cell. As a later child it is drawn over the
            // camera preview.
            if (this._enterLabel)
            {
                _grid.Children.Add(_leftRightBracket, 0, 1);
            }
            else
            {
                _grid.Children.Add(_leftRightBracket, 0, 0);
            }
        }

        /// <summary>
        /// The scanner's torch is toggled first, and then its new state is read, so an active torch
        /// shows the "off" text and an inactive one shows the "on" text.
        /// </summary>
        public void ToggleTorch()
        {
            if (zxing != null)
            {
                zxing.ToggleTorch();
            }

            if (_torchButton != null)
            {
                _torchButton.Text = zxing.IsTorchOn ? LocalizedValues.ToggleTorchOffBtnText : LocalizedValues.ToggleTorchOnBtnText;
            }
        }

        /// <summary>
        /// Scanning, analysis and the torch stop when the page leaves; InitScan starts scanning
        /// again when it appears.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clears both flags in one chained assignment.
            zxing.IsScanning = zxing.IsAnalyzing = false;
            // The torch is turned off through ToggleTorch rather than directly, so the button text
            // goes back to its "on" wording as well.
            if (zxing.IsTorchOn)
            {
                ToggleTorch();
            }
        }

        /// <summary>
        /// Sets the scanner view's properties directly, not the page's bound properties, and clears
        /// ScanResultTaken so that a new result can be handled.
        /// </summary>
        public void InitScan()
        {
            ScanResultTaken = false;
            zxing.IsEnabled = zxing.IsVisible = zxing.IsAnalyzing = zxing.IsScanning = true;
        }

        /// <summary>
        /// Only analysis is stopped. IsScanning is left unchanged, and ResumeAnalysis sets the flag
        /// back.
        /// </summary>
        public void PauseAnalysis()
        {
            if (zxing != null)
            {
                zxing.IsAnalyzing = false;
            }
        }

        public void ResumeAnalysis()
        {
            if (zxing != null)
            {
                zxing.IsAnalyzing = true;
            }
        }

        public void AutoFocus()
        {
            if (zxing != null)
            {
                zxing.AutoFocus();
            }
        }

        /// <summary>
        /// Passes the coordinates to the scanner unchanged, so their coordinate space is whatever
        /// the scanner view expects.
        /// </summary>
        public void AutoFocus(int x, int y)
        {
            if (zxing != null)
            {
                zxing.AutoFocus(x, y);
            }
        }

        /// <summary>
        /// Page-level two-way bindable properties with defaults of false or null, which match the
        /// property paths used in the scanner bindings in the constructor.
        /// </summary>
        public static readonly BindableProperty IsTorchOnProperty =
            BindableProperty.Create("IsTorchOn", typeof(bool), typeof(ZXingScannerPage), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsAnalyzingProperty =
            BindableProperty.Create("IsAnalyzing", typeof(bool), typeof(ZXingScannerPage), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create("IsScanning", typeof(bool), typeof(ZXingScannerPage), false, BindingMode.TwoWay);

        public static readonly BindableProperty HasTorchProperty =
            BindableProperty.Create("HasTorch", typeof(bool), typeof(ZXingScannerPage), false, BindingMode.TwoWay);

        public static readonly BindableProperty ResultProperty =
            BindableProperty.Create("Result", typeof(Result), typeof(ZXingScannerPage), default(Result), BindingMode.TwoWay);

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

    }
}
