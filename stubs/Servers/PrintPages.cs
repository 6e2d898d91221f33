// Stand-in for the back office's print layouts: entry tickets, receipts, ticket information and the shift-end page.
using System;
using System.Collections.Generic;
using System.Linq;
using SkidataFormsSalesService;
using Auth = SkidataFormsAuthenticationService;

namespace Stubs.Servers
{
    /// <summary>
    /// Builds the print pages from the back office's state. A page is a row list: a centred title
    /// alone on its line, or a label on the left with its value on the right, each row ended by a
    /// new line.
    /// </summary>
    public class PrintPages
    {
        private const int LeftPosition = 10;

        private readonly List<PrintObject> _objects = new List<PrintObject>();

        #region Pages

        /// <summary>
        /// The ticket handed out at entry; for a payment on entry with its price and validity.
        /// </summary>
        public static PrintPage[] EntryTicket(BackOffice backOffice, Transaction transaction)
        {
            var ticket = transaction.Ticket;
            var page = new PrintPages();
            page.Title(backOffice.Data.OperatorName, FontSizeEnum.Large);
            page.Title(ticket.AreaName, FontSizeEnum.Normal);
            page.NewLine();
            page.Title(transaction.Article.ArticleType == Auth.ArticleTypeEnum.LostTicket ? "Replacement ticket" : "Entry ticket", FontSizeEnum.XLarge);
            page.NewLine();
            page.Row("Entry", backOffice.DateTimeText(ticket.EntryTime));
            page.Row("Article", transaction.Article.Name);
            if (!string.IsNullOrEmpty(ticket.LicensePlate))
            {
                page.Row("License plate", ticket.LicensePlate);
            }
            if (transaction.Kind == TransactionKind.PayOnEntry)
            {
                page.Row("Price", backOffice.Money(transaction.Fee));
                page.Row("Paid until", backOffice.DateTimeText(transaction.PaidUntil));
            }
            page.NewLine();
            page.Barcode(ticket.Barcode);
            page.Title(ticket.Barcode, FontSizeEnum.Small);
            return page.Pages();
        }

        /// <summary>
        /// The receipt of a transaction's payment.
        /// </summary>
        public static PrintPage[] Receipt(BackOffice backOffice, Transaction transaction)
        {
            var ticket = transaction.Ticket;
            var payment = transaction.Payment;
            var page = new PrintPages();
            page.Title(backOffice.Data.OperatorName, FontSizeEnum.Large);
            page.Title(transaction.Session.Device.AreaName, FontSizeEnum.Normal);
            page.NewLine();
            page.Title("Receipt", FontSizeEnum.XLarge);
            page.NewLine();
            page.Row(ticket.Barcode != null ? "Ticket" : "Card", ticket.Name);
            if (!string.IsNullOrEmpty(ticket.LicensePlate))
            {
                page.Row("License plate", ticket.LicensePlate);
            }
            page.Row("Entry", backOffice.DateTimeText(ticket.EntryTime));
            page.Row("Payment", backOffice.DateTimeText(payment.Time));
            if (transaction.Kind == TransactionKind.Payment)
            {
                page.Row("Parking time", BackOffice.Duration(transaction.Time - (payment.PreviousPaidUntil ?? ticket.EntryTime)));
            }
            else
            {
                page.Row("Article", transaction.Article.Name);
            }
            page.Row("Parking fee", backOffice.Money(transaction.Fee));
            foreach (var validation in transaction.ElectronicValidations.Concat(transaction.Validations))
            {
                page.Row(validation.Name, "- " + backOffice.Money(BackOffice.Reduction(validation, transaction.Fee)));
            }
            page.Row("Paid (" + payment.Method + ")", backOffice.Money(payment.Amount));
            if (payment.Item is RespitePaymentItem respite)
            {
                page.Row("Customer", respite.Name);
            }
            page.Row(transaction.Kind == TransactionKind.Payment ? "Leave by" : "Paid until",
                backOffice.DateTimeText(transaction.Kind == TransactionKind.Payment ? payment.Time.AddMinutes(backOffice.Data.Tariff.GraceMinutes) : transaction.PaidUntil));
            page.NewLine();
            page.Row("Device", transaction.Session.Device.DeviceName);
            page.Row("Operator", transaction.Session.UserName);
            page.NewLine();
            page.Title("Thank you for your visit", FontSizeEnum.Small);
            return page.Pages();
        }

