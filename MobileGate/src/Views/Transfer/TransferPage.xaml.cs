/*
 * Shows a menu whose three buttons each open a different input page, bound to a plain
 * BaseViewModel.
 */
using MobileGate.Controls;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Transfer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Transfer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferPage : BaseContentPage
    {
        public TransferPage()
        {
            // Runs first because it creates barcodeBtn, licenseBtn and extCardSystem, which are
            // null before it.
            InitializeComponent();

            viewModel = new BaseViewModel();
            BindingContext = viewModel;

            // Each command passes NavigateAsync a factory rather than a page, so the page is built
            // only when NavigateAsync runs that factory.
            barcodeBtn.Command = new Command(() => NavigateAsync(() => new ReadTicketInputPage(), false));
            licenseBtn.Command = new Command(() => NavigateAsync(() => new ReadLicensePlatePage(), false));
            extCardSystem.Command = new Command(() => NavigateAsync(() => new ExtCardSystemsPage(new ExternalCardSystemViewModel()), false));
        }
    }
}
