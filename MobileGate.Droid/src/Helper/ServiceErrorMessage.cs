/*
 * Turns an exception into a short message, choosing the text by the exception's exact runtime
 * type: the Message element inside a SOAP fault's detail, the socket error behind a web request
 * failure, or otherwise the exception's own message. A non-blank result comes back prefixed with a
 * newline.
 */
using System;
using MobileGate.Helper;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Net;

namespace MobileGate.Droid.Helper
{
    public class ServiceErrorMessage
    {
        public static string GetMessage(Exception e)
        {
            string NewLine = "\n";
            string BakMsg = String.Empty;
            // The comparison is on the exact type, so a subclass of SoapException or WebException
            // does not match here and falls through to the generic branch.
            if (e.GetType() == typeof(SoapException))
            {
                SoapException soapException = (SoapException)e;
                // When a detail element is present, only the text between <Message> and </Message>
                // in its last child is used; if those tags are missing the result stays empty and
                // soapException.Message is not read.
                if (soapException.Detail != null && soapException.Detail.InnerText != null)
                {
                    var detail = soapException.Detail.LastChild;
                    string messageStartTag = "<Message>";
                    string messageEndTag = "</Message>";
                    if (detail != null && detail.InnerXml != null && detail.InnerXml.Contains(messageStartTag) && detail.InnerXml.Contains(messageEndTag))
                    {
                        BakMsg = detail.InnerXml.Between(messageStartTag, messageEndTag);
                    }
                }
                else if (soapException.Message != null)
                {
                    BakMsg = soapException.Message;
                }

            }
            else if (e.GetType() == typeof(WebException))
            {
                var webEx = (WebException)e;
                var innerEx = webEx.InnerException;
                if (innerEx != null && innerEx.GetType() == typeof(SocketException))
                {
                    if (innerEx.Message != null)
                    {
                        BakMsg = innerEx.Message;
                    }
                }
                else if (webEx.Message != null)
                {
                    BakMsg = webEx.Message;
                }
            }
            else
            {
                if (e.Message != null)
                {
                    BakMsg = e.Message;
                }
            }
            // Example: "Connection refused" is returned as "\nConnection refused", while an empty
            // or whitespace-only text is returned unchanged, without the newline.
            if (!string.IsNullOrWhiteSpace(BakMsg))
            {
                return NewLine + BakMsg;
            }
            return BakMsg;
        }
    }
}
