using System.ComponentModel;
using System.Xml.Serialization;

namespace PaymentExpressTerminal.Models
{
    /// <summary>
    /// The Result element of a completed transaction's Scr: the host's outcome of the card
    /// transaction. Fields the host leaves out stay null and are not written.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Authorised: "1" approved, "0" declined.
        /// </summary>
        [XmlElement]
        [DefaultValue(null)]
        public string AP { get; set; }

        /// <summary>
        /// Authorisation code.
        /// </summary>
        [XmlElement]
        [DefaultValue(null)]
        public string AC { get; set; }

        /// <summary>
        /// The host's transaction reference.
        /// </summary>
        [XmlElement]
        [DefaultValue(null)]
        public string TR { get; set; }

        /// <summary>
        /// Response code of the card issuer, "00" when approved.
        /// </summary>
        [XmlElement]
        [DefaultValue(null)]
        public string RC { get; set; }
    }
}
