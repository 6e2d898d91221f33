/*
 * Validation start menu in which three buttons each open one input page: ticket, license plate or
 * external card system reader.
 */
using MobileGate.Controls;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Validations;
using MobileGate.Views.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Validation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidationsPage : BaseContentPage
    {
        public ValidationsPage()
        {
            InitializeComponent();
  
            // A plain BaseViewModel is enough because this page only navigates; it also serves as
            // the binding context.
            viewModel = new BaseViewModel();
            BindingContext = viewModel;

            // The factory creates a new page each time it is invoked.
            barcodeBtn.Command = new Command(() =>
            {
                // Inside this namespace these names resolve to the Validation pages, not the
                // Transfer pages of the same names.
                NavigateAsync(() => new ReadTicketInputPage());
            });

            licenseBtn.Command = new Command(() =>
            {
                NavigateAsync(() => new ReadLicensePlatePage());
            });

            extCardSystem.Command = new Command(() =>
            {
                NavigateAsync(() => new ReadExtCardSysPage());
            });

        }

    }
}
