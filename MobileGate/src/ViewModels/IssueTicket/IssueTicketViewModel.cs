/*
 * Asks the sales service to start an entrance transaction for the selected article and prints the
 * ticket it returns. The constructor preselects an article and sets the button text, and the print
 * command stays disabled while no article is selected. An article sent over the MessagingCenter
 * replaces the selection and is also stored in Common.Current. A pay-on-entry article starts a
 * pay-on-entry transaction and hands its response to the page after printing. Any other article
 * starts an auto-committed entry transaction, is counted, and its print data goes into a static
 * field that LicensePlateViewModel also reads for reprints.
 */
using System.Linq;
using System.Windows.Input;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using SkidataFormsAuthenticationService;
using SkidataFormsSalesService;
using Xamarin.Forms;
using PrePaymentModeEnum = SkidataFormsSalesService.PrePaymentModeEnum;
using PrintPage = SkidataFormsSalesService.PrintPage;

namespace MobileGate.ViewModels.IssueTicket
{
    /// <summary>
    /// Issues an entrance ticket for the chosen article, optionally for a licence plate. A
    /// pay-on-entry article prints the ticket and then opens the payment.
    /// </summary>
    public class IssueTicketViewModel : BaseViewModel
    {
        /// <summary>
        /// The last entrance ticket printed, kept for a reprint; the licence plate page reprints it
        /// too.
        /// </summary>
        internal static PrintPage[] LastEntryTicketPrintData;

        /// <summary>
        /// Sent unchanged in both transaction requests; when not null, a successful print also sets
        /// GoBackToLicensePlate.
        /// </summary>
        private readonly string _licensePlate;

        #region Constructors
        /// <summary>
        /// licensePlate is null when the device needs no plate.
        /// </summary>
        public IssueTicketViewModel(string licensePlate)
        {
            _licensePlate = licensePlate;

            // The article chosen last stays chosen; otherwise the first one that is not for lost
            // tickets.
            SelectedArticleInfo = Common.Current.ArticleInfo ?? DeviceInfo.Articles?.FirstOrDefault(a => a.ArticleType != ArticleTypeEnum.LostTicket);
            // Runs after the article is chosen because the text depends on its type; with no
            // article the plain print text is shown.
            SetPrintBtnTxt();
            // The field is static, so a ticket printed from an earlier instance of this page still
            // shows the reprint button.
            IsReprintVisible = LastEntryTicketPrintData != null;

            // The can-execute check is evaluated again whenever SelectedArticleInfo changes, and
            // PrintOrPayOnEntry relies on it because it reads the article without a null check.
            PrintOrPayOnEntryCommand = new DependentRelayCommand(PrintOrPayOnEntry, () => SelectedArticleInfo != null, this, nameof(SelectedArticleInfo));
            RePrintCommand = new RelayCommand(RePrint);
        }
        #endregion

        #region Properties
        public ICommand PrintOrPayOnEntryCommand { get; private set; }

        public ICommand RePrintCommand { get; private set; }

        public string RePrintBtnTxt { get; private set; } = LocalizedValues.RePrintTicketBtnTxt;

        private ArticleInfo _selectedArticleInfo;
        public ArticleInfo SelectedArticleInfo
        {
            get => _selectedArticleInfo;
            set => SetProperty(ref _selectedArticleInfo, value);
        }

        private string _printBtnTxt;
        public string PrintBtnTxt
        {
            get => _printBtnTxt;
            set => SetProperty(ref _printBtnTxt, value);
        }

        private bool _isReprintVisible;
        public bool IsReprintVisible
        {
            get => _isReprintVisible;
            set => SetProperty(ref _isReprintVisible, value);
        }

        private BeginPayOnEntryTransactionResponse _beginPayOnEntryTransactionResponse;
        /// <summary>
        /// Set once the pay-on-entry ticket is printed; the page then opens the payment.
        /// </summary>
        public BeginPayOnEntryTransactionResponse BeginPayOnEntryTransactionResponse
        {
            get => _beginPayOnEntryTransactionResponse;
            set => SetProperty(ref _beginPayOnEntryTransactionResponse, value);
        }

