using MobileGate.Models;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Payment;
using SkidataFormsAuthenticationService;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Functions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CancellationPayoutMethodsPage : BaseContentPage
    {
        CustomListViewModel<PaymentMethod> _payoutMethodsViewModel;

        /// <summary>
        /// Lists the ways to pay out a cancelled amount. The cancelling view model supplies the
        /// list; each item carries in TargetAction the payout it runs.
        /// </summary>
        public CancellationPayoutMethodsPage(CustomListViewModel<PaymentMethod> payoutMethodsViewModel)
        {
            InitializeComponent();

            _payoutMethodsViewModel = payoutMethodsViewModel;
            viewModel = _payoutMethodsViewModel;
            // The XAML list view binds CustomItems and SelectedCustomItem to this view model.
            BindingContext = viewModel;

            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override async void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            if (e.PropertyName == nameof(_payoutMethodsViewModel.SelectedCustomItem))
            {
                var selectedItem = _payoutMethodsViewModel.SelectedCustomItem;

                if (selectedItem != null && selectedItem.TargetAction != null)
                {
                    // Pops this page first, so the payout runs with the page that started the
                    // cancellation on top again.
                    await Navigation.PopAsync();
                    selectedItem.TargetAction();
                }
            }
        }
    }
}
