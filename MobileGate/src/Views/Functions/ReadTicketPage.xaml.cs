/*
 * Builds a menu page whose three buttons each open a separate ticket-reading page through the
 * inherited NavigateAsync.
 */
using MobileGate.Controls;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Functions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Functions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReadTickePage : BaseContentPage
    {
        public ReadTickePage()
        {
            InitializeComponent();
            // A plain BaseViewModel is assigned because this page binds no feature-specific data.
            viewModel = new BaseViewModel();
            BindingContext = viewModel;
            // NavigateAsync receives a factory lambda, so every tap constructs a fresh page
            // instance.
            barcodeBtn.Command = new Command(() => NavigateAsync(() => new ReadTicketInputPage(), false));
            licenseBtn.Command = new Command(() => NavigateAsync(() => new LicensePlatePage(), false));
            extCardSystem.Command = new Command(() => NavigateAsync(() => new ReadExtCardSystemPage(new ExternalCardSystemViewModel()), false));
        }
    }
}
