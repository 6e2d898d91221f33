using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.ViewModels.Payment;
using SkiData.ElectronicPayment;
using SkidataFormsSalesService;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Functions
{
    /// <summary>
    /// Functions page: cancels the last payment. A cash payment is paid out by the operator; for a
    /// card payment the operator chooses between a void on the terminal and a cash payout; a
    /// respite is only cancelled.
    /// </summary>
    public class FunctionViewModel : BaseViewModel
    {
        #region Constructors
        public FunctionViewModel()
        {
            CancelLastTransaction = new RelayCommand(AskToCancelLastPayment);
            // Only the last payment can be cancelled, and only when the booking allowed it.
            IsCancelEnabled = FunctionAccessRight.Cancelation && Common.Current.LastCancellation;
        }
        #endregion

        #region Properties
        public ICommand CancelLastTransaction { get; private set; }

        private bool _isCancelEnabled;
        public bool IsCancelEnabled
        {
            get => _isCancelEnabled;
            set => SetProperty(ref _isCancelEnabled, value);
        }

        private CustomListViewModel<PaymentMethod> _payoutMethods;
        /// <summary>
        /// Set after a card payment is cancelled: the ways to pay the amount back, which
        /// FunctionsPage lists on CancellationPayoutMethodsPage.
        /// </summary>
        public CustomListViewModel<PaymentMethod> PayoutMethods
        {
            get => _payoutMethods;
            set => SetProperty(ref _payoutMethods, value);
        }
        #endregion

        #region Helper methods
        void AskToCancelLastPayment()
        {
            AlertMessage = new AlertMessage
            {
                MessageTyp = EnumTypes.MessageType.Message,
                Title = Resources["CancelationInquiryDialogHeaderTeCancelationInquiryDialogHeaderText"],
                Message = Resources["lastTransactionCancelText"],
                Accept = LocalizedValues.OkButtonTxt,
                Cancel = LocalizedValues.CancelButtonTxt,
                Callback = res =>
                {
                    if (res)
                    {
                        CancelLastPayment();
                    }
                }
            };
        }

        async void CancelLastPayment()
        {
            IsBusy = true;

            CancelLastPaymentResponse response = await DependencyService.Get<ISalesService>().CancelLastPaymentAsync(new CancelLastPaymentRequest());

            if (response.IsFaulted)
            {
                HandleErrorMessage(response, LocalizedValues.CanNotCancelLastTransactionTxt);
                return;
            }

            Common.Current.LastCancellation = false;
            IsCancelEnabled = false;

            if (Common.Current.LastPaymentRespite)
            {
                // A respite took no money, so there is nothing to pay out.
                AlertPayoutDone(null);
                return;
            }

            Money returnMoney = response.returnMoney;
            string amount = FormatString.GetCurrenyAmount(Common.Current.ConfigInfo?.CultureDescriptor?.CurrencySymbol ?? string.Empty, returnMoney.Amount);
            string txnRef = Common.Current.LastTransactionCreditCardRef;

            if (string.IsNullOrEmpty(txnRef))
            {
                AlertCashPayout(amount);
                return;
            }

            Common.Current.LastTransactionCreditCardRef = null;
            // The page is free again while the operator chooses; the chosen payout runs after.
            IsBusy = false;
            PayoutMethods = new CustomListViewModel<PaymentMethod>
            {
                CustomItems = new List<PaymentMethod>
                {
                    new PaymentMethod { Title = FormatString.AddSpace(LocalizedValues.CreditCardPayout, amount), PaymentType = EnumTypes.PaymentMethodEnum.CreditCard, TargetAction = () => CreditCardPayout(returnMoney, txnRef, amount) },
                    new PaymentMethod { Title = FormatString.AddSpace(LocalizedValues.AskToPayoutWithCashAmount, amount), PaymentType = EnumTypes.PaymentMethodEnum.Cash, TargetAction = () => AlertCashPayout(amount) }
                }
            };
        }

        async void CreditCardPayout(Money returnMoney, string txnRef, string amount)
        {
            IsBusy = true;
            // The terminal call can take a while, so it runs off the UI thread.
            TransactionResult result = await Task.Run(() => CreditCardHelper.ExecuteVoid(returnMoney, txnRef));

            if (result == null || !result.Success)
            {
                // The payment is cancelled in the back office but the card was not refunded, so
                // the money is paid out in cash instead.
                AlertMessage alert = HelperClass.CreateErrorAlert(result == null ? LocalizedValues.TerminalInitFailedAlert : result.OperatorText);
                alert.Callback = res =>
                {
                    AlertCashPayout(amount);
                };
                AlertMessage = alert;
                return;
            }

            AlertPayoutDone(FormatString.AddSpace(LocalizedValues.CreditCardPayout, amount) + "\n" + FormatString.AddSpace(LocalizedValues.TransactionRef, result.ReferenceId));
        }

        void AlertCashPayout(string amount)
        {
            AlertPayoutDone(FormatString.AddSpace(LocalizedValues.AskToPayoutWithCashAmount, amount));
        }

        /// <summary>
        /// Tells that the cancellation is done and how the money goes back; closing the alert
        /// frees the page.
        /// </summary>
        void AlertPayoutDone(string payoutText)
        {
            AlertMessage alert = HelperClass.CreateInfoAlert(payoutText == null ? LocalizedValues.CancellationCompletedTxt : LocalizedValues.CancellationCompletedTxt + "\n" + payoutText);
            alert.Callback = res =>
            {
                IsBusy = false;
            };
            AlertMessage = alert;
        }
        #endregion
    }
}
