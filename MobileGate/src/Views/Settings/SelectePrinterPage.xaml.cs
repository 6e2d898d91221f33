/*
 * Shows a list of discovered printers and records the one the user taps. The constructor builds a
 * status label and a ListView in code and adds them to the XAML-declared mainStack. It then starts
 * Bluetooth discovery with a handler created with this page. Selecting a row makes that printer
 * the shared current printer, saves its address to the database and pops back. When the page
 * appears, it checks the handler's error flag, shows its alert message and pops itself if
 * discovery failed.
 */
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using MobileGate.Constants;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.Common;
using MobileGate.Services.Printer;
using MobileGate.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using System;

namespace MobileGate.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectePrinterPage : BaseContentPage
    {
        /// <summary>
        /// An ObservableCollection, so items added after construction appear in the ListView
        /// without rebuilding it.
        /// </summary>
        public ObservableCollection<IDiscoveredPrinter> printerList;
        public ListView PrinterListView;
        public Label DiscoveringLabel;

        /// <summary>
        /// Assigned by StartDiscovery and read by OnAppearing to decide whether to show an error
        /// alert.
        /// </summary>
        DiscoveryHandlerImplementation _discoveryHandlerImplementation;

        public SelectePrinterPage()
        {
            this.InitializeComponent();
            // A plain BaseViewModel; this page binds its list directly to printerList instead.
            viewModel = new BaseViewModel();
            Title = LocalizedValues.SelectPrinterTitle;

            DiscoveringLabel = new Label
            {
                Text = LocalizedValues.SearchingLabelText,
                LineBreakMode = LineBreakMode.WordWrap
            };

            this.printerList = new ObservableCollection<IDiscoveredPrinter>();
            var listTemplate = new DataTemplate(typeof(TextCell));
            // Each row shows the printer's Address as the main text and its FriendlyName as the
            // detail, both coloured from the current theme.
            listTemplate.SetBinding(TextCell.TextProperty, new Binding("Address"));
            listTemplate.SetBinding(TextCell.DetailProperty, new Binding("FriendlyName"));
            listTemplate.SetValue(TextCell.TextColorProperty, ThemeManager.GetTextColor());
            listTemplate.SetValue(TextCell.DetailColorProperty, ThemeManager.GetListViewDetailColor());
            
            PrinterListView = new ListView
            {
                ItemsSource = printerList,
                ItemTemplate = listTemplate,
                SeparatorColor = ThemeManager.GetDividerLineColor(),
                BackgroundColor = ThemeManager.GetBackgroundColor()
            };
            PrinterListView.ItemSelected += PrinterListView_ItemSelected;

            // The searching label sits above the list in mainStack.
            mainStack.Children.Add(DiscoveringLabel);
            mainStack.Children.Add(PrinterListView);

            // Discovery starts during construction, before the page first appears, so OnAppearing
            // sees a handler from this run.
            DiscoverPrinter();
        }

        private void PrinterListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var printer = (sender as ListView).SelectedItem as IDiscoveredPrinter;
            Current.DiscoveredPrinter = printer;
            // The address is persisted as the Bluetooth printer id, so the selection is stored in
            // the database as well as set in the shared current printer.
            App.Database.UpdateBluetoothPrinterId(printer.Address);
            // Popping returns to PrinterSettingsPage, whose OnAppearing refreshes its printer
            // label.
            Navigation.PopAsync(false);
        }

        private void DiscoverPrinter()
        {
            StartDiscovery(MobileGate.Services.Printer.ConnectionType.Bluetooth);
        }

        /// <summary>
        /// Only the Bluetooth branch is reached from this page; errors are logged and reported
        /// through the handler, whose alert the page shows when it appears.
        /// </summary>
        private void StartDiscovery(ConnectionType connectionType)
        {
            try
            {
                App.Logger.Info($"Starting {connectionType} discovery...");

                switch (connectionType)
                {
                    case ConnectionType.Bluetooth:
                        _discoveryHandlerImplementation = new DiscoveryHandlerImplementation(this, ConnectionType.Bluetooth);
                        DependencyService.Get<IPrinterDiscovery>().FindBluetoothPrinters(_discoveryHandlerImplementation);
                        break;
                    case ConnectionType.Network:
                        _discoveryHandlerImplementation = new DiscoveryHandlerImplementation(this, ConnectionType.Network);
                        // Network discovery uses a local broadcast with the 3000 argument instead
                        // of the platform discovery service.
                        NetworkDiscoverer.Current.LocalBroadcast(_discoveryHandlerImplementation, 3000);
                        break;
                    case ConnectionType.USB:
                        _discoveryHandlerImplementation = new DiscoveryHandlerImplementation(this, ConnectionType.USB);
                        DependencyService.Get<IPrinterDiscovery>().FindUsbPrinters(_discoveryHandlerImplementation);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                App.Logger.Error("Error discovering " + connectionType + " printers: " + ex.Message);
                // The null-conditional call means an error is passed on only if the handler was
                // assigned before the exception.
                _discoveryHandlerImplementation?.DiscoveryError(ex.Message);
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // This is checked on every appearance, not only the first.
            if (_discoveryHandlerImplementation.HasError)
            {
                await DisplayAlert(LocalizedValues.InfoTxt, _discoveryHandlerImplementation.AlertMessage, LocalizedValues.OkButtonTxt);
                // Once the alert is dismissed, the page removes itself, so the user is not left on
                // an empty list.
                await this.Navigation.PopAsync(false);
            }
        }
    }
}
