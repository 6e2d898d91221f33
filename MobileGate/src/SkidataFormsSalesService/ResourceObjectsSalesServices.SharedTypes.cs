namespace SkidataFormsSalesService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/salesservicedata")]
    public enum PrePaymentModeEnum : int {
        Flatrate,
        PaidUntil,
        Range,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/salesservicedata")]
    public enum EventEnum : int {
        Info,
        Warning,
        Error,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
    public class AuthenticationHeader {
        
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

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeIdentification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePlateIdentification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericIdentification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataCarrierDescriptor))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/contractor/dtaservice/v7/common")]
    public class Identification {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/contractor/dtaservice/v7/common")]
    public class BarcodeIdentification : Identification {
        
        private string identificatorField;
        
        private BarcodeSymbologyEnum symbologyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Identificator {
            get {
                return this.identificatorField;
            }
            set {
                this.identificatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BarcodeSymbologyEnum Symbology {
            get {
                return this.symbologyField;
            }
            set {
                this.symbologyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/contractor/dtaservice/v7/common")]
    public class LicensePlateIdentification : Identification {
        
        private string licenseNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LicenseNo {
            get {
                return this.licenseNoField;
            }
            set {
                this.licenseNoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/contractor/dtaservice/v7/common")]
    public class GenericIdentification : Identification {
        
        private string identificatorField;
        
        private int externalCardSystemIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Identificator {
            get {
                return this.identificatorField;
            }
            set {
                this.identificatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ExternalCardSystemId {
            get {
                return this.externalCardSystemIdField;
            }
            set {
                this.externalCardSystemIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class Money {
        
        private decimal amountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespitePaymentItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CashPaymentItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreditCardPaymentItem))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PaymentItem {
        
        private Money amountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Money Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class RespitePaymentItem : PaymentItem {
        
        private string nameField;
        
        private string carManufacturerField;
        
        private string carTypeField;
        
        private string cityField;
        
        private string zipCodeField;
        
        private string identificationField;
        
        private string streetField;
        
        private string licensePlateField;
        
        private string phoneNumberField;
        
        private string commentField;
        
        private string emailField;
        
        private string stateField;
        
        private string identificationCountryField;
        
        private string licensePlateCountryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CarManufacturer {
            get {
                return this.carManufacturerField;
            }
            set {
                this.carManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CarType {
            get {
                return this.carTypeField;
            }
            set {
                this.carTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string LicensePlate {
            get {
                return this.licensePlateField;
            }
            set {
                this.licensePlateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string IdentificationCountry {
            get {
                return this.identificationCountryField;
            }
            set {
                this.identificationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string LicensePlateCountry {
            get {
                return this.licensePlateCountryField;
            }
            set {
                this.licensePlateCountryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class CashPaymentItem : PaymentItem {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class CreditCardPaymentItem : PaymentItem {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PaymentInfo {
        
        private bool cancelationAllowedField;
        
        private PrintPage[] receiptPrintDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool CancelationAllowed {
            get {
                return this.cancelationAllowedField;
            }
            set {
                this.cancelationAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReceiptPrintData", IsNullable=true, Order=1)]
        public PrintPage[] ReceiptPrintData {
            get {
                return this.receiptPrintDataField;
            }
            set {
                this.receiptPrintDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintPage {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintObject {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintBarcode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintPicture))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintItem : PrintObject {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintNewLine : PrintObject {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintText : PrintItem {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintBarcode : PrintItem {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
    public class PrintPicture : PrintItem {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommitTransaction", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CommitTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public string transactionId;
        
        public CommitTransactionRequest() {
        }
        
        public CommitTransactionRequest(AuthenticationHeader AuthenticationHeader, string transactionId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.transactionId = transactionId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommitTransactionResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CommitTransactionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelTransaction", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CancelTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public string transactionId;
        
        public CancelTransactionRequest() {
        }
        
        public CancelTransactionRequest(AuthenticationHeader AuthenticationHeader, string transactionId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.transactionId = transactionId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelTransactionResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class CancelTransactionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreEvent", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class StoreEventRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public EventEnum eventEnum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public string text;
        
        public StoreEventRequest() {
        }
        
        public StoreEventRequest(AuthenticationHeader AuthenticationHeader, EventEnum eventEnum, string text) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.eventEnum = eventEnum;
            this.text = text;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreEventResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class StoreEventResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreSystemEvent", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class StoreSystemEventRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public int unrNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=1)]
        public string text;
        
        public StoreSystemEventRequest() {
        }
        
        public StoreSystemEventRequest(AuthenticationHeader AuthenticationHeader, int unrNumber, string text) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.unrNumber = unrNumber;
            this.text = text;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreSystemEventResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class StoreSystemEventResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadCard", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class ReadCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Identification ticketId;
        
        public ReadCardRequest() {
        }
        
        public ReadCardRequest(AuthenticationHeader AuthenticationHeader, Identification ticketId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ticketId = ticketId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadCardResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class ReadCardResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Pages", Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public PrintPage[] cardPrintData;
        
        public ReadCardResponse() {
        }
        
        public ReadCardResponse(PrintPage[] cardPrintData) {
            this.cardPrintData = cardPrintData;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReceiptByIdentification", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class GetReceiptByIdentificationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public Identification ticketId;
        
        public GetReceiptByIdentificationRequest() {
        }
        
        public GetReceiptByIdentificationRequest(AuthenticationHeader AuthenticationHeader, Identification ticketId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ticketId = ticketId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReceiptByIdentificationResponse", WrapperNamespace="http://handheld.xss.skidata.com/SalesServiceMessages", IsWrapped=true)]
    public class GetReceiptByIdentificationResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Pages", Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/SalesServiceMessages", Order=0)]
        public PrintPage[] receiptPrintData;
        
        public GetReceiptByIdentificationResponse() {
        }
        
        public GetReceiptByIdentificationResponse(PrintPage[] receiptPrintData) {
            this.receiptPrintData = receiptPrintData;
        }

        public string ExceptionMessage { get; set; }

        public bool IsFaulted { get; set; }
    }
}