        private bool _goBackToLicensePlate;
        /// <summary>
        /// Set once a ticket for a licence plate is printed; the page then returns to the plate
        /// entry for the next car.
        /// </summary>
        public bool GoBackToLicensePlate
        {
            get => _goBackToLicensePlate;
            set => SetProperty(ref _goBackToLicensePlate, value);
        }
        #endregion

        #region MessagingCenter
        public override void Subscribe()
        {
            // The articles list sends the chosen article under the empty message name.
            MessagingCenter.Subscribe<object, ArticleInfo>(this, string.Empty, SetArticle);
        }

        protected override void UnSubscribe()
        {
            MessagingCenter.Unsubscribe<object, ArticleInfo>(this, string.Empty);
        }

        void SetArticle(object sender, ArticleInfo articleInfo)
        {
            SelectedArticleInfo = articleInfo;
            // Stored globally so that the next construction of this view model preselects the same
            // article.
            Common.Current.ArticleInfo = articleInfo;
            SetPrintBtnTxt();
        }
        #endregion

        #region Helper methods
        void SetPrintBtnTxt()
        {
            PrintBtnTxt = SelectedArticleInfo?.ArticleType == ArticleTypeEnum.PayOnEntry ? LocalizedValues.PayOnEntryBtnTxt : LocalizedValues.PrintTicketBtnTxt;
        }

        async void PrintOrPayOnEntry()
        {
            IsBusy = true;
            PrintBtnTxt = LocalizedValues.Printing;

            // Read once so that every request field comes from the same article.
            ArticleInfo article = SelectedArticleInfo;
            ISalesService salesService = DependencyService.Get<ISalesService>();

            if (article.ArticleType == ArticleTypeEnum.PayOnEntry)
            {
                BeginPayOnEntryTransactionRequest request = new BeginPayOnEntryTransactionRequest
                {
                    articleID = article.ArticleId,
                    licensePlate = _licensePlate,
                    prePaymentMode = (PrePaymentModeEnum)article.PrePaymentMode,
                    prePaymentUntil = article.PrePaymentUntil,
                    prePaymentRange = article.PrePaymentRange
                };

                BeginPayOnEntryTransactionResponse response = await salesService.BeginPayOnEntryTransactionAsync(request);
                // Replaces the Printing text before the fault check, so both the error path and
                // the print path show the article's button text again.
                SetPrintBtnTxt();

                if (response.IsFaulted)
                {
                    HandleErrorMessage(response, LocalizedValues.BeginTransactionErrorTxt);
                    return;
                }

                // The payment opens only once the ticket exists on paper.
                Print(response.payOnEntryTransactionInfo.EntryTicketPrintData, LocalizedValues.TicketNotPrinted, () =>
                {
                    BeginPayOnEntryTransactionResponse = response;
                });
            }
            else
            {
                BeginEntryTransactionResponse response = await salesService.BeginEntryTransactionAsync(new BeginEntryTransactionRequest
                {
                    articleID = article.ArticleId,
                    licensePlate = _licensePlate,
                    autoCommit = true
                });
                // Same as above: the article's text returns whether or not the call failed.
                SetPrintBtnTxt();

                if (response.IsFaulted)
                {
                    HandleErrorMessage(response, LocalizedValues.BeginTransactionErrorTxt);
                    return;
                }

                // Counted once the transaction succeeds and before printing, so a ticket whose
                // print fails is still counted.
                Common.Current.CountIssueTickets++;
                // Stored before printing so that a failed print can be repeated from this page or
                // from the licence plate page.
                LastEntryTicketPrintData = response.entryTransactionInfo.EntryTicketPrintData;
                IsReprintVisible = true;

                Print(LastEntryTicketPrintData, LocalizedValues.TicketNotPrinted, () =>
                {
                    // Without a plate the page stays open for the next ticket.
                    if (_licensePlate != null)
                    {
                        GoBackToLicensePlate = true;
                    }
                });
            }
        }

        void RePrint()
        {
            // Reached when no ticket has been issued since the static field was last empty.
            if (LastEntryTicketPrintData == null)
            {
                AlertMessage = HelperClass.CreateErrorAlert(LocalizedValues.CanNotRetrieveAnyTicketTxt);
                return;
            }

            IsBusy = true;
            // No callback is given, so a reprint changes neither the ticket count nor the
            // navigation.
            Print(LastEntryTicketPrintData, LocalizedValues.TicketNotPrinted);
        }
        #endregion
    }
}
