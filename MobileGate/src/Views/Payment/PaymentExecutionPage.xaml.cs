/*
 * Shows a payment transaction, either a regular one or a pay-on-entry one, so it can be paid. Each
 * constructor builds a PaymentExecutionViewModel from the transaction, binds it to the page, and
 * calls Init. Init adds tap handlers and subscribes to the view model's property changes. When the
 * view model stops being busy, the page re-enables the paid button. If payment is complete, it
 * also sets the shared PaymentPage flag and closes itself. Switching to credit card runs the paid
 * command automatically.
 */
using MobileGate.ViewModels.Payment;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static MobileGate.Models.Common;

namespace MobileGate.Views.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentExecutionPage : BaseContentPage
    {
        /// <summary>
        /// Typed reference to the same object as the base viewModel field, used to reach
        /// payment-specific members.
        /// </summary>
        private PaymentExecutionViewModel _paymentExecutionViewModel;
        private string _transactionId;
        private SkidataFormsSalesService.Money _amount;

        public PaymentExecutionPage(SkidataFormsSalesService.PaymentTransactionInfo paymentTrans)
        {
            InitializeComponent();
            _paymentExecutionViewModel = new PaymentExecutionViewModel(paymentTrans);
            viewModel = _paymentExecutionViewModel;
            this.BindingContext = viewModel;
            // Init must follow the viewModel assignment because it subscribes to
            // viewModel.PropertyChanged.
            Init(paymentTrans.TransactionId, paymentTrans.Price);            
        }

        public PaymentExecutionPage(SkidataFormsSalesService.PayOnEntryTransactionInfo payOnEntryTrans)
        {
            InitializeComponent();
            _paymentExecutionViewModel = new PaymentExecutionViewModel(payOnEntryTrans);
            viewModel = _paymentExecutionViewModel;
            this.BindingContext = viewModel;
            Init(payOnEntryTrans.TransactionId, payOnEntryTrans.Price);
        }

        protected override async void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            if (e.PropertyName == nameof(viewModel.IsBusy))
            {
                // Completion is only checked once busy turns false, so the page closes after the
                // running operation has finished.
                if (!viewModel.IsBusy)
                {
                    paidButton.IsEnabled = true;
                    if (_paymentExecutionViewModel.PaymentComplete)
                    {                        
                        PaymentPage.PaidOnceSuccessOrNot = true;
                        // Pops this page without animation, returning to the previous page.
                        await Navigation.PopAsync(false);
                    }
                }                              
            }
            else if (e.PropertyName == nameof(_paymentExecutionViewModel.IsCreditCardPayment)
                    && _paymentExecutionViewModel.IsCreditCardPayment)
            {
                // Queues the paid command on the UI thread, passing true as its parameter, when
                // credit card payment becomes selected.
                Device.BeginInvokeOnMainThread(() => 
                {
                    paidButton.Command.Execute(true);
                });
            }
            else if (e.PropertyName == nameof(_paymentExecutionViewModel.ValidationName))
            {
                // The validation is booked after OnAppearing has run, so the label follows its text.
                validationLabel.IsVisible = !String.IsNullOrWhiteSpace(_paymentExecutionViewModel.ValidationName);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs validation only when a validation has been selected in the shared Current
            // state.
            if (Models.Common.Current.SelectedValidation != null)
            {
                _paymentExecutionViewModel.Validate.Execute(null);
            }
            // Label visibility follows the label's text at this point, so empty or whitespace-only
            // text hides it.
            if (String.IsNullOrWhiteSpace(validationLabel.Text))
            {
                validationLabel.IsVisible = false;
                return;
            }
            validationLabel.IsVisible = true;
        }

        private void Init(string id, SkidataFormsSalesService.Money amount)
        {
            calculatorBtn.GestureRecognizers.Add(new TapGestureRecognizer() 
            { 
                Command = new Command(() =>
                {
                    NavigateAsync(() => new CalculatorPage(_paymentExecutionViewModel.DecimalPrice, 
                                                           _paymentExecutionViewModel.CurrencySymbol,
                                                           _paymentExecutionViewModel.Duration));
                }) 
            });

            paymentMethodsBtnName.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    // The lambda reads _transactionId and _amount at tap time, so the values Init
                    // stores below are the ones used.
                    NavigateAsync(() => new PaymentMethodsPage(_transactionId, _amount, 
                        _paymentExecutionViewModel.PrintReceipt));
                })
            });

            // ViewModel_PropertyChanged drives button enabling, page closing and label visibility.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            _transactionId = id;
            _amount = amount;
        }        
    }
}
