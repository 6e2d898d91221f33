/*
 * Computes the change for a cash payment from a fixed price and the amount the customer gives. The
 * constructor stores the currency symbol, duration and decimal price, and formats the price once
 * for display. Each assignment to DecimalEntryGivenAmount recomputes ChangeAmount as given minus
 * price. Setting the raw text in EntryGivenAmount does not change ChangeAmount on its own; the
 * decimal property must be set for that.
 */
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Payment
{
    public class CalculatorViewModel : BaseViewModel
    {
        string _currencySymbol;

        public CalculatorViewModel(decimal price, string currencySymbol, string duration)
        {
            _currencySymbol = currencySymbol;
            Duration = duration;
            DecimalPrice = price;
            Price = FormatString.GetCurrenyAmount(_currencySymbol, DecimalPrice);

            // Until an amount is given, ChangeAmount shows the dashes placeholder instead of a
            // change computed from zero.
            SetDefaultChangeAmountString();
        }

        public string Duration { get; private set; }

        public decimal DecimalPrice { get; private set; }

        public string Price { get; private set; }

        /// <summary>
        /// Placeholder shown whenever no amount has been given yet.
        /// </summary>
        readonly string DefaultChangeAmount = "---";

        string _changeAmount;
        public string ChangeAmount
        {
            get
            {
                return _changeAmount;
            }
            set
            {
                SetProperty(ref _changeAmount, value);
            }
        }

        string _entryGivenAmount;
        public string EntryGivenAmount
        {
            get
            {
                return _entryGivenAmount;
            }
            set
            {
                SetProperty(ref _entryGivenAmount, value);
            }
        }

        decimal _decimalEntryGivenAmount;
        public decimal DecimalEntryGivenAmount
        {
            get
            {
                return _decimalEntryGivenAmount;
            }
            set
            {
                SetProperty(ref _decimalEntryGivenAmount, value);
                // Runs after the new value is stored, so SetChangeAmount reads the amount just
                // assigned.
                SetChangeAmount();
            }
        }

        bool _isEntryTextGreaterOrEqual;
        public bool IsEntryTextGreaterOrEqual
        {
            get
            {
                return _isEntryTextGreaterOrEqual;
            }
            set
            {
                SetProperty(ref _isEntryTextGreaterOrEqual, value);
            }
        }

        void SetChangeAmount()
        {
            // Zero counts as nothing entered. Any other amount is formatted, even one below the
            // price: a given 5 against a price of 8 passes -3 to GetCurrenyAmount.
            if (DecimalEntryGivenAmount == decimal.Zero)
            {
                SetDefaultChangeAmountString();
                return;
            }

            ChangeAmount = FormatString.GetCurrenyAmount(_currencySymbol, DecimalEntryGivenAmount - DecimalPrice);
        }

        void SetDefaultChangeAmountString()
        {
            ChangeAmount = DefaultChangeAmount;
        }
    }
}
