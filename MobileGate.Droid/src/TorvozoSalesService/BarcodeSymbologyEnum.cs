using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace MobileGate.Droid.TorvozoSalesService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torvozo.com/contractor/dtaservice/v7/common")]
    public enum BarcodeSymbologyEnum {
        
        /// <remarks/>
        Standard_2Of5,
        
        /// <remarks/>
        Interleaved_2Of5,
        
        /// <remarks/>
        EAN,
        
        /// <remarks/>
        UPC,
        
        /// <remarks/>
        Code_39,
        
        /// <remarks/>
        Code_93,
        
        /// <remarks/>
        Code_128,
        
        /// <remarks/>
        DataMatrix_2D,
        
        /// <remarks/>
        MSI,
        
        /// <remarks/>
        Other,
    }
}

#pragma warning restore 1591
