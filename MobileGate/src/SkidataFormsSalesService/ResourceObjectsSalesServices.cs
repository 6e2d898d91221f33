namespace SkidataFormsSalesService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/contractor/dtaservice/v7/common")]
    public class DataCarrierDescriptor : Identification {
        
        private string chipIdField;
        
        private string serialNumberField;
        
        private short luhnNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ChipId {
            get {
                return this.chipIdField;
            }
            set {
                this.chipIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public short LuhnNumber {
            get {
                return this.luhnNumberField;
            }
            set {
                this.luhnNumberField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentTransactionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PayOnEntryTransactionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntryTransactionInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class TransactionInfo {
        
        private string transactionIdField;
        
        private System.DateTime transactionDateTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime TransactionDateTime {
            get {
                return this.transactionDateTimeField;
            }
            set {
                this.transactionDateTimeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PayOnEntryTransactionInfo : TransactionInfo {
        
        private System.DateTime entryDateTimeField;
        
        private Money priceField;
        
        private PrintPage[] entryTicketPrintDataField;
        
        private Identification ticketIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime EntryDateTime {
            get {
                return this.entryDateTimeField;
            }
            set {
                this.entryDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Money Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EntryTicketPrintData", IsNullable=true, Order=2)]
        public PrintPage[] EntryTicketPrintData {
            get {
                return this.entryTicketPrintDataField;
            }
            set {
                this.entryTicketPrintDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Identification TicketId {
            get {
                return this.ticketIdField;
            }
            set {
                this.ticketIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PaymentTransactionInfo : TransactionInfo {
        
        private System.DateTime entryDateTimeField;
        
        private Money priceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime EntryDateTime {
            get {
                return this.entryDateTimeField;
            }
            set {
                this.entryDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Money Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class EntryTransactionInfo : TransactionInfo {
        
        private PrintPage[] entryTicketPrintDataField;
        
        private bool autoCommitedField;
        
        private Identification ticketIdField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Pages")]
        public PrintPage[] EntryTicketPrintData {
            get {
                return this.entryTicketPrintDataField;
            }
            set {
                this.entryTicketPrintDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AutoCommited {
            get {
                return this.autoCommitedField;
            }
            set {
                this.autoCommitedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Identification TicketId {
            get {
                return this.ticketIdField;
            }
            set {
                this.ticketIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginEntryTransaction", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BeginEntryTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public int articleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public string licensePlate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=2)]
        public bool autoCommit;
        
        public BeginEntryTransactionRequest() {
        }
        
        public BeginEntryTransactionRequest(AuthenticationHeader AuthenticationHeader, int articleID, string licensePlate, bool autoCommit) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.articleID = articleID;
            this.licensePlate = licensePlate;
            this.autoCommit = autoCommit;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginEntryTransactionResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BeginEntryTransactionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public EntryTransactionInfo entryTransactionInfo;
        
        public BeginEntryTransactionResponse() {
        }
        
        public BeginEntryTransactionResponse(EntryTransactionInfo entryTransactionInfo) {
            this.entryTransactionInfo = entryTransactionInfo;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoidEntryTransaction", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class VoidEntryTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Identification ticketId;
        
        public VoidEntryTransactionRequest() {
        }
        
        public VoidEntryTransactionRequest(AuthenticationHeader AuthenticationHeader, Identification ticketId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ticketId = ticketId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoidEntryTransactionResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class VoidEntryTransactionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginPaymentTransaction", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BeginPaymentTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Identification ticketId;
        
        public BeginPaymentTransactionRequest() {
        }
        
        public BeginPaymentTransactionRequest(AuthenticationHeader AuthenticationHeader, Identification ticketId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ticketId = ticketId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginPaymentTransactionResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BeginPaymentTransactionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public PaymentTransactionInfo paymentTransactionInfo;
        
        public BeginPaymentTransactionResponse() {
        }
        
        public BeginPaymentTransactionResponse(PaymentTransactionInfo paymentTransactionInfo) {
            this.paymentTransactionInfo = paymentTransactionInfo;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginPayOnEntryTransaction", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BeginPayOnEntryTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public int articleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public string licensePlate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=2)]
        public PrePaymentModeEnum prePaymentMode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=3)]
        public System.DateTime prePaymentUntil;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=4)]
        public int prePaymentRange;
        
        public BeginPayOnEntryTransactionRequest() {
        }
        
        public BeginPayOnEntryTransactionRequest(AuthenticationHeader AuthenticationHeader, int articleID, string licensePlate, PrePaymentModeEnum prePaymentMode, System.DateTime prePaymentUntil, int prePaymentRange) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.articleID = articleID;
            this.licensePlate = licensePlate;
            this.prePaymentMode = prePaymentMode;
            this.prePaymentUntil = prePaymentUntil;
            this.prePaymentRange = prePaymentRange;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginPayOnEntryTransactionResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BeginPayOnEntryTransactionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public PayOnEntryTransactionInfo payOnEntryTransactionInfo;
        
        public BeginPayOnEntryTransactionResponse() {
        }
        
        public BeginPayOnEntryTransactionResponse(PayOnEntryTransactionInfo payOnEntryTransactionInfo) {
            this.payOnEntryTransactionInfo = payOnEntryTransactionInfo;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BookPayment", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BookPaymentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public string transactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public PaymentItem paymentItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=2)]
        public bool autoCommit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=3)]
        public bool getReceipt;
        
        public BookPaymentRequest() {
        }
        
        public BookPaymentRequest(AuthenticationHeader AuthenticationHeader, string transactionId, PaymentItem paymentItem, bool autoCommit, bool getReceipt) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.transactionId = transactionId;
            this.paymentItem = paymentItem;
            this.autoCommit = autoCommit;
            this.getReceipt = getReceipt;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BookPaymentResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BookPaymentResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public PaymentInfo paymentInfo;
        
        public BookPaymentResponse() {
        }
        
        public BookPaymentResponse(PaymentInfo paymentInfo) {
            this.paymentInfo = paymentInfo;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BookValidation", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BookValidationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public string transactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public int validationId;
        
        public BookValidationRequest() {
        }
        
        public BookValidationRequest(AuthenticationHeader AuthenticationHeader, string transactionId, int validationId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.transactionId = transactionId;
            this.validationId = validationId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BookValidationResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class BookValidationResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Money remainingPrice;
        
        public BookValidationResponse() {
        }
        
        public BookValidationResponse(Money remainingPrice) {
            this.remainingPrice = remainingPrice;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelLastPayment", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CancelLastPaymentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        public CancelLastPaymentRequest() {
        }
        
        public CancelLastPaymentRequest(AuthenticationHeader AuthenticationHeader) {
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelLastPaymentResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CancelLastPaymentResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Money returnMoney;
        
        public CancelLastPaymentResponse() {
        }
        
        public CancelLastPaymentResponse(Money returnMoney) {
            this.returnMoney = returnMoney;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertElectronicValidation", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class InsertElectronicValidationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public int validationId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public Identification ticketId;
        
        public InsertElectronicValidationRequest() {
        }
        
        public InsertElectronicValidationRequest(AuthenticationHeader AuthenticationHeader, int validationId, Identification ticketId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.validationId = validationId;
            this.ticketId = ticketId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertElectronicValidationResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class InsertElectronicValidationResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteTransfer", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class ExecuteTransferRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Identification ticketId;
        
        public ExecuteTransferRequest() {
        }
        
        public ExecuteTransferRequest(AuthenticationHeader AuthenticationHeader, Identification ticketId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ticketId = ticketId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteTransferResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class ExecuteTransferResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelLastTransfer", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CancelLastTransferRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        public CancelLastTransferRequest() {
        }
        
        public CancelLastTransferRequest(AuthenticationHeader AuthenticationHeader) {
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelLastTransferResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CancelLastTransferResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReceipt", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class GetReceiptRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public string transactionId;
        
        public GetReceiptRequest() {
        }
        
        public GetReceiptRequest(AuthenticationHeader AuthenticationHeader, string transactionId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.transactionId = transactionId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReceiptResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class GetReceiptResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Pages", Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public PrintPage[] receiptPrintData;
        
        public GetReceiptResponse() {
        }
        
        public GetReceiptResponse(PrintPage[] receiptPrintData) {
            this.receiptPrintData = receiptPrintData;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }
}
