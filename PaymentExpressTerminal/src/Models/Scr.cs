/*
 * Models one request or reply exchanged as XML, with user, action and key written as attributes
 * and the other public properties as child elements. The four-argument constructor prepares an
 * outgoing request: it fills fixed point-of-sale identification values and uses the device id as
 * both DeviceId and Station. The parameterless constructor gives XmlSerializer an empty object to
 * fill when reading a reply.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace PaymentExpressTerminal.Models
{
    public class Scr
    {
        public Scr(string deviceId, string userName, string key)
        {
            action = "doScrHIT";
            this.key = key;
            user = userName;
            DeviceId = deviceId;
            PosName = "Mobile.Gate";
            PosVersion = "1700";
            VendorId = "SKIDATA";
            MRef = "SKIDATA";
            Station = deviceId;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public Scr()
        {
            
        }
        

        /// <summary>
        /// DefaultValue(null) tells XmlSerializer to leave a member out when its value equals null,
        /// so unset fields produce no attribute or element.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(null)]
        public string user { get; set; }
        [XmlAttribute]
        [DefaultValue(null)]
        public string action { get; set; }

        [XmlAttribute]
        [DefaultValue(null)]
        public string key { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string Station { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string Amount { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string AmountCash { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string Cur { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string TxnType { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string TxnRef { get; set; }
        [XmlElement]
        [DefaultValue(null)]
        public string DeviceId { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string PosName { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string PosVersion { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string VendorId { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string MRef { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public int StatusId { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public int TxnStatusId { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public int Complete { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string ReCo { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public int Tmo { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string DL1 { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public string DL2 { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public B1 B1 { get; set; }

        [XmlElement]
        [DefaultValue(null)]
        public B2 B2 { get; set; }

        /// <summary>
        /// These two have no Xml attribute but still serialize as elements, since XmlSerializer
        /// includes public read-write properties by default.
        /// </summary>
        public int RcptW { get; set; }
        public string Rcpt { get; set; }

        [XmlElement(ElementName = "Result")]
        public Result Result { get; set; }

        /// <summary>
        /// XmlIgnore keeps this value out of the XML, so it is never written into requests or read
        /// from replies.
        /// </summary>
        [XmlIgnore]
        public decimal AmountDecimal { get; set; }
    }
}
