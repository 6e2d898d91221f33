// Stand-in for the back office's state: sessions, tickets, transactions, payments and transfers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MobileGate.Constants;
using SkidataFormsSalesService;

namespace Stubs.Servers
{
    /// <summary>
    /// The in-memory state shared by the services. Callers lock the instance around each
    /// operation.
    /// </summary>
    public class BackOffice
    {
        private readonly TimeSpan _sessionLifetime;
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly Dictionary<string, Transaction> _transactions = new Dictionary<string, Transaction>();
        private int _ticketSequence;
        private int _transactionSequence;

        public BackOffice(BackOfficeData data, TimeSpan sessionLifetime)
        {
            Data = data;
            _sessionLifetime = sessionLifetime;
            var now = DateTime.Now;
            foreach (var seed in data.TicketsOnSite)
            {
                Tickets.Add(new Ticket
                {
                    Barcode = seed.Barcode,
                    ExternalCardSystemId = seed.ExternalCardSystemId,
                    CardNumber = seed.CardNumber,
                    LicensePlate = seed.LicensePlate,
                    AreaName = seed.AreaName,
                    EntryTime = now.AddMinutes(-seed.EnteredMinutesAgo)
                });
            }
        }

        public BackOfficeData Data { get; }

        public List<Ticket> Tickets { get; } = new List<Ticket>();

        #region Sessions

        public Session OpenSession(UserData user, DeviceData device)
        {
            var session = new Session
            {
                Id = Guid.NewGuid().ToString("N"),
                User = user,
                Device = device,
                LoginTime = DateTime.Now,
                LastUse = DateTime.Now
            };
            _sessions[session.Id] = session;
            return session;
        }