        /// <summary>
        /// What the back office knows of a ticket now.
        /// </summary>
        public static PrintPage[] TicketInformation(BackOffice backOffice, Ticket ticket, DeviceData device)
        {
            var now = DateTime.Now;
            var page = new PrintPages();
            page.Title("Ticket information", FontSizeEnum.Large);
            page.NewLine();
            if (ticket.Barcode != null)
            {
                page.Row("Ticket", ticket.Barcode);
            }
            else
            {
                var system = device.ExternalCardSystems.FirstOrDefault(s => s.ExternalCardSystemId == ticket.ExternalCardSystemId);
                page.Row(system?.Name ?? "Card", ticket.CardNumber);
            }
            if (!string.IsNullOrEmpty(ticket.LicensePlate))
            {
                page.Row("License plate", ticket.LicensePlate);
            }
            if (ticket.ArticleName != null)
            {
                page.Row("Article", ticket.ArticleName);
            }
            page.Row("Area", ticket.AreaName);
            page.Row("Entry", backOffice.DateTimeText(ticket.EntryTime));
            page.Row("Parking time", BackOffice.Duration(now - ticket.EntryTime));
            page.Row("State", ticket.State == TicketState.Left ? "Left" : ticket.PaidUntil != null ? "Paid" : "Not paid");
            if (ticket.PaidUntil != null)
            {
                page.Row("Paid", backOffice.Money(ticket.PaidAmount));
                page.Row("Paid until", backOffice.DateTimeText(ticket.PaidUntil.Value));
            }
            foreach (var validation in ticket.ElectronicValidations)
            {
                page.Row("Validation", validation.Name);
            }
            if (ticket.State == TicketState.OnSite)
            {
                var fee = backOffice.FeeDue(ticket, now);
                var due = Math.Max(0, fee - ticket.ElectronicValidations.Sum(v => BackOffice.Reduction(v, fee)));
                page.Row("Amount due", backOffice.Money(due));
            }
            return page.Pages();
        }

        /// <summary>
        /// The totals of a session, printed at logout.
        /// </summary>
        public static PrintPage[] ShiftEnd(BackOffice backOffice, Session session)
        {
            var payments = session.Payments.Where(p => !p.Cancelled).ToList();
            var cancelled = session.Payments.Where(p => p.Cancelled).ToList();
            var page = new PrintPages();
            page.Title(backOffice.Data.OperatorName, FontSizeEnum.Large);
            page.Title("Shift end", FontSizeEnum.XLarge);
            page.NewLine();
            page.Row("Operator", session.UserName);
            page.Row("Device", session.Device.DeviceName);
            page.Row("Login", backOffice.DateTimeText(session.LoginTime));
            page.Row("Logout", backOffice.DateTimeText(DateTime.Now));
            page.NewLine();
            page.Row("Entry tickets", session.Transactions.Count(t => t.Kind != TransactionKind.Payment && t.State != TransactionState.Cancelled && t.Ticket.State != TicketState.Voided).ToString());
            page.Row("Payments", payments.Count.ToString());
            foreach (var method in new[] { "Cash", "Credit card", "Respite" })
            {
                page.Row(method, backOffice.Money(payments.Where(p => p.Method == method).Sum(p => p.Amount)));
            }
            page.Row("Cancelled payments", cancelled.Count + " / " + backOffice.Money(cancelled.Sum(p => p.Amount)));
            page.Row("Validations", payments.Sum(p => p.Transaction.Validations.Count).ToString());
            page.Row("Electronic validations", session.ElectronicValidations.ToString());
            page.Row("Transfers", session.Transfers.Count.ToString());
            page.NewLine();
            page.Row("Total", backOffice.Money(payments.Sum(p => p.Amount)));
            return page.Pages();
        }

        /// <summary>
        /// The same pages as the authentication service's print types.
        /// </summary>
        public static Auth.PrintPage[] ToAuthentication(PrintPage[] pages)
        {
            return pages.Select(page => new Auth.PrintPage
            {
                PrintObjects = page.PrintObjects.Select(item =>
                {
                    switch (item)
                    {
                        case PrintText text:
                            return new Auth.PrintText { Position = text.Position, Text = text.Text, FontSize = (Auth.FontSizeEnum)text.FontSize, Alignment = (Auth.AlignmentEnum)text.Alignment };
                        case PrintBarcode barcode:
                            return new Auth.PrintBarcode { Position = barcode.Position, BarcodeValue = barcode.BarcodeValue };
                        default:
                            return (Auth.PrintObject)new Auth.PrintNewLine();
                    }
                }).ToArray()
            }).ToArray();
        }

        #endregion

        #region Rows

        private void Title(string text, FontSizeEnum fontSize)
        {
            _objects.Add(new PrintText { Position = 0, Text = text, FontSize = fontSize, Alignment = AlignmentEnum.Center });
            NewLine();
        }

        private void Row(string label, string value)
        {
            _objects.Add(new PrintText { Position = LeftPosition, Text = label, FontSize = FontSizeEnum.Normal, Alignment = AlignmentEnum.Left });
            _objects.Add(new PrintText { Position = 0, Text = value ?? string.Empty, FontSize = FontSizeEnum.Normal, Alignment = AlignmentEnum.Right });
            NewLine();
        }

        private void Barcode(string value)
        {
            _objects.Add(new PrintBarcode { Position = LeftPosition, BarcodeValue = value });
            NewLine();
        }

        private void NewLine()
        {
            _objects.Add(new PrintNewLine());
        }

        private PrintPage[] Pages()
        {
            return new[] { new PrintPage { PrintObjects = _objects.ToArray() } };
        }

        #endregion
    }
}
