using System.ComponentModel;
using MobileGate.Localization;
using MobileGate.ViewModels.Payment;
using SkidataFormsSalesService;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Payment {
    /// <summary>
    /// A <see cref="BaseContentPage"/> for entering contact information.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerDetailsPage : BaseContentPage {
        CustomerDetailsViewModel _customerDetailsViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:MobileGate.Views.Payment.CustomerDetailsPage"/> class.
        /// </summary>
        /// <param name="transactionId">Transaction identifier.</param>
        /// <param name="amount">Amount.</param>
        /// <param name="printReceipt">If set to <c>true</c> print receipt.</param>
        public CustomerDetailsPage (string transactionId, Money amount, bool printReceipt)
        {
            InitializeComponent ();
			_customerDetailsViewModel = new CustomerDetailsViewModel(transactionId, amount, printReceipt);
            viewModel = _customerDetailsViewModel;
            BindingContext = viewModel;

            // Finish Toolbar item
            var finishToolbarItem = new ToolbarItem();
            finishToolbarItem.Name = LocalizedValues.FinishBtnText;
            finishToolbarItem.Command = _customerDetailsViewModel.FinishCommand;
            ToolbarItems.Add(finishToolbarItem);

            // The state pickers are collapsed to zero size rather than hidden, and their
            // required-field labels are hidden so no required marker shows for a missing field.
            if (_customerDetailsViewModel.ShowStates == false) {
                SetHeightAndWidthZero(statePicker);
                SetHeightAndWidthZero(idStatePicker);
                SetHeightAndWidthZero(licenseStatePicker);

                statePickerReqLabel.IsVisible = false;
                idStatePickerReqLabel.IsVisible = false;
                licenseStatePickerReqLabel.IsVisible = false;
            }

            // This is subscribed last so no change raised during setup reaches the handler.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// A method which updates the UI when a property changes in the <see cref="MobileGate.ViewModels.Payment.CustomerDetailsViewModel"/>. 
		/// </summary>
		/// <param name="sender"><see cref="MobileGate.ViewModels.Payment.CustomerDetailsViewModel"/> that invokes this method via the <see cref="System.ComponentModel.PropertyChangedEventHandler"/>.</param>
        /// <param name="e">Event arguments containing information about the property that has been changed.</param>
		protected override async void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.ViewModel_PropertyChanged(sender, e);

            // Only the transition of IsBusy to false after a booking that did not fault triggers
            // navigation. A faulted booking leaves the user on this page.
            if (e.PropertyName == nameof(_customerDetailsViewModel.IsBusy) && !viewModel.IsBusy && ! _customerDetailsViewModel.BookPaymentRespone.IsFaulted) {
                // The loop runs twice (i = 1 and 2), each time removing the page just below this
                // one, so the two pages beneath it are dropped before the final pop. Example: a
                // stack of [A, B, C, this] becomes [A, this], and the pop then returns to A.
                for (var i=1; i<3; i++) { //Offset for number of pages to be removed
                    Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count -2]);
                }
                // This is set before the pop so the page being returned to can already read that a
                // payment was attempted.
                PaymentPage.PaidOnceSuccessOrNot = true;
                await Navigation.PopAsync(false);
            }
        }

        void SetHeightAndWidthZero(Picker picker) {
            picker.HeightRequest = 0.0;
            picker.WidthRequest = 0.0;
        }
    }
}
