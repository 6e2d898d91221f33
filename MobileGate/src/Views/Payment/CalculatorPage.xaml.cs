/*
 * Lets the user type the amount handed over for a price and stores it on the view model as a
 * decimal checked against that price. The constructor binds a CalculatorViewModel and wires the
 * entry's Unfocused and Completed events, which both lead to GetDecimal. A shared flag stops one
 * input from being parsed twice. The back button closes the page without animation.
 */
using MobileGate.ViewModels.Payment;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalculatorPage : BaseContentPage
    {
        private readonly CalculatorViewModel _calculatorViewModel;
        /// <summary>
        /// Set by Unfocused after it has parsed, so a Completed arriving afterwards skips parsing
        /// and then clears the flag.
        /// </summary>
        private bool _isAlertShown = false;

        public CalculatorPage(decimal price, string priceWithCurr, string duration)
        {
            InitializeComponent();
            _calculatorViewModel = new CalculatorViewModel(price, priceWithCurr, duration);
            viewModel = _calculatorViewModel;
            BindingContext = viewModel;

            backButton.Clicked += BackButton_Clicked;
            amountGivenEntry.Unfocused += AmountGivenEntry_Unfocused;
            amountGivenEntry.Completed += AmountGivenEntry_Completed;
        }

        private void AmountGivenEntry_Completed(object sender, EventArgs e)
        {
            // Skipping here avoids a second parse and a second alert for text that Unfocused
            // already handled.
            if (!_isAlertShown)
            {
                SetDecimalEntryGivenAmout();
            }
            _isAlertShown = false;
        }

        private void AmountGivenEntry_Unfocused(object sender, FocusEventArgs e)
        {
            SetDecimalEntryGivenAmout();
            _isAlertShown = true;
        }

        private void SetDecimalEntryGivenAmout()
        {
            _calculatorViewModel.DecimalEntryGivenAmount = GetDecimal();
        }

        /// <summary>
        /// Returns zero for blank text, for text that cannot be parsed, or for an amount below the
        /// price. The last two also show an alert, which is not awaited. With a price of 10, "7.5"
        /// gives 0 and "12" gives 12.
        /// </summary>
        private decimal GetDecimal()
        {
            decimal amount = default(decimal);
            if (string.IsNullOrWhiteSpace(_calculatorViewModel.EntryGivenAmount))
                return amount;

            // A failed TryParse leaves amount at zero, so the value returned below is zero.
            if (!decimal.TryParse(_calculatorViewModel.EntryGivenAmount, out amount))
            {
                DisplayAlert(Localization.LocalizedValues.InfoTxt,
                           Localization.LocalizedValues.EnterCorrectAmountTxt,
                           Localization.LocalizedValues.OkButtonTxt);

                return amount;
            }

            if(amount < _calculatorViewModel.DecimalPrice)
            {
                DisplayAlert(Localization.LocalizedValues.InfoTxt,
                           Localization.LocalizedValues.EnterAmountGreaterEqualTxt,
                           Localization.LocalizedValues.OkButtonTxt);
                return decimal.Zero;
            }

            return amount;
        }

        private async void BackButton_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PopAsync(false);
        }
    }
}
