/*
 * Shows the price of a ticket transaction and books its payment, optionally after booking a
 * validation that lowers the price. One constructor serves a scanned-ticket payment transaction
 * and the other a pay-on-entry transaction. Both go through Init, which computes the parking
 * duration and formats the price with the configured currency symbol. ValidatePrice books the
 * validation stored in Common.Current.SelectedValidation and replaces the shown price with the
 * remaining amount, and BookPayment then uses that amount instead of the item's. A
 * PayWithCreditCard message switches the view model into card mode, in which a failed debit ends
 * BookPayment early.
 */
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using MobileGate.Services;
using MobileGate.Views.Payment;
using SkiData.ElectronicPayment;
using SkidataFormsInfrastructureService;
using SkidataFormsSalesService;
using ValidationInfo = SkidataFormsAuthenticationService.ValidationInfo;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Payment
{
    public partial class PaymentExecutionViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Only one of these two is set, by whichever constructor ran; request building tests the
        /// pay-on-entry one first and falls back to the other.
        /// </summary>
        private PaymentTransactionInfo _paymentTransactionInfo;
        private PayOnEntryTransactionInfo _payOnEntryTransactionInfo;

        /// <summary>
        /// Numeric form of the price; Price is the formatted text of the same amount.
        /// </summary>
        public decimal DecimalPrice { get; private set; }
        public string Duration { get; private set; }
        public string CurrencySymbol { get; private set; } = string.Empty;

        /// <summary>
        /// On by default, so a successful payment prints a receipt unless the user turns it off.
        /// </summary>
        private bool _printReceipt = true;

        public bool PrintReceipt
        {
            get => _printReceipt;
            set => SetProperty(ref _printReceipt, value);
        }

        private bool _paymentComplete;

        public bool PaymentComplete
        {
            get => _paymentComplete;
            set => SetProperty(ref _paymentComplete, value);
        }
        private string _price;
        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        private string _payBtnTxt = LocalizedValues.Paid;
        public string PayBtnTxt
        {
            get => _payBtnTxt;
            set => SetProperty(ref _payBtnTxt, value);
        }

        private Money _validatedMoney;

        public Money ValidatedMoney
        {
            get => _validatedMoney;
            set
            {
                SetProperty(ref _validatedMoney, value);
                // Null only clears the validation; Price and DecimalPrice keep their last values,
                // so resetting never blanks the display.
                if (value != null)
                {
                    // A remaining amount of 4.50, for example, becomes DecimalPrice 4.50 and is
                    // formatted with CurrencySymbol into Price.
                    DecimalPrice = ValidatedMoney.Amount;

                    Price = FormatString.GetCurrenyAmount(CurrencySymbol, ValidatedMoney.Amount);
                }
            }
        }

        private string _validationName = string.Empty;

        public string ValidationName
        {
            get => _validationName;
            set => SetProperty(ref _validationName, value);
        }

        private bool _isCreditCardPayment;
        public bool IsCreditCardPayment
        {
            get => _isCreditCardPayment;
            set => SetProperty(ref _isCreditCardPayment, value);
        }

        public ICommand Paid { get; private set; }
        public ICommand Validate { get; private set; }
        public bool GoBackAfterPayment { get; private set; }
        #endregion

        #region Constructors  

        public PaymentExecutionViewModel(PaymentTransactionInfo paymentTransactionInfo)
        {
            _paymentTransactionInfo = paymentTransactionInfo;
            // Duration is transaction time minus entry time, e.g. entry 10:00 and transaction
            // 12:30 give 2 h 30 min.
            Init(_paymentTransactionInfo.TransactionDateTime - _paymentTransactionInfo.EntryDateTime, _paymentTransactionInfo.Price.Amount);
        }

        public PaymentExecutionViewModel(PayOnEntryTransactionInfo payOnEntryTransactionInfo)
        {
            _payOnEntryTransactionInfo = payOnEntryTransactionInfo;
            Init(_payOnEntryTransactionInfo.TransactionDateTime - _payOnEntryTransactionInfo.EntryDateTime, _payOnEntryTransactionInfo.Price.Amount);
        }

        private void Init(TimeSpan duration, decimal amount)
        {
            // Clears any validation picked earlier so it cannot carry over to this transaction;
            // the null ValidatedMoney leaves the price untouched.
            ResetValidation();
            ConfigurationInfo configInfo = Common.Current.ConfigInfo;
            // Without a configured symbol, CurrencySymbol keeps its empty default.
            if (configInfo.CultureDescriptor != null && configInfo.CultureDescriptor.CurrencySymbol != null)
            {
                CurrencySymbol = configInfo.CultureDescriptor.CurrencySymbol;
            }

            Duration = duration.GetHoursMinutes();
            DecimalPrice = amount;
            Price = FormatString.GetCurrenyAmount(CurrencySymbol, DecimalPrice);
            Paid = new RelayCommand(() => BookPayment());
            Validate = new RelayCommand(ValidatePrice);
        }
        #endregion


        #region Helper methods
        private void ResetValidation()
        {
            Common.Current.SelectedValidation = null;
            ValidatedMoney = null;
        }

        private TransactionResult ExecuteCreditCardPayment(Money money)
        {
            // Busy is set before the debit and not cleared here; the failure alert's callback
            // clears it.
            IsBusy = true;
            return CreditCardHelper.ExecuteDebit(money);
        }

        void AlertUserCreditCardExecutionFailed(string alertMessage)
        {
            // The alert is posted to the main thread so this can be called from background work.
            // Its callback leaves card mode and releases busy and the button text, which
            // BookPayment's early return depends on.
            Device.BeginInvokeOnMainThread(() =>
            {
                AlertMessage = new AlertMessage
                {
                    Cancel = LocalizedValues.OkButtonTxt,
                    Message = alertMessage,
                    Title = LocalizedValues.ErrorTxt,
                    Callback = (res) =>
                    {
                        IsCreditCardPayment = false;
                        IsBusy = false;
                        ResetPaidBtnText();
                    }
                };
            });
        }

        async void BookPayment()
        {

            IsBusy = true;
            PayBtnTxt = LocalizedValues.PayingTxt;
            PaymentComplete = false;

            // The request is built on a thread-pool thread so the work inside it does not block
            // the UI.
            BookPaymentRequest request = await Task.Run(() => GetBookPaymentRequest());

            // A failed card debit has already alerted the user; answering that alert releases
            // IsBusy and the button's paying text.
            if (request.paymentItem == null && IsCreditCardPayment)
            {
                return;
            }

            // A booked validation overrides the item's amount with the remaining price.
            if (ValidatedMoney != null)
            {
                request.paymentItem.Amount = ValidatedMoney;
            }

            BookPaymentResponse response = await DependencyService.Get<ISalesService>().BookPaymentAsync(request);

            if (response.IsFaulted)
            {
                HandleErrorMessage(response, LocalizedValues.CanNotCompleteBookPaymentTxt);
            }
            else
            {
                ResetPaidBtnText();
                PaymentComplete = true;
                // Records the outcome on Common.Current for later use: whether cancellation is
                // allowed, respite cleared, and one more payment counted.
                Common.Current.LastCancellation = response.paymentInfo.CancelationAllowed;
                Common.Current.LastPaymentRespite = false;
                Common.Current.CountPayments++;
                // Without a receipt, busy is released here; with one, the receipt print data and a
                // combined not-printed message go to Print.
                if (PrintReceipt)
                {
                    Print(response.paymentInfo.ReceiptPrintData, LocalizedValues.ReceiptNotPrinted.AddSpace(LocalizedValues.PayingSuccessfulButPrintingErrorTxt));
                }
                else
                {
                    IsBusy = false;
                }
            }
        }

        BookPaymentRequest GetBookPaymentRequest()
        {
            // autoCommit and getReceipt are always requested, even when PrintReceipt is off.
            BookPaymentRequest request = new BookPaymentRequest
            {
                autoCommit = true,
                getReceipt = true
            };

            if (_payOnEntryTransactionInfo != null)
            {
                request.transactionId = _payOnEntryTransactionInfo.TransactionId;
                request.paymentItem = this.GetPaymentItem(_payOnEntryTransactionInfo.Price);
            }
            else
            {
                request.transactionId = _paymentTransactionInfo.TransactionId;
                request.paymentItem = GetPaymentItem(_paymentTransactionInfo.Price);
            }
            return request;
        }

        async void ValidatePrice()
        {
            IsBusy = true;
            PayBtnTxt = LocalizedValues.ValidatingTxt;

            // Requires a validation already stored in Common.Current.SelectedValidation, which
            // ValidationViewModel does on Back.
            ValidationInfo validationInfo = Common.Current.SelectedValidation;
            BookValidationRequest request = new BookValidationRequest
            {
                validationId = validationInfo.ValidationId,
                transactionId = _payOnEntryTransactionInfo != null ? _payOnEntryTransactionInfo.TransactionId : _paymentTransactionInfo.TransactionId
            };

            BookValidationResponse response = await DependencyService.Get<ISalesService>().BookValidationAsync(request);
            // The button text is restored whatever the outcome.
            ResetPaidBtnText();

            if (response.IsFaulted)
            {
                // On failure the selection and any earlier ValidatedMoney are cleared, but the
                // shown price stays as it was.
                ResetValidation();
                HandleErrorMessage(response, LocalizedValues.CanNotValidateTicketTxt);
            }
            else
            {
                // The name is read before the selection is cleared below, so this order must hold.
                ValidationName = Common.Current.SelectedValidation.Name;
                // Setting this updates DecimalPrice and Price through the setter.
                ValidatedMoney = response.remainingPrice;
                Common.Current.SelectedValidation = null;
                IsBusy = false;
            }
        }

        public void ResetPaidBtnText()
        {
            PayBtnTxt = LocalizedValues.Paid;
        }

        #endregion

        #region MessagingCenter
        public override void Subscribe()
        {
            //Subscribes to the PayWithCreditCard message so we will be notified when pay with credit card command is fired.
            MessagingCenter.Subscribe<object>(this, SubscribingMessage.PayWithCreditCard, SetCreditCardPayment);
        }

        /// <summary>
        /// Card mode is switched back off only by the failure alert's callback.
        /// </summary>
        void SetCreditCardPayment(object s)
        {
            IsCreditCardPayment = true;
        }

        protected override void UnSubscribe()
        {
            MessagingCenter.Unsubscribe<object>(this, SubscribingMessage.PayWithCreditCard);
        }

        #endregion
    }
}
