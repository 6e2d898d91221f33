/*
 * Lets the user pick a printer by opening a selection page, with an extra Bluetooth check first on
 * iOS. On iOS, discovery runs on a background task that waits up to one second for the handler to
 * finish. The UI thread then either navigates to the selection page or clears the current printer
 * and shows an alert. Each time the page appears, it refreshes its printer label through the view
 * model, so a choice made on the selection page shows after it pops.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MobileGate.Constants;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.Common;
using MobileGate.Services.Printer;
using MobileGate.ViewModels.Settings;
using MobileGate.Views.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrinterSettingsPage : BaseContentPage
    {
        /// <summary>
        /// Typed reference to the same instance stored in the base viewModel, so the page can reach
        /// printer-specific members.
        /// </summary>
        private PrinterSetttingsViewModel _pvm;
        /// <summary>
        /// Static, and written from the background task, so it holds the result of the most recent
        /// iOS check.
        /// </summary>
        public static bool AtLeastOnePrinterFound;

        public PrinterSettingsPage()
        {
            this.InitializeComponent();

            _pvm = new PrinterSetttingsViewModel();
            this.viewModel = _pvm;
            // The binding context is set after viewModel is assigned, so bindings resolve against
            // this view model.
            this.BindingContext = viewModel;

            this.selectPrinterButton.Clicked += SelectPrinterButton_Clicked;
        }

        private void SelectPrinterButton_Clicked(object sender, EventArgs e)
        {
            // On iOS, navigation waits for the discovery result instead of opening the selection
            // page at once.
            if (Device.RuntimePlatform == Device.iOS)
            {
                CheckForIOS();
                return;
            }

            NavigateAsync(() => new SelectePrinterPage(), false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, including the return from SelectePrinterPage, so the
            // label reflects the saved selection.
            _pvm.UpdatePrinterLabel();
        }

        private void CheckForIOS()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // The blocking wait below runs off the UI thread, so the page stays responsive
                // while discovery runs.
                _ = Task.Run(() =>
                {
                    var signal = new ManualResetEvent(false);

                    DiscoveryHandlerImplementation _discoveryHandlerImplementation = new DiscoveryHandlerImplementation(ConnectionType.Bluetooth);
                    _discoveryHandlerImplementation.FinishedEvent += (s, e) => signal.Set();
                    DependencyService.Get<IPrinterDiscovery>().FindBluetoothPrinters(_discoveryHandlerImplementation);

                    // The wait lasts at most one second; if FinishedEvent has not fired by then,
                    // the flag is read as it stands.
                    signal.WaitOne(TimeSpan.FromSeconds(1));

                    AtLeastOnePrinterFound = _discoveryHandlerImplementation.AtLeastOnePrinterFound;

                    // Navigation and alerts are marshalled back to the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (AtLeastOnePrinterFound)
                        {
                            NavigateAsync(() => new SelectePrinterPage(), false);
                        }
                        else
                        {
                            // Both the view model and the shared current printer are cleared, so
                            // no earlier printer stays selected.
                            _pvm.CurrentPrinter = null;
                            Current.DiscoveredPrinter = null;
                            DisplayAlert(LocalizedValues.InfoTxt, LocalizedValues.EnableBluetoothTxt + " (For iOS please pair first)", LocalizedValues.OkButtonTxt);
                        }
                    });
                });
            }
        }
    }
}
