// Stand-in for the back office's sales service (/ExternalDeviceWS/V3/SalesService.asmx).
using System;
using System.Linq;
using System.Threading.Tasks;
using SkidataFormsSalesService;
using ArticleTypeEnum = SkidataFormsAuthenticationService.ArticleTypeEnum;

namespace Stubs.Servers
{
    /// <summary>
    /// Entries, payments, validations and transfers of the logged-in device. Every operation the
    /// app calls needs the session of the AuthenticationHeader.
    /// </summary>
    public class SalesService : SalesServicePortBinding
    {
        private readonly BackOffice _backOffice;

        public SalesService(BackOffice backOffice)
        {
            _backOffice = backOffice;
        }

        #region Entry

        /// <summary>
        /// Issues a ticket for a standard article into the device's area. Without autoCommit the
        /// entry waits for CommitTransaction.
        /// </summary>
        public Task<BeginEntryTransactionResponse> BeginEntryTransactionAsync(BeginEntryTransactionRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var article = GetArticle(session, request.articleID);
                if (article.ArticleType != ArticleTypeEnum.Standard)
                {
                    throw new BackOfficeFault("Article " + article.Name + " is paid on entry.");
                }
                var transaction = NewEntry(session, TransactionKind.Entry, article, request.licensePlate);
                if (request.autoCommit)
                {
                    transaction.State = TransactionState.Committed;
                }
                return new BeginEntryTransactionResponse(new EntryTransactionInfo
                {
                    TransactionId = transaction.Id,
                    TransactionDateTime = transaction.Time,
                    EntryTicketPrintData = PrintPages.EntryTicket(_backOffice, transaction),
                    AutoCommited = request.autoCommit,
                    TicketId = transaction.Ticket.Identification
                });
            });
        }

        /// <summary>
        /// No page of the app takes back an issued ticket.
        /// </summary>
        public Task<VoidEntryTransactionResponse> VoidEntryTransactionAsync(VoidEntryTransactionRequest request) => throw new NotSupportedException("No job of the app calls VoidEntryTransaction");

        /// <summary>
        /// Issues a ticket that is paid at once: a flat rate, up to a time, for a number of hours,
        /// or the fee for a lost ticket. Cancelling the transaction voids the ticket.
        /// </summary>
        public Task<BeginPayOnEntryTransactionResponse> BeginPayOnEntryTransactionAsync(BeginPayOnEntryTransactionRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var article = GetArticle(session, request.articleID);
                if (article.ArticleType == ArticleTypeEnum.Standard)
                {
                    throw new BackOfficeFault("Article " + article.Name + " is not paid on entry.");
                }
                var now = DateTime.Now;
                DateTime paidUntil;
                decimal fee;
                switch (request.prePaymentMode)
                {
                    case PrePaymentModeEnum.PaidUntil:
                        paidUntil = request.prePaymentUntil;
                        if (paidUntil <= now)
                        {
                            throw new BackOfficeFault("The prepayment time has passed.");
                        }
                        fee = _backOffice.Fee(now, paidUntil);
                        break;
                    case PrePaymentModeEnum.Range:
                        if (request.prePaymentRange <= 0)
                        {
                            throw new BackOfficeFault("The prepayment range is empty.");
                        }
                        paidUntil = now.AddHours(request.prePaymentRange);
                        fee = _backOffice.Fee(now, paidUntil);
                        break;
                    default:
                        // A flat rate holds for the day; the lost-ticket fee only for leaving now.
                        paidUntil = article.ArticleType == ArticleTypeEnum.LostTicket ? now : now.Date.AddDays(1).AddSeconds(-1);
                        fee = article.Price;
                        break;
                }
                var transaction = NewEntry(session, TransactionKind.PayOnEntry, article, request.licensePlate);
                transaction.Fee = fee;
                transaction.PaidUntil = paidUntil;
                return new BeginPayOnEntryTransactionResponse(new PayOnEntryTransactionInfo
                {
                    TransactionId = transaction.Id,
                    TransactionDateTime = transaction.Time,
                    EntryDateTime = transaction.Ticket.EntryTime,
                    Price = new Money { Amount = transaction.RemainingPrice },
                    EntryTicketPrintData = PrintPages.EntryTicket(_backOffice, transaction),
                    TicketId = transaction.Ticket.Identification
                });
            });
        }

        #endregion

        #region Payment

        /// <summary>
        /// Starts the payment of a ticket on site; its electronic validations are taken off the
        /// price.
        /// </summary>
        public Task<BeginPaymentTransactionResponse> BeginPaymentTransactionAsync(BeginPaymentTransactionRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var ticket = _backOffice.FindTicketOnSite(request.ticketId);
                var transaction = _backOffice.NewTransaction(session, TransactionKind.Payment, ticket);
                transaction.Fee = _backOffice.FeeDue(ticket, transaction.Time);
                transaction.ElectronicValidations.AddRange(ticket.ElectronicValidations);
                return new BeginPaymentTransactionResponse(new PaymentTransactionInfo
                {
                    TransactionId = transaction.Id,
                    TransactionDateTime = transaction.Time,
                    EntryDateTime = ticket.EntryTime,
                    Price = new Money { Amount = transaction.RemainingPrice }
                });
            });
        }

        /// <summary>
        /// Books a validation on an open transaction and answers the price left.
        /// </summary>
        public Task<BookValidationResponse> BookValidationAsync(BookValidationRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var transaction = GetOpenTransaction(request.transactionId);
                var validation = session.Device.Validations.FirstOrDefault(v => v.ValidationId == request.validationId);
                if (validation == null)
                {
                    throw new BackOfficeFault("Unknown validation " + request.validationId + ".");
                }
                if (transaction.Payment != null)
                {
                    throw new BackOfficeFault("The transaction has been paid.");
                }
                if (transaction.Validations.Contains(validation))
                {
                    throw new BackOfficeFault("Validation " + validation.Name + " is already booked.");
                }
                transaction.Validations.Add(validation);
                return new BookValidationResponse(new Money { Amount = transaction.RemainingPrice });
            });
        }

        /// <summary>
        /// Books the payment of the price left on an open transaction. The ticket is then paid up
        /// to now (or, on entry, to the article's time); at a device with ExitAtPayment the car
        /// has left.
        /// </summary>
        public Task<BookPaymentResponse> BookPaymentAsync(BookPaymentRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var transaction = GetOpenTransaction(request.transactionId);
                if (transaction.Kind == TransactionKind.Entry)
                {
                    throw new BackOfficeFault("An entry transaction takes no payment.");
                }
                if (transaction.Payment != null)
                {
                    throw new BackOfficeFault("The transaction has been paid.");
                }
                var amount = request.paymentItem?.Amount?.Amount ?? -1;
                if (amount != transaction.RemainingPrice)
                {
                    throw new BackOfficeFault("The amount " + _backOffice.Money(amount) + " does not match the price " + _backOffice.Money(transaction.RemainingPrice) + ".");
                }
                var ticket = transaction.Ticket;
                var payment = new Payment
                {
                    Transaction = transaction,
                    Item = request.paymentItem,
                    Amount = amount,
                    Time = DateTime.Now,
                    PreviousPaidUntil = ticket.PaidUntil,
                    PreviousState = ticket.State
                };
                transaction.Payment = payment;
                session.Payments.Add(payment);
                ticket.PaidUntil = transaction.Kind == TransactionKind.PayOnEntry ? transaction.PaidUntil : transaction.Time;
                ticket.PaidAmount += amount;
                ticket.ElectronicValidations.RemoveAll(v => transaction.ElectronicValidations.Contains(v));
                if (session.Device.ExitAtPayment && transaction.Kind == TransactionKind.Payment)
                {
                    ticket.State = TicketState.Left;
                }
                if (request.autoCommit)
                {
                    transaction.State = TransactionState.Committed;
                }
                return new BookPaymentResponse(new PaymentInfo
                {
                    CancelationAllowed = session.User.AccessRights.Contains("Cancelation"),
                    ReceiptPrintData = request.getReceipt ? PrintPages.Receipt(_backOffice, transaction) : null
                });
            });
        }

        /// <summary>
        /// Cancels the session's last payment, if it is not cancelled yet, and answers the money to
        /// pay back. The ticket is as before the payment.
        /// </summary>
        public Task<CancelLastPaymentResponse> CancelLastPaymentAsync(CancelLastPaymentRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var payment = session.Payments.LastOrDefault();
                if (payment == null || payment.Cancelled)
                {
                    throw new BackOfficeFault("There is no payment to cancel.");
                }
                payment.Cancelled = true;
                var ticket = payment.Transaction.Ticket;
                ticket.PaidUntil = payment.PreviousPaidUntil;
                ticket.PaidAmount -= payment.Amount;
                ticket.State = payment.PreviousState;
                ticket.ElectronicValidations.AddRange(payment.Transaction.ElectronicValidations);
                if (payment.Transaction.Kind == TransactionKind.PayOnEntry)
                {
                    ticket.State = TicketState.Voided;
                }
                return new CancelLastPaymentResponse(new Money { Amount = payment.Amount });
            });
        }

        /// <summary>
        /// The app books its entries and payments with autoCommit.
        /// </summary>
        public Task<CommitTransactionResponse> CommitTransactionAsync(CommitTransactionRequest request) => throw new NotSupportedException("No job of the app calls CommitTransaction");

        /// <summary>
        /// Drops an open transaction; a ticket issued by it is voided.
        /// </summary>
        public Task<CancelTransactionResponse> CancelTransactionAsync(CancelTransactionRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var transaction = GetOpenTransaction(request.transactionId);
                if (transaction.Payment != null)
                {
                    throw new BackOfficeFault("The transaction has been paid.");
                }
                transaction.State = TransactionState.Cancelled;
                if (transaction.Kind != TransactionKind.Payment)
                {
                    transaction.Ticket.State = TicketState.Voided;
                }
                return new CancelTransactionResponse();
            });
        }

        #endregion

        #region Validation and transfer

        /// <summary>
        /// Puts an electronic validation on a ticket; the next payment takes it off the price.
        /// </summary>
        public Task<InsertElectronicValidationResponse> InsertElectronicValidationAsync(InsertElectronicValidationRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var validation = session.Device.ElectronicValidations.FirstOrDefault(v => v.ValidationId == request.validationId);
                if (validation == null)
                {
                    throw new BackOfficeFault("Unknown validation " + request.validationId + ".");
                }
                var ticket = _backOffice.FindTicketOnSite(request.ticketId);
                if (ticket.ElectronicValidations.Contains(validation))
                {
                    throw new BackOfficeFault("Validation " + validation.Name + " is already on ticket " + ticket.Name + ".");
                }
                ticket.ElectronicValidations.Add(validation);
                session.ElectronicValidations++;
                return new InsertElectronicValidationResponse();
            });
        }

        /// <summary>
        /// Moves a car from the device's transfer-from area into its area.
        /// </summary>
        public Task<ExecuteTransferResponse> ExecuteTransferAsync(ExecuteTransferRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
            {
                var ticket = _backOffice.FindTicketOnSite(request.ticketId);
                if (ticket.AreaName != session.Device.TransferFromAreaName)
                {
                    throw new BackOfficeFault("Ticket " + ticket.Name + " is in area " + ticket.AreaName + ", not in " + session.Device.TransferFromAreaName + ".");
                }
                session.Transfers.Add(new Transfer { Ticket = ticket });
                ticket.AreaName = session.Device.AreaName;
                return new ExecuteTransferResponse();
            });
        }

        /// <summary>
        /// No page of the app cancels a transfer.
        /// </summary>
        public Task<CancelLastTransferResponse> CancelLastTransferAsync(CancelLastTransferRequest request) => throw new NotSupportedException("No job of the app calls CancelLastTransfer");

        #endregion

        #region Print data

        /// <summary>
        /// The app prints the tickets and receipts that the entries and payments answer.
        /// </summary>
        public Task<GetReceiptResponse> GetReceiptAsync(GetReceiptRequest request) => throw new NotSupportedException("No job of the app calls GetReceipt");

        /// <summary>
        /// The app prints the tickets and receipts that the entries and payments answer.
        /// </summary>
        public Task<GetReceiptByIdentificationResponse> GetReceiptByIdentificationAsync(GetReceiptByIdentificationRequest request) => throw new NotSupportedException("No job of the app calls GetReceiptByIdentification");

        /// <summary>
        /// What is known of a ticket now: entry, area, payments, validations, the amount due.
        /// </summary>
        public Task<ReadCardResponse> ReadCardAsync(ReadCardRequest request)
        {
            return Run(request.AuthenticationHeader, session =>
                new ReadCardResponse(PrintPages.TicketInformation(_backOffice, _backOffice.FindTicket(request.ticketId), session.Device)));
        }

        #endregion

        #region Events

        /// <summary>
        /// The app stores no events.
        /// </summary>
        public Task<StoreEventResponse> StoreEventAsync(StoreEventRequest request) => throw new NotSupportedException("No job of the app calls StoreEvent");

        /// <summary>
        /// The app stores no events.
        /// </summary>
        public Task<StoreSystemEventResponse> StoreSystemEventAsync(StoreSystemEventRequest request) => throw new NotSupportedException("No job of the app calls StoreSystemEvent");

        #endregion

        #region Helper methods

        /// <summary>
        /// Runs an operation for the header's session, one operation at a time.
        /// </summary>
        private Task<T> Run<T>(AuthenticationHeader header, Func<Session, T> operation)
        {
            lock (_backOffice)
            {
                return Task.FromResult(operation(_backOffice.GetSession(header?.SessionId)));
            }
        }

        private static ArticleData GetArticle(Session session, int articleId)
        {
            var article = session.Device.Articles.FirstOrDefault(a => a.ArticleId == articleId);
            if (article == null)
            {
                throw new BackOfficeFault("Unknown article " + articleId + ".");
            }
            return article;
        }

        private Transaction GetOpenTransaction(string transactionId)
        {
            var transaction = _backOffice.GetTransaction(transactionId);
            if (transaction.State != TransactionState.Open)
            {
                throw new BackOfficeFault("Transaction " + transaction.Id + " is " + transaction.State.ToString().ToLowerInvariant() + ".");
            }
            return transaction;
        }

        /// <summary>
        /// A new ticket entering the device's area now, with the transaction that issues it.
        /// </summary>
        private Transaction NewEntry(Session session, TransactionKind kind, ArticleData article, string licensePlate)
        {
            var now = DateTime.Now;
            var ticket = new Ticket
            {
                Barcode = _backOffice.NewTicketNumber(session.Device, now),
                LicensePlate = string.IsNullOrWhiteSpace(licensePlate) ? null : licensePlate.Trim(),
                AreaName = session.Device.AreaName,
                ArticleName = article.Name,
                EntryTime = now
            };
            _backOffice.Tickets.Add(ticket);
            var transaction = _backOffice.NewTransaction(session, kind, ticket);
            transaction.Article = article;
            return transaction;
        }

        #endregion
    }
}
