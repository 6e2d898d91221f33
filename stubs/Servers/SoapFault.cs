// Stand-in for the back office's SOAP faults: the message both as faultstring and as <detail><Fault><Message>.
using System;
using System.Reflection;
using System.ServiceModel.Channels;
using System.Xml;
using Microsoft.Extensions.Logging;
using SoapCore;
using SoapCore.Extensibility;

namespace Stubs.Servers
{
    /// <summary>
    /// Writes every exception of an operation as a SOAP 1.1 fault whose detail holds
    /// &lt;Fault&gt;&lt;Message&gt;text&lt;/Message&gt;&lt;/Fault&gt; with no namespace in scope, the shape
    /// the app reads its error text from.
    /// </summary>
    public class SoapFault : IFaultExceptionTransformer
    {
        private const string EnvelopeNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly ILogger<SoapFault> _logger;

        public SoapFault(ILogger<SoapFault> logger)
        {
            _logger = logger;
        }

        public Message ProvideFault(Exception exception, MessageVersion messageVersion, Message requestMessage, ConcurrentXmlNamespaceLookup xmlNamespaceManager)
        {
            while ((exception is TargetInvocationException || exception is AggregateException) && exception.InnerException != null)
            {
                exception = exception.InnerException;
            }
            if (exception is BackOfficeFault)
            {
                _logger.LogInformation("Fault: {Message}", exception.Message);
            }
            else
            {
                _logger.LogError(exception, "Operation failed");
            }
            return Message.CreateMessage(messageVersion, null, new FaultWriter(exception is BackOfficeFault ? "Client" : "Server", exception.Message));
        }

        private class FaultWriter : BodyWriter
        {
            private readonly string _code;
            private readonly string _text;

            public FaultWriter(string code, string text) : base(true)
            {
                _code = code;
                _text = text;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement("Fault", EnvelopeNamespace);
                writer.WriteStartElement("faultcode", string.Empty);
                writer.WriteQualifiedName(_code, EnvelopeNamespace);
                writer.WriteEndElement();
                writer.WriteElementString("faultstring", string.Empty, _text);
                writer.WriteStartElement("detail", string.Empty);
                writer.WriteStartElement("Fault", string.Empty);
                writer.WriteElementString("Message", string.Empty, _text);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
