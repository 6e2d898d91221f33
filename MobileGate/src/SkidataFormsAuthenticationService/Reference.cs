namespace SkidataFormsAuthenticationService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeviceInfo {
        
        private int deviceIdField;
        
        private string deviceNameField;
        
        private string areaNameField;
        
        private string transferFromAreaNameField;
        
        private bool exitAtPaymentField;
        
        private ArticleInfo[] articlesField;
        
        private ValidationInfo[] validationsField;
        
        private ElectronicValidationInfo[] electronicValidationsField;
        
        private ExternalCardSystemInfo[] externalCardSystemsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AreaName {
            get {
                return this.areaNameField;
            }
            set {
                this.areaNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransferFromAreaName {
            get {
                return this.transferFromAreaNameField;
            }
            set {
                this.transferFromAreaNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ExitAtPayment {
            get {
                return this.exitAtPaymentField;
            }
            set {
                this.exitAtPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Articles", IsNullable=true, Order=5)]
        public ArticleInfo[] Articles {
            get {
                return this.articlesField;
            }
            set {
                this.articlesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Validations", IsNullable=true, Order=6)]
        public ValidationInfo[] Validations {
            get {
                return this.validationsField;
            }
            set {
                this.validationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ElectronicValidations", IsNullable=true, Order=7)]
        public ElectronicValidationInfo[] ElectronicValidations {
            get {
                return this.electronicValidationsField;
            }
            set {
                this.electronicValidationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExternalCardSystems", IsNullable=true, Order=8)]
        public ExternalCardSystemInfo[] ExternalCardSystems {
            get {
                return this.externalCardSystemsField;
            }
            set {
                this.externalCardSystemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LanguageInfo {
        
        private string displayNameField;
        
        private int languageIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int LanguageId {
            get {
                return this.languageIdField;
            }
            set {
                this.languageIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class UserInfo {
        
        private string firstNameField;
        
        private string lastNameField;
        
        private int userIdField;
        
        private LanguageInfo[] languagesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Languages", IsNullable=true, Order=3)]
        public LanguageInfo[] Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LoginInfo {
        
        private UserInfo[] userInfosField;
        
        private DeviceInfo[] deviceInfosField;
        
        [System.Xml.Serialization.XmlElementAttribute("UserInfos", IsNullable=true, Order=0)]
        public UserInfo[] UserInfos {
            get {
                return this.userInfosField;
            }
            set {
                this.userInfosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceInfos", IsNullable=true, Order=1)]
        public DeviceInfo[] DeviceInfos {
            get {
                return this.deviceInfosField;
            }
            set {
                this.deviceInfosField = value;
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLoginInfo", WrapperNamespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetLoginInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public SkidataFormsAuthenticationService.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=0)]
        public string externalDeviceId;
        
        public GetLoginInfoRequest() {
        }
        
        public GetLoginInfoRequest(SkidataFormsAuthenticationService.AuthenticationHeader AuthenticationHeader, string externalDeviceId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.externalDeviceId = externalDeviceId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLoginInfoResponse", WrapperNamespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetLoginInfoResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=0)]
        public SkidataFormsAuthenticationService.LoginInfo loginInfo;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public GetLoginInfoResponse() {
        }
        
        public GetLoginInfoResponse(SkidataFormsAuthenticationService.LoginInfo loginInfo) {
            this.loginInfo = loginInfo;
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Login", WrapperNamespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LoginRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public SkidataFormsAuthenticationService.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=0)]
        public string externalDeviceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=1)]
        public int parkingDeviceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=2)]
        public int languageId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=3)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=4)]
        public string password;
        
        public LoginRequest() {
        }
        
        public LoginRequest(SkidataFormsAuthenticationService.AuthenticationHeader AuthenticationHeader, 
                    string externalDeviceId, 
                    int parkingDeviceId, 
                    int languageId, 
                    int userId, 
                    string password) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.externalDeviceId = externalDeviceId;
            this.parkingDeviceId = parkingDeviceId;
            this.languageId = languageId;
            this.userId = userId;
            this.password = password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginResponseMessage", WrapperNamespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LoginResponse1 : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=0)]
        public SkidataFormsAuthenticationService.LoginResponse loginResponse;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public LoginResponse1() {
        }
        
        public LoginResponse1(SkidataFormsAuthenticationService.LoginResponse loginResponse) {
            this.loginResponse = loginResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Logout", WrapperNamespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LogoutRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.skidata.com/salesservices/v3/authenticationHeader")]
        public SkidataFormsAuthenticationService.AuthenticationHeader AuthenticationHeader;
        
        public LogoutRequest() {
        }
        
        public LogoutRequest(SkidataFormsAuthenticationService.AuthenticationHeader AuthenticationHeader) {
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogoutResponse", WrapperNamespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LogoutResponse : MobileGate.SkidataPartialClasses.IServiceMessage {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.skidata.com/AuthenticationServiceMessages", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Pages", Namespace="http://www.skidata.com/salesservices/v3/salesservicedata")]
        public SkidataFormsAuthenticationService.PrintPage[] shiftEndPrintData;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public LogoutResponse() {
        }
        
        public LogoutResponse(SkidataFormsAuthenticationService.PrintPage[] shiftEndPrintData) {
            this.shiftEndPrintData = shiftEndPrintData;
        }
    }
}
