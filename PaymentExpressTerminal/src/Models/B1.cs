using System.Xml.Serialization;

namespace PaymentExpressTerminal.Models
{
    /// <summary>
    /// The terminal's first button, as the host reports it: &lt;B1 en="1"&gt;OK&lt;/B1&gt;.
    /// </summary>
    public class B1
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
