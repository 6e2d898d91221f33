/*
 * Builds the settings screen by creating a settings view model and using it as the binding
 * context. It wires four tappable stacks to open the server, printer, payment terminal and ticket
 * format subpages. The view model is subscribed directly here, and on each size change two title
 * labels take the printer row's height.
 */
using MobileGate.ViewModels.Settings;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : BaseContentPage
    {
        /// <summary>
        /// Keeps the concrete view model type so Subscribe can be called, while the inherited
        /// viewModel field holds the same instance.
        /// </summary>
        private ViewModels.Settings.SettingsViewModel _svm;

        public SettingsPage()
        {
            InitializeComponent();            

            _svm = new SettingsViewModel();
            this.viewModel = _svm;

            this.BindingContext = this.viewModel;

            this.serverSettingsStack.Command = new Command(() =>
            {
                // A factory is passed instead of a page, so no subpage is built until navigation
                // asks for it.
                NavigateAsync(() => new MobileGate.Views.Settings.ServerSettingsPage(), false);
            });

            this.printerSettingsStack.Command = new Command(() =>
            {
                NavigateAsync(() => new MobileGate.Views.Settings.PrinterSettingsPage(), false);
            });

            this.paymentTerminalSettingsStack.Command = new Command(() =>
            {
                NavigateAsync(() => new MobileGate.Views.Settings.TerminalSettingsPage(), false);
            });

            this.ticketFormatSettingsStack.Command = new Command(() =>
            {
                NavigateAsync(() => new MobileGate.Views.Settings.TicketFormatsPage(), false);
            });
            // Opened from the menu this page is the root of its navigation page, which subscribes
            // only pushed pages; the format caption follows the choice either way.
            _svm.Subscribe();

            this.SizeChanged += SettingsPage_SizeChanged;
        }

        private void SettingsPage_SizeChanged(object sender, EventArgs e)
        {
            // Height is only known after layout, so the label heights are copied here on every
            // resize rather than in the constructor.
            var height = printerSettingsStack.Height;
            modeSettingsTitleLabel.HeightRequest = height;
            testModeSettingsTitleLabel.HeightRequest = height;
        }
    }
}
