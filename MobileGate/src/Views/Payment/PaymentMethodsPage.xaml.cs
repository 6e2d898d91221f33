/*
 * Lists the payment methods and acts when the view model's selected item becomes non-null. An item
 * with an action pops this page and then runs that action. Any other item opens a page built by
 * reflection from its target type; only CustomerDetailsPage receives the transaction id, amount
 * and receipt flag. OnAppearing clears the selection.
 */
using MobileGate.ViewModels.Payment;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentMethodsPage : BaseContentPage
    {
        PaymentMethodsViewModel<PaymentMethod> _paymentMethodsViewModel;
        string _transactionId;
        SkidataFormsSalesService.Money _amount;
        bool _printReceipt;

        /// <summary>
        /// These three values are kept only to pass on to CustomerDetailsPage.
        /// </summary>
        public PaymentMethodsPage(string transactionId, SkidataFormsSalesService.Money amount, bool printReceipt)
        {
            InitializeComponent();

            _transactionId = transactionId;
            _amount = amount;
            _printReceipt = printReceipt;

            _paymentMethodsViewModel = new PaymentMethodsViewModel<PaymentMethod>();

            viewModel = _paymentMethodsViewModel;
            BindingContext = viewModel;

            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override async void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            if (e.PropertyName == nameof(_paymentMethodsViewModel.SelectedCustomItem))
            {
                var selectedItem = _paymentMethodsViewModel.SelectedCustomItem;

                if (selectedItem != null)
                {
                    if (selectedItem.TargetAction != null)
                    {
                        // The action runs only after this page has left the navigation stack, and
                        // no navigation follows it.
                        await Navigation.PopAsync();
                        selectedItem.TargetAction();
                        return;
                    }
                    // Activator.CreateInstance picks the constructor that matches the argument
                    // list, so any other target type must have a parameterless constructor or this
                    // throws at runtime.
                    if (selectedItem.TargetType == typeof(CustomerDetailsPage))
                        NavigateAsync(() => (Page)Activator.CreateInstance(selectedItem.TargetType, _transactionId, _amount, _printReceipt));
                    else
                        NavigateAsync(() => (Page)Activator.CreateInstance(selectedItem.TargetType));
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The handler ignores null, so clearing the selection does not navigate, and the same
            // item can be picked again later.
            _paymentMethodsViewModel.SelectedCustomItem = null;
        }
    }
}
