// Stand-in for the Payment Express HIT host (POST /pxmi3/pos.aspx, Scr XML) that drives the card terminal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using PaymentExpressTerminal.Models;

namespace Stubs.Servers
{
    /// <summary>
    /// Keeps the transactions in memory by TxnRef. A Purchase is approved once it has been polled
    /// with Status PollsToComplete times; an amount above the card limit (PaymentHost:CardLimit) is
    /// declined. A Refund of an approved, not yet refunded purchase with that TxnRef runs the same
    /// way, whatever its amount. Wrong user or key, an unknown TxnRef and an unusable request are
    /// refused at once.
    /// </summary>
    public static class PaymentHost
    {
        private const int PollsToComplete = 2;

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Scr));
        private static readonly Dictionary<string, Transaction> Transactions = new Dictionary<string, Transaction>();
        private static int _sequence;

        private class Transaction
        {
            public string TxnType;
            public decimal Amount;
            public string Cur;
            public int Polls;
            public bool Approved;
            public string AuthCode;
            public string HostReference;
        }

        /// <summary>
        /// Maps the host. Configuration: PaymentHost:User and PaymentHost:Key, the credentials the
        /// terminal settings must carry, and PaymentHost:CardLimit, the largest amount a Purchase
        /// is approved for.
        /// </summary>
        public static void MapPaymentHost(this WebApplication app)
        {
            app.MapPost("/pxmi3/pos.aspx", async (HttpContext context) =>
            {
                var body = await new StreamReader(context.Request.Body, Encoding.UTF8).ReadToEndAsync();
                Scr request;
                try
                {
                    request = (Scr)Serializer.Deserialize(new StringReader(body));
                }
                catch (InvalidOperationException)
                {
                    context.Response.StatusCode = StatusCodes.Status400BadRequest;
                    return;
                }

                Scr answer;
                if (string.IsNullOrEmpty(request.user) || request.user != app.Configuration["PaymentHost:User"] || request.key != app.Configuration["PaymentHost:Key"])
                    answer = Refused(request, "IK", "INVALID USER", "OR KEY");
                else
                    lock (Transactions)
                        answer = Answer(request, app.Configuration.GetValue<decimal>("PaymentHost:CardLimit"));

                context.Response.ContentType = "text/xml; charset=utf-8";
                await context.Response.WriteAsync(Serialize(answer), Encoding.UTF8);
            });
        }

        private static Scr Answer(Scr request, decimal cardLimit)
        {
            if (string.IsNullOrEmpty(request.TxnRef) || request.TxnRef.Length > 40)
                return Refused(request, "PE", "INVALID", "TXNREF");

            Transactions.TryGetValue(request.TxnRef, out var transaction);
            switch (request.TxnType)
            {
                case "Purchase":
                    if (transaction != null)
                        return Refused(request, "PC", "EXISTING TXN", "REFERENCE USED");
                    if (!TryAmount(request.Amount, out var amount))
                        return Refused(request, "PA", "INVALID", "AMOUNT");
                    transaction = new Transaction { TxnType = "Purchase", Amount = amount, Cur = request.Cur };
                    Transactions[request.TxnRef] = transaction;
                    return State(request.TxnRef, transaction);

                case "Refund":
                    if (transaction == null)
                        return Refused(request, "PJ", "TXN NOT FOUND", null);
                    if (transaction.TxnType != "Purchase" || transaction.Polls < PollsToComplete || !transaction.Approved)
                        return Refused(request, "RF", "REFUND", "NOT ALLOWED");
                    if (!TryAmount(request.Amount, out amount) || amount > transaction.Amount)
                        return Refused(request, "PA", "INVALID", "AMOUNT");
                    transaction.TxnType = "Refund";
                    transaction.Amount = amount;
                    transaction.Polls = 0;
                    return State(request.TxnRef, transaction);

                case "Status":
                    if (transaction == null)
                        return Refused(request, "PJ", "TXN NOT FOUND", null);
                    if (transaction.Polls < PollsToComplete && ++transaction.Polls == PollsToComplete)
                        Complete(transaction, cardLimit);
                    return State(request.TxnRef, transaction);

                default:
                    return Refused(request, "PT", "INVALID", "TXNTYPE");
            }
        }

        /// <summary>
        /// Decides the outcome when the last poll completes the transaction.
        /// </summary>
        private static void Complete(Transaction transaction, decimal cardLimit)
        {
            transaction.Approved = transaction.TxnType == "Refund" || transaction.Amount <= cardLimit;
            if (transaction.Approved)
            {
                _sequence++;
                transaction.AuthCode = _sequence.ToString("D6", CultureInfo.InvariantCulture);
                transaction.HostReference = _sequence.ToString("x16", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The transaction as the host sees it: in progress with the terminal's prompt and an
        /// enabled cancel button, or complete with its Result.
        /// </summary>
        private static Scr State(string txnRef, Transaction transaction)
        {
            var scr = new Scr
            {
                TxnType = "Status",
                TxnRef = txnRef,
                Cur = transaction.Cur,
                Amount = transaction.Amount.ToString("0.00", CultureInfo.InvariantCulture),
                ReCo = string.Empty,
                DL2 = string.Empty,
                B1 = new B1 { en = 0, Label = string.Empty },
                B2 = new B2 { en = 0, Label = string.Empty }
            };
            if (transaction.Polls < PollsToComplete)
            {
                scr.StatusId = 4;
                scr.TxnStatusId = 5;
                scr.Complete = 0;
                scr.DL1 = transaction.Polls == 0 ? "PRESENT CARD" : "PROCESSING";
                scr.B2 = new B2 { en = 1, Label = "CANCEL" };
                return scr;
            }
            scr.StatusId = 6;
            scr.TxnStatusId = 8;
            scr.Complete = 1;
            if (transaction.Approved)
            {
                scr.ReCo = "00";
                scr.DL1 = transaction.TxnType == "Refund" ? "REFUND" : "APPROVED";
                scr.DL2 = transaction.TxnType == "Refund" ? "ACCEPTED" : string.Empty;
                scr.Result = new Result { AP = "1", AC = transaction.AuthCode, TR = transaction.HostReference, RC = "00" };
            }
            else
            {
                scr.ReCo = "51";
                scr.DL1 = "DECLINED";
                scr.Result = new Result { AP = "0", RC = "51" };
            }
            return scr;
        }

        /// <summary>
        /// A request the host does not take on: complete at once, with the reason on the display.
        /// </summary>
        private static Scr Refused(Scr request, string reCo, string dl1, string dl2)
        {
            return new Scr
            {
                TxnType = request.TxnType,
                TxnRef = request.TxnRef,
                Complete = 1,
                ReCo = reCo,
                DL1 = dl1,
                DL2 = dl2 ?? string.Empty
            };
        }

        private static bool TryAmount(string text, out decimal amount)
        {
            return decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount) && amount > 0;
        }

        private static string Serialize(Scr scr)
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                Serializer.Serialize(writer, scr, namespaces);
            }
            return text.ToString();
        }
    }
}
