namespace PaymentExpressServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionDetails", Namespace="http://PaymentExpress.com")]
    public class TransactionDetails : object {
        
        private string amountField;
        
        private string billingIdField;
        
        private string cardHolderNameField;
        
        private string cardNumberField;
        
        private string clientInfoField;
        
        private string cvc2Field;
        
        private string dateExpiryField;
        
        private string dpsBillingIdField;
        
        private string dpsTxnRefField;
        
        private string enableAddBillCardField;
        
        private string enablePaxInfoField;
        
        private string inputCurrencyField;
        
        private string merchantReferenceField;
        
        private string paxCarrierField;
        
        private string paxCarrier2Field;
        
        private string paxCarrier3Field;
        
        private string paxCarrier4Field;
        
        private string paxDateDepartField;
        
        private string paxDate2Field;
        
        private string paxDate3Field;
        
        private string paxDate4Field;
        
        private string paxTime1Field;
        
        private string paxTime2Field;
        
        private string paxTime3Field;
        
        private string paxTime4Field;
        
        private string paxLeg1Field;
        
        private string paxLeg2Field;
        
        private string paxLeg3Field;
        
        private string paxLeg4Field;
        
        private string paxClass1Field;
        
        private string paxClass2Field;
        
        private string paxClass3Field;
        
        private string paxClass4Field;
        
        private string paxStopOverCode1Field;
        
        private string paxStopOverCode2Field;
        
        private string paxStopOverCode3Field;
        
        private string paxStopOverCode4Field;
        
        private string paxFareBasis1Field;
        
        private string paxFareBasis2Field;
        
        private string paxFareBasis3Field;
        
        private string paxFareBasis4Field;
        
        private string paxFlightNumber1Field;
        
        private string paxFlightNumber2Field;
        
        private string paxFlightNumber3Field;
        
        private string paxFlightNumber4Field;
        
        private string paxNameField;
        
        private string paxOriginField;
        
        private string paxTicketNumberField;
        
        private string paxTravelAgentInfoField;
        
        private string txnData1Field;
        
        private string txnData2Field;
        
        private string txnData3Field;
        
        private string txnRefField;
        
        private string txnTypeField;
        
        private string dateStartField;
        
        private string issueNumberField;
        
        private string enableAvsDataField;
        
        private string avsActionField;
        
        private string avsPostCodeField;
        
        private string avsStreetAddressField;
        
        private string enable3DSecureField;
        
        private string paResField;
        
        private string clientTypeField;
        
        private string iccDataField;
        
        private string deviceIdField;
        
        private string cardNumber2Field;
        
        private string track2Field;
        
        private string cvc2PresenceField;
        
        private NameValueField[] extendedDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string billingId {
            get {
                return this.billingIdField;
            }
            set {
                this.billingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string clientInfo {
            get {
                return this.clientInfoField;
            }
            set {
                this.clientInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cvc2 {
            get {
                return this.cvc2Field;
            }
            set {
                this.cvc2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dateExpiry {
            get {
                return this.dateExpiryField;
            }
            set {
                this.dateExpiryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dpsBillingId {
            get {
                return this.dpsBillingIdField;
            }
            set {
                this.dpsBillingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dpsTxnRef {
            get {
                return this.dpsTxnRefField;
            }
            set {
                this.dpsTxnRefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string enableAddBillCard {
            get {
                return this.enableAddBillCardField;
            }
            set {
                this.enableAddBillCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string enablePaxInfo {
            get {
                return this.enablePaxInfoField;
            }
            set {
                this.enablePaxInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string inputCurrency {
            get {
                return this.inputCurrencyField;
            }
            set {
                this.inputCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string merchantReference {
            get {
                return this.merchantReferenceField;
            }
            set {
                this.merchantReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string paxCarrier {
            get {
                return this.paxCarrierField;
            }
            set {
                this.paxCarrierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string paxCarrier2 {
            get {
                return this.paxCarrier2Field;
            }
            set {
                this.paxCarrier2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string paxCarrier3 {
            get {
                return this.paxCarrier3Field;
            }
            set {
                this.paxCarrier3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string paxCarrier4 {
            get {
                return this.paxCarrier4Field;
            }
            set {
                this.paxCarrier4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string paxDateDepart {
            get {
                return this.paxDateDepartField;
            }
            set {
                this.paxDateDepartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string paxDate2 {
            get {
                return this.paxDate2Field;
            }
            set {
                this.paxDate2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string paxDate3 {
            get {
                return this.paxDate3Field;
            }
            set {
                this.paxDate3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string paxDate4 {
            get {
                return this.paxDate4Field;
            }
            set {
                this.paxDate4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string paxTime1 {
            get {
                return this.paxTime1Field;
            }
            set {
                this.paxTime1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string paxTime2 {
            get {
                return this.paxTime2Field;
            }
            set {
                this.paxTime2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string paxTime3 {
            get {
                return this.paxTime3Field;
            }
            set {
                this.paxTime3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string paxTime4 {
            get {
                return this.paxTime4Field;
            }
            set {
                this.paxTime4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string paxLeg1 {
            get {
                return this.paxLeg1Field;
            }
            set {
                this.paxLeg1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string paxLeg2 {
            get {
                return this.paxLeg2Field;
            }
            set {
                this.paxLeg2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string paxLeg3 {
            get {
                return this.paxLeg3Field;
            }
            set {
                this.paxLeg3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string paxLeg4 {
            get {
                return this.paxLeg4Field;
            }
            set {
                this.paxLeg4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string paxClass1 {
            get {
                return this.paxClass1Field;
            }
            set {
                this.paxClass1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string paxClass2 {
            get {
                return this.paxClass2Field;
            }
            set {
                this.paxClass2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string paxClass3 {
            get {
                return this.paxClass3Field;
            }
            set {
                this.paxClass3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string paxClass4 {
            get {
                return this.paxClass4Field;
            }
            set {
                this.paxClass4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string paxStopOverCode1 {
            get {
                return this.paxStopOverCode1Field;
            }
            set {
                this.paxStopOverCode1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string paxStopOverCode2 {
            get {
                return this.paxStopOverCode2Field;
            }
            set {
                this.paxStopOverCode2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string paxStopOverCode3 {
            get {
                return this.paxStopOverCode3Field;
            }
            set {
                this.paxStopOverCode3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string paxStopOverCode4 {
            get {
                return this.paxStopOverCode4Field;
            }
            set {
                this.paxStopOverCode4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string paxFareBasis1 {
            get {
                return this.paxFareBasis1Field;
            }
            set {
                this.paxFareBasis1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string paxFareBasis2 {
            get {
                return this.paxFareBasis2Field;
            }
            set {
                this.paxFareBasis2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string paxFareBasis3 {
            get {
                return this.paxFareBasis3Field;
            }
            set {
                this.paxFareBasis3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string paxFareBasis4 {
            get {
                return this.paxFareBasis4Field;
            }
            set {
                this.paxFareBasis4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string paxFlightNumber1 {
            get {
                return this.paxFlightNumber1Field;
            }
            set {
                this.paxFlightNumber1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string paxFlightNumber2 {
            get {
                return this.paxFlightNumber2Field;
            }
            set {
                this.paxFlightNumber2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string paxFlightNumber3 {
            get {
                return this.paxFlightNumber3Field;
            }
            set {
                this.paxFlightNumber3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string paxFlightNumber4 {
            get {
                return this.paxFlightNumber4Field;
            }
            set {
                this.paxFlightNumber4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string paxName {
            get {
                return this.paxNameField;
            }
            set {
                this.paxNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public string paxOrigin {
            get {
                return this.paxOriginField;
            }
            set {
                this.paxOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public string paxTicketNumber {
            get {
                return this.paxTicketNumberField;
            }
            set {
                this.paxTicketNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public string paxTravelAgentInfo {
            get {
                return this.paxTravelAgentInfoField;
            }
            set {
                this.paxTravelAgentInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public string txnData1 {
            get {
                return this.txnData1Field;
            }
            set {
                this.txnData1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public string txnData2 {
            get {
                return this.txnData2Field;
            }
            set {
                this.txnData2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=51)]
        public string txnData3 {
            get {
                return this.txnData3Field;
            }
            set {
                this.txnData3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=52)]
        public string txnRef {
            get {
                return this.txnRefField;
            }
            set {
                this.txnRefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=53)]
        public string txnType {
            get {
                return this.txnTypeField;
            }
            set {
                this.txnTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=54)]
        public string dateStart {
            get {
                return this.dateStartField;
            }
            set {
                this.dateStartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=55)]
        public string issueNumber {
            get {
                return this.issueNumberField;
            }
            set {
                this.issueNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=56)]
        public string enableAvsData {
            get {
                return this.enableAvsDataField;
            }
            set {
                this.enableAvsDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=57)]
        public string avsAction {
            get {
                return this.avsActionField;
            }
            set {
                this.avsActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=58)]
        public string avsPostCode {
            get {
                return this.avsPostCodeField;
            }
            set {
                this.avsPostCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=59)]
        public string avsStreetAddress {
            get {
                return this.avsStreetAddressField;
            }
            set {
                this.avsStreetAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public string enable3DSecure {
            get {
                return this.enable3DSecureField;
            }
            set {
                this.enable3DSecureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public string paRes {
            get {
                return this.paResField;
            }
            set {
                this.paResField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=62)]
        public string clientType {
            get {
                return this.clientTypeField;
            }
            set {
                this.clientTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=63)]
        public string iccData {
            get {
                return this.iccDataField;
            }
            set {
                this.iccDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public string deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=65)]
        public string cardNumber2 {
            get {
                return this.cardNumber2Field;
            }
            set {
                this.cardNumber2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public string track2 {
            get {
                return this.track2Field;
            }
            set {
                this.track2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=67)]
        public string cvc2Presence {
            get {
                return this.cvc2PresenceField;
            }
            set {
                this.cvc2PresenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public NameValueField[] extendedData {
            get {
                return this.extendedDataField;
            }
            set {
                this.extendedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NameValueField", Namespace="http://PaymentExpress.com")]
    public class NameValueField : object {
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string fieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionResult2", Namespace="http://PaymentExpress.com")]
    public class TransactionResult2 : object {
        
        private string acquirerRecoField;
        
        private string acquirerResponseTextField;
        
        private string amountField;
        
        private string authCodeField;
        
        private string authorizedField;
        
        private string billingIdField;
        
        private string cardHolderHelpTextField;
        
        private string cardHolderNameField;
        
        private string cardHolderResponseDescriptionField;
        
        private string cardHolderResponseTextField;
        
        private string cardNameField;
        
        private string cardNumberField;
        
        private string currencyIdField;
        
        private string currencyNameField;
        
        private string currencyRateField;
        
        private string cvc2Field;
        
        private string dateExpiryField;
        
        private string dateSettlementField;
        
        private string dpsBillingIdField;
        
        private string dpsTxnRefField;
        
        private string helpTextField;
        
        private string merchantHelpTextField;
        
        private string merchantReferenceField;
        
        private string merchantResponseDescriptionField;
        
        private string merchantResponseTextField;
        
        private string recoField;
        
        private string responseTextField;
        
        private string retryField;
        
        private string statusRequiredField;
        
        private string testModeField;
        
        private string txnRefField;
        
        private string txnTypeField;
        
        private string iccDataField;
        
        private string cardNumber2Field;
        
        private string issuerCountryIdField;
        
        private string txnMacField;
        
        private string cvc2ResultCodeField;
        
        private ArrayOfRiskRuleMatch riskRuleMatchesField;
        
        private NameValueField[] extendedDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string acquirerReco {
            get {
                return this.acquirerRecoField;
            }
            set {
                this.acquirerRecoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string acquirerResponseText {
            get {
                return this.acquirerResponseTextField;
            }
            set {
                this.acquirerResponseTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string authorized {
            get {
                return this.authorizedField;
            }
            set {
                this.authorizedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string billingId {
            get {
                return this.billingIdField;
            }
            set {
                this.billingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardHolderHelpText {
            get {
                return this.cardHolderHelpTextField;
            }
            set {
                this.cardHolderHelpTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardHolderResponseDescription {
            get {
                return this.cardHolderResponseDescriptionField;
            }
            set {
                this.cardHolderResponseDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardHolderResponseText {
            get {
                return this.cardHolderResponseTextField;
            }
            set {
                this.cardHolderResponseTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string currencyId {
            get {
                return this.currencyIdField;
            }
            set {
                this.currencyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string currencyName {
            get {
                return this.currencyNameField;
            }
            set {
                this.currencyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string cvc2 {
            get {
                return this.cvc2Field;
            }
            set {
                this.cvc2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dateExpiry {
            get {
                return this.dateExpiryField;
            }
            set {
                this.dateExpiryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dateSettlement {
            get {
                return this.dateSettlementField;
            }
            set {
                this.dateSettlementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dpsBillingId {
            get {
                return this.dpsBillingIdField;
            }
            set {
                this.dpsBillingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dpsTxnRef {
            get {
                return this.dpsTxnRefField;
            }
            set {
                this.dpsTxnRefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string helpText {
            get {
                return this.helpTextField;
            }
            set {
                this.helpTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string merchantHelpText {
            get {
                return this.merchantHelpTextField;
            }
            set {
                this.merchantHelpTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string merchantReference {
            get {
                return this.merchantReferenceField;
            }
            set {
                this.merchantReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string merchantResponseDescription {
            get {
                return this.merchantResponseDescriptionField;
            }
            set {
                this.merchantResponseDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string merchantResponseText {
            get {
                return this.merchantResponseTextField;
            }
            set {
                this.merchantResponseTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string reco {
            get {
                return this.recoField;
            }
            set {
                this.recoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string responseText {
            get {
                return this.responseTextField;
            }
            set {
                this.responseTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string retry {
            get {
                return this.retryField;
            }
            set {
                this.retryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string statusRequired {
            get {
                return this.statusRequiredField;
            }
            set {
                this.statusRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string testMode {
            get {
                return this.testModeField;
            }
            set {
                this.testModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string txnRef {
            get {
                return this.txnRefField;
            }
            set {
                this.txnRefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string txnType {
            get {
                return this.txnTypeField;
            }
            set {
                this.txnTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string iccData {
            get {
                return this.iccDataField;
            }
            set {
                this.iccDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string cardNumber2 {
            get {
                return this.cardNumber2Field;
            }
            set {
                this.cardNumber2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string issuerCountryId {
            get {
                return this.issuerCountryIdField;
            }
            set {
                this.issuerCountryIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string txnMac {
            get {
                return this.txnMacField;
            }
            set {
                this.txnMacField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string cvc2ResultCode {
            get {
                return this.cvc2ResultCodeField;
            }
            set {
                this.cvc2ResultCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public ArrayOfRiskRuleMatch riskRuleMatches {
            get {
                return this.riskRuleMatchesField;
            }
            set {
                this.riskRuleMatchesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public NameValueField[] extendedData {
            get {
                return this.extendedDataField;
            }
            set {
                this.extendedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfRiskRuleMatch", Namespace="http://PaymentExpress.com", ItemName="riskRuleMatch")]
    public class ArrayOfRiskRuleMatch : System.Collections.Generic.List<PaymentExpressServiceReference.riskRuleMatch> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="riskRuleMatch", Namespace="http://PaymentExpress.com")]
    public class riskRuleMatch : object {
        
        private string matchedAmountField;
        
        private int matchedTransactionCountField;
        
        private string nameField;
        
        private string typeField;
        
        private string actionField;
        
        private int periodField;
        
        private string includedTransactionsField;
        
        private string amountLimitField;
        
        private int transactionCountLimitField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string matchedAmount {
            get {
                return this.matchedAmountField;
            }
            set {
                this.matchedAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int matchedTransactionCount {
            get {
                return this.matchedTransactionCountField;
            }
            set {
                this.matchedTransactionCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string includedTransactions {
            get {
                return this.includedTransactionsField;
            }
            set {
                this.includedTransactionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string amountLimit {
            get {
                return this.amountLimitField;
            }
            set {
                this.amountLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int transactionCountLimit {
            get {
                return this.transactionCountLimitField;
            }
            set {
                this.transactionCountLimitField = value;
            }
        }
    }
}
