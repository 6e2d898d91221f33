using System.Xml.Serialization;

namespace PaymentExpressTerminal.Models
{
    /// <summary>
    /// The terminal's second button, as the host reports it: &lt;B2 en="1"&gt;CANCEL&lt;/B2&gt;.
    /// </summary>
    public class B2
    {
        /// <summary>
        /// 1 when the button is enabled, 0 when not.
        /// </summary>
        [XmlAttribute]
        public int en { get; set; }

        [XmlText]
        public string Label { get; set; }
    }
}