        /// <summary>
        /// The session of a request header. Each use keeps it alive for another lifetime; an
        /// unknown or idle-expired id is refused with ServerErrorConstant.SessionInvalid.
        /// </summary>
        public Session GetSession(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId) || !_sessions.TryGetValue(sessionId, out var session))
            {
                throw new BackOfficeFault(ServerErrorConstant.SessionInvalid);
            }
            if (DateTime.Now - session.LastUse > _sessionLifetime)
            {
                _sessions.Remove(sessionId);
                throw new BackOfficeFault(ServerErrorConstant.SessionInvalid);
            }
            session.LastUse = DateTime.Now;
            return session;
        }

        public void CloseSession(Session session)
        {
            _sessions.Remove(session.Id);
        }

        #endregion

        #region Tickets and transactions

        /// <summary>
        /// A new ticket number: the device id, the date and a running number, 16 digits (even, for
        /// Interleaved 2 of 5).
        /// </summary>
        public string NewTicketNumber(DeviceData device, DateTime time)
        {
            _ticketSequence++;
            return string.Format(CultureInfo.InvariantCulture, "{0:D4}{1:yyMMdd}{2:D6}", device.DeviceId, time, _ticketSequence);
        }

        public Transaction NewTransaction(Session session, TransactionKind kind, Ticket ticket)
        {
            _transactionSequence++;
            var transaction = new Transaction
            {
                Id = string.Format(CultureInfo.InvariantCulture, "{0}-{1:D6}", session.Device.DeviceId, _transactionSequence),
                Kind = kind,
                Session = session,
                Ticket = ticket,
                Time = DateTime.Now
            };
            _transactions[transaction.Id] = transaction;
            session.Transactions.Add(transaction);
            return transaction;
        }

        public Transaction GetTransaction(string transactionId)
        {
            if (transactionId == null || !_transactions.TryGetValue(transactionId, out var transaction))
            {
                throw new BackOfficeFault("Unknown transaction.");
            }
            return transaction;
        }

        /// <summary>
        /// The ticket an identification names, whatever its state. Barcodes match the ticket
        /// number, licence plates the latest ticket with that plate still on site (spaces, dashes
        /// and case ignored), generic ids an external card by its system and number.
        /// </summary>
        public Ticket FindTicket(Identification id)
        {
            Ticket ticket = null;
            switch (id)
            {
                case BarcodeIdentification barcode:
                    ticket = Tickets.LastOrDefault(t => t.Barcode != null && t.Barcode == barcode.Identificator?.Trim());
                    break;
                case LicensePlateIdentification plate:
                    var wanted = NormalizePlate(plate.LicenseNo);
                    ticket = Tickets.LastOrDefault(t => t.State == TicketState.OnSite && wanted.Length > 0 && NormalizePlate(t.LicensePlate) == wanted);
                    break;
                case GenericIdentification card:
                    ticket = Tickets.LastOrDefault(t => t.CardNumber != null && t.ExternalCardSystemId == card.ExternalCardSystemId && t.CardNumber == card.Identificator?.Trim());
                    break;
            }
            if (ticket == null || ticket.State == TicketState.Voided)
            {
                throw new BackOfficeFault("Unknown ticket.");
            }
            return ticket;
        }

        /// <summary>
        /// As FindTicket, for a car that must still be on site.
        /// </summary>
        public Ticket FindTicketOnSite(Identification id)
        {
            var ticket = FindTicket(id);
            if (ticket.State == TicketState.Left)
            {
                throw new BackOfficeFault("Ticket " + ticket.Name + " has already left.");
            }
            return ticket;
        }

        private static string NormalizePlate(string plate)
        {
            return new string((plate ?? string.Empty).Where(char.IsLetterOrDigit).Select(char.ToUpperInvariant).ToArray());
        }

        #endregion

        #region Prices

        /// <summary>
        /// The parking fee from one time to another: each started hour, a day at most the daily
        /// maximum.
        /// </summary>
        public decimal Fee(DateTime from, DateTime to)
        {
            var minutes = (to - from).TotalMinutes;
            if (minutes <= 0)
            {
                return 0;
            }
            var days = (int)(minutes / (24 * 60));
            var startedHours = (int)Math.Ceiling((minutes - days * 24 * 60) / 60);
            var tariff = Data.Tariff;
            return days * tariff.DailyMaximum + Math.Min(startedHours * tariff.PricePerStartedHour, tariff.DailyMaximum);
        }

        /// <summary>
        /// What the ticket owes now: the fee since entry, or, once paid, nothing within the grace
        /// time and otherwise the fee since the time it was paid up to.
        /// </summary>
        public decimal FeeDue(Ticket ticket, DateTime now)
        {
            if (ticket.PaidUntil == null)
            {
                return Fee(ticket.EntryTime, now);
            }
            if (now <= ticket.PaidUntil.Value.AddMinutes(Data.Tariff.GraceMinutes))
            {
                return 0;
            }
            return Fee(ticket.PaidUntil.Value, now);
        }

        /// <summary>
        /// What a validation takes off a price: its amount and its percentage of the price.
        /// </summary>
        public static decimal Reduction(ValidationData validation, decimal price)
        {
            return validation.Amount + Math.Round(price * validation.Percent / 100, 2);
        }

        #endregion

        #region Formatting

        public string Money(decimal amount)
        {
            return Data.Culture.CurrencySymbol + " " + amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public string DateTimeText(DateTime time)
        {
            return time.ToString(Data.Culture.ShortDatePattern + " " + Data.Culture.ShortTimePattern, CultureInfo.InvariantCulture);
        }

        public static string Duration(TimeSpan duration)
        {
            if (duration < TimeSpan.Zero)
            {
                duration = TimeSpan.Zero;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0} h {1:D2} min", (int)duration.TotalHours, duration.Minutes);
        }

        #endregion
    }

    /// <summary>
    /// A fault the back office answers with; its message goes into the SOAP fault's detail.
    /// </summary>
    public class BackOfficeFault : Exception
    {
        public BackOfficeFault(string message) : base(message)
        {
        }
    }

    public class Session
    {
        public string Id { get; set; }

        public UserData User { get; set; }

        public DeviceData Device { get; set; }

        public DateTime LoginTime { get; set; }

        public DateTime LastUse { get; set; }

        public List<Transaction> Transactions { get; } = new List<Transaction>();

        public List<Payment> Payments { get; } = new List<Payment>();

        public List<Transfer> Transfers { get; } = new List<Transfer>();

        public int ElectronicValidations { get; set; }

        public string UserName => User.FirstName + " " + User.LastName;
    }

    public enum TicketState
    {
        OnSite,
        Left,
        Voided
    }

    public class Ticket
    {
        public string Barcode { get; set; }

        public int ExternalCardSystemId { get; set; }

        public string CardNumber { get; set; }

        public string LicensePlate { get; set; }

        public string AreaName { get; set; }

        public string ArticleName { get; set; }

        public DateTime EntryTime { get; set; }

        /// <summary>
        /// Set once the ticket has been paid: the time it is paid up to.
        /// </summary>
        public DateTime? PaidUntil { get; set; }

        public decimal PaidAmount { get; set; }

        public TicketState State { get; set; }

        /// <summary>
        /// Electronic validations inserted and not yet used by a payment.
        /// </summary>
        public List<ValidationData> ElectronicValidations { get; } = new List<ValidationData>();

        public string Name => Barcode ?? CardNumber;

        public Identification Identification => Barcode != null
            ? (Identification)new BarcodeIdentification { Identificator = Barcode, Symbology = BarcodeSymbologyEnum.Interleaved_2Of5 }
            : new GenericIdentification { Identificator = CardNumber, ExternalCardSystemId = ExternalCardSystemId };
    }

    public enum TransactionKind
    {
        Entry,
        Payment,
        PayOnEntry
    }

    public enum TransactionState
    {
        Open,
        Committed,
        Cancelled
    }

    public class Transaction
    {
        public string Id { get; set; }

        public TransactionKind Kind { get; set; }

        public TransactionState State { get; set; }

        public Session Session { get; set; }

        public Ticket Ticket { get; set; }

        public ArticleData Article { get; set; }

        public DateTime Time { get; set; }

        /// <summary>
        /// The fee before validations.
        /// </summary>
        public decimal Fee { get; set; }

        /// <summary>
        /// For a payment on entry: the time the payment pays the ticket up to.
        /// </summary>
        public DateTime PaidUntil { get; set; }

        /// <summary>
        /// The ticket's electronic validations when the payment began.
        /// </summary>
        public List<ValidationData> ElectronicValidations { get; } = new List<ValidationData>();

        /// <summary>
        /// The validations booked on the transaction.
        /// </summary>
        public List<ValidationData> Validations { get; } = new List<ValidationData>();

        public Payment Payment { get; set; }

        public decimal RemainingPrice => Math.Max(0, Fee - ElectronicValidations.Concat(Validations).Sum(v => BackOffice.Reduction(v, Fee)));
    }

    public class Payment
    {
        public Transaction Transaction { get; set; }

        public PaymentItem Item { get; set; }

        public decimal Amount { get; set; }

        public DateTime Time { get; set; }

        public bool Cancelled { get; set; }

        /// <summary>
        /// The ticket's state before the payment, restored when it is cancelled.
        /// </summary>
        public DateTime? PreviousPaidUntil { get; set; }

        public TicketState PreviousState { get; set; }

        public string Method => Item is CreditCardPaymentItem ? "Credit card" : Item is RespitePaymentItem ? "Respite" : "Cash";
    }

    public class Transfer
    {
        public Ticket Ticket { get; set; }
    }
}
