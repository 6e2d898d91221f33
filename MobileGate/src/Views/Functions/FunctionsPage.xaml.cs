/*
 * Builds the functions menu page around a FunctionViewModel and binds it. The read-ticket button
 * opens the ticket reading page, and a non-null PayoutMethods value on the view model opens the
 * cancellation payout methods page.
 */
using System.ComponentModel;
using MobileGate.Controls;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Functions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Functions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FunctionsPage : BaseContentPage
    {
        FunctionViewModel _functionViewModel;
        public FunctionsPage()
        {
            InitializeComponent();

            // The same instance is also kept typed in _functionViewModel, so the handler can read
            // PayoutMethods without casting the base viewModel field.
            _functionViewModel = new FunctionViewModel();
            viewModel = _functionViewModel;
            BindingContext = viewModel;

            readTicketBtn.Command = new Command(() =>
            {
                NavigateAsync(() => new ReadTickePage());
            });
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // A cancelled card payment offers its payout methods on their own page.
            if (e.PropertyName == nameof(_functionViewModel.PayoutMethods) && _functionViewModel.PayoutMethods != null)
            {
                NavigateAsync(() => new CancellationPayoutMethodsPage(_functionViewModel.PayoutMethods));
            }
        }


    }
}
