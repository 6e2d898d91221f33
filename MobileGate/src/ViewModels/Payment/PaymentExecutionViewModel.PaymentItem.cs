using MobileGate.Localization;
using MobileGate.Models;
using SkiData.ElectronicPayment;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Payment
{
    public partial class PaymentExecutionViewModel
    {
        /// <summary>
        /// The payment item to book: a card payment is debited on the terminal first, otherwise
        /// the payment is cash. Runs off the UI thread. A failed card debit alerts the user and
        /// gives null, which stops the booking.
        /// </summary>
        PaymentItem GetPaymentItem(Money price)
        {
            // A validation leaves only the remaining price to pay; that is what the card is
            // charged and what BookPayment books.
            Money amount = ValidatedMoney ?? price;

            if (IsCreditCardPayment)
            {
                TransactionResult result = ExecuteCreditCardPayment(amount);
                if (result == null || !result.Success)
                {
                    AlertUserCreditCardExecutionFailed(result == null ? LocalizedValues.TerminalInitFailedAlert : result.OperatorText);
                    return null;
                }

                // Kept so that cancelling this payment voids it on the terminal.
                Common.Current.LastTransactionCreditCardRef = result.ReferenceId;
                return new CreditCardPaymentItem
                {
                    Amount = amount
                };
            }

            // The last payment is no card payment any more, so a cancellation pays out cash.
            Common.Current.LastTransactionCreditCardRef = null;
            return new CashPaymentItem
            {
                Amount = amount
            };
        }
    }
}
