namespace SkidataFormsAuthenticationService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AuthenticationHeader {
        
        private string sessionIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LoginResponse {
        
        private string sessionIdField;
        
        private AccessRight[] accessRightsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AccessRights", IsNullable=true, Order=1)]
        public AccessRight[] AccessRights {
            get {
                return this.accessRightsField;
            }
            set {
                this.accessRightsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AccessRight {
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ArticleInfo {
        
        private int articleIdField;
        
        private string nameField;
        
        private ArticleTypeEnum articleTypeField;
        
        private PrePaymentModeEnum prePaymentModeField;
        
        private System.DateTime prePaymentUntilField;
        
        private int prePaymentRangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ArticleId {
            get {
                return this.articleIdField;
            }
            set {
                this.articleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ArticleTypeEnum ArticleType {
            get {
                return this.articleTypeField;
            }
            set {
                this.articleTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PrePaymentModeEnum PrePaymentMode {
            get {
                return this.prePaymentModeField;
            }
            set {
                this.prePaymentModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime PrePaymentUntil {
            get {
                return this.prePaymentUntilField;
            }
            set {
                this.prePaymentUntilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PrePaymentRange {
            get {
                return this.prePaymentRangeField;
            }
            set {
                this.prePaymentRangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ValidationInfo {
        
        private int validationIdField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ValidationId {
            get {
                return this.validationIdField;
            }
            set {
                this.validationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ElectronicValidationInfo {
        
        private int validationIdField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ValidationId {
            get {
                return this.validationIdField;
            }
            set {
                this.validationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ExternalCardSystemInfo {
        
        private int externalCardSystemIdField;
        
        private string nameField;
        
        private bool isStandardField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ExternalCardSystemId {
            get {
                return this.externalCardSystemIdField;
            }
            set {
                this.externalCardSystemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool IsStandard {
            get {
                return this.isStandardField;
            }
            set {
                this.isStandardField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintPage {
        
        private PrintObject[] printObjectsField;
        
        [System.Xml.Serialization.XmlElementAttribute("PrintObjects", IsNullable=true, Order=0)]
        public PrintObject[] PrintObjects {
            get {
                return this.printObjectsField;
            }
            set {
                this.printObjectsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintBarcode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintPicture))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintNewLine))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintObject {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintBarcode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintPicture))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintItem : PrintObject {
        
        private int positionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintNewLine : PrintObject {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintText : PrintItem {
        
        private string textField;
        
        private FontSizeEnum fontSizeField;
        
        private AlignmentEnum alignmentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FontSizeEnum FontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AlignmentEnum Alignment {
            get {
                return this.alignmentField;
            }
            set {
                this.alignmentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintBarcode : PrintItem {
        
        private string barcodeValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BarcodeValue {
            get {
                return this.barcodeValueField;
            }
            set {
                this.barcodeValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrintPicture : PrintItem {
    }
}
