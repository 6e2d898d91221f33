using BaseTerminalInterface;
using PaymentExpressTerminal.Models;
using SkiData.ElectronicPayment;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace PaymentExpressTerminal
{
    /// <summary>
    /// Card-terminal driver for the Payment Express HIT host: each transaction is an Scr posted to
    /// the host, which drives the terminal; the driver then polls Status until the host reports the
    /// transaction complete.
    /// </summary>
    public class Terminal : IBaseTerminal
    {
        private const char ChannelSeparator = ';';
        private const string Purchase = "Purchase";
        private const string Refund = "Refund";
        private const string Status = "Status";

        /// <summary>
        /// Time between two Status polls, and how long a transaction may take in all before the
        /// driver gives up (the cardholder has to present the card and maybe enter a PIN).
        /// </summary>
        private const int PollIntervalMilliseconds = 1000;
        private const int TransactionTimeoutMilliseconds = 120000;
        private const int RequestTimeoutMilliseconds = 30000;

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Scr));

        private string _url;
        private string _user;
        private string _key;
        private string _deviceId;
        private string _currency;

        public event TraceEventHandler Trace;

        /// <summary>
        /// Reads the host url, user and key from the communication channel ("url;user;key") and
        /// keeps the device id, which names the terminal (Station) at the host. False when any of
        /// them is missing or the url is no http(s) address.
        /// </summary>
        public bool BeginInstall(TerminalConfiguration configuration)
        {
            var channel = (configuration.CommunicationChannel ?? string.Empty).Split(ChannelSeparator);
            _url = channel[0].Trim();
            _user = channel.Length > 1 ? channel[1].Trim() : null;
            _key = channel.Length > 2 ? channel[2].Trim() : null;
            _deviceId = configuration.DeviceId;
            _currency = configuration.Currency;

            if (!Uri.TryCreate(_url, UriKind.Absolute, out var url) || (url.Scheme != Uri.UriSchemeHttps && url.Scheme != Uri.UriSchemeHttp)
                || string.IsNullOrEmpty(_user) || string.IsNullOrEmpty(_key) || string.IsNullOrEmpty(_deviceId))
            {
                OnTrace(TraceLevel.Error, "Terminal not installed: an http(s) url, user, key and device id are needed");
                return false;
            }
            OnTrace(TraceLevel.Info, $"Terminal {_deviceId} installed at {_url} ({_currency})");
            return true;
        }

        /// <summary>
        /// A purchase of the amount under a new transaction reference, which the result returns.
        /// </summary>
        public TransactionResult Debit(TransactionData data)
        {
            // A fresh reference for each purchase, 32 characters (the host takes up to 40).
            return Execute(Purchase, data.Amount, Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// HIT has no void, so the referenced transaction is refunded.
        /// </summary>
        public TransactionResult Void(TransactionData data)
        {
            if (string.IsNullOrEmpty(data.ReferenceId))
            {
                OnTrace(TraceLevel.Error, "Refund without a transaction reference");
                return new TransactionResult { Success = false, ReferenceId = data.ReferenceId, OperatorText = "NO TRANSACTION REFERENCE" };
            }
            return Execute(Refund, data.Amount, data.ReferenceId);
        }

        /// <summary>
        /// Sends the transaction, then polls Status with the same reference until the host reports
        /// it complete, a request fails or the timeout passes.
        /// </summary>
        private TransactionResult Execute(string txnType, decimal amount, string txnRef)
        {
            var request = CreateRequest(txnType, txnRef);
            request.Amount = amount.ToString("0.00", CultureInfo.InvariantCulture);
            OnTrace(TraceLevel.Info, $"{txnType} {request.Amount} {_currency}, reference {txnRef}");
            var stopwatch = Stopwatch.StartNew();
            request.Cur = _currency;
            Result<Scr> response = Send(request);

            while (response.IsSuccess && response.Value.Complete != 1)
            {
                if (stopwatch.ElapsedMilliseconds >= TransactionTimeoutMilliseconds)
                {
                    response = new Result<Scr>(new TimeoutException($"{txnType} {txnRef} not complete after {TransactionTimeoutMilliseconds / 1000} s"), "TIMEOUT");
                    break;
                }
                Thread.Sleep(PollIntervalMilliseconds);
                response = Send(CreateRequest(Status, txnRef));
            }

            if (!response.IsSuccess)
            {
                OnTrace(TraceLevel.Error, $"{txnType} {txnRef} failed: {response.Exception?.Message}");
                return new TransactionResult { Success = false, ReferenceId = txnRef, OperatorText = response.ShowErrorMessageText };
            }

            var scr = response.Value;
            var success = scr.Result?.AP == "1";
            var text = OperatorText(scr);
            if (success)
                OnTrace(TraceLevel.Info, $"{txnType} {txnRef} approved: auth code {scr.Result.AC}, host reference {scr.Result.TR}");
            else
                OnTrace(TraceLevel.Error, $"{txnType} {txnRef} not approved: {scr.ReCo} {text}");
            return new TransactionResult { Success = success, ReferenceId = txnRef, OperatorText = text };
        }

        private Scr CreateRequest(string txnType, string txnRef)
        {
            return new Scr(_deviceId, _user, _key)
            {
                TxnType = txnType,
                TxnRef = txnRef
            };
        }

        /// <summary>
        /// The terminal's display lines; the response code when both are empty.
        /// </summary>
        private static string OperatorText(Scr scr)
        {
            var text = $"{scr.DL1} {scr.DL2}".Trim();
            return text.Length > 0 ? text : scr.ReCo;
        }

        /// <summary>
        /// Posts one Scr and reads the host's Scr. An HTTP or network error, or an answer that is
        /// no Scr, gives a failed result.
        /// </summary>
        private Result<Scr> Send(Scr scr)
        {
            try
            {
                var http = (HttpWebRequest)WebRequest.Create(_url);
                http.Method = "POST";
                http.ContentType = "text/xml; charset=utf-8";
                http.Timeout = RequestTimeoutMilliseconds;
                var body = Serialize(scr);
                http.ContentLength = body.Length;
                using (var stream = http.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (var answer = (HttpWebResponse)http.GetResponse())
                using (var stream = answer.GetResponseStream())
                {
                    return new Result<Scr>((Scr)Serializer.Deserialize(stream));
                }
            }
            catch (WebException e)
            {
                // With a response the host answered with an HTTP error; without, it was not reached.
                using (var answer = e.Response as HttpWebResponse)
                {
                    return new Result<Scr>(e, answer != null ? $"HOST ERROR {(int)answer.StatusCode}" : "NO CONNECTION TO HOST");
                }
            }
            catch (InvalidOperationException e)
            {
                // XmlSerializer reports a body that is not an Scr this way.
                return new Result<Scr>(e, "INVALID HOST RESPONSE");
            }
        }

        /// <summary>
        /// UTF-8 without the xsi and xsd namespace declarations XmlSerializer would add.
        /// </summary>
        private static byte[] Serialize(Scr scr)
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            using (var memory = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(memory, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    Serializer.Serialize(writer, scr, namespaces);
                }
                return memory.ToArray();
            }
        }

        private void OnTrace(TraceLevel level, string message)
        {
            Trace?.Invoke(this, new TraceEventArgs(level, message));
        }
    }
}
