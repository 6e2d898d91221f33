namespace SkidataFormsInfrastructureService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/authenticationHeader")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/infrastructureservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ConfigurationInfo {
        
        private CultureDescriptor cultureDescriptorField;
        
        private StateInfo[] stateInfosField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CultureDescriptor CultureDescriptor {
            get {
                return this.cultureDescriptorField;
            }
            set {
                this.cultureDescriptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StateInfos", IsNullable=true, Order=1)]
        public StateInfo[] StateInfos {
            get {
                return this.stateInfosField;
            }
            set {
                this.stateInfosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/infrastructureservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CultureDescriptor {
        
        private string shortTimePatternField;
        
        private string shortDatePatternField;
        
        private string currencySymbolField;
        
        private int countryCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ShortTimePattern {
            get {
                return this.shortTimePatternField;
            }
            set {
                this.shortTimePatternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ShortDatePattern {
            get {
                return this.shortDatePatternField;
            }
            set {
                this.shortDatePatternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CurrencySymbol {
            get {
                return this.currencySymbolField;
            }
            set {
                this.currencySymbolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/infrastructureservicedata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StateInfo {
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServerTime", WrapperNamespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetServerTimeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/authenticationHeader")]
        public SkidataFormsInfrastructureService.AuthenticationHeader AuthenticationHeader;
        
        public GetServerTimeRequest() {
        }
        
        public GetServerTimeRequest(SkidataFormsInfrastructureService.AuthenticationHeader AuthenticationHeader) {
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServerTimeResponse", WrapperNamespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetServerTimeResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", Order=0)]
        public System.DateTime serverTime;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public GetServerTimeResponse() {
        }
        
        public GetServerTimeResponse(System.DateTime serverTime) {
            this.serverTime = serverTime;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfiguration", WrapperNamespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetConfigurationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/authenticationHeader")]
        public SkidataFormsInfrastructureService.AuthenticationHeader AuthenticationHeader;
        
        public GetConfigurationRequest() {
        }
        
        public GetConfigurationRequest(SkidataFormsInfrastructureService.AuthenticationHeader AuthenticationHeader) {
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationResponse", WrapperNamespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetConfigurationResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", Order=0)]
        public SkidataFormsInfrastructureService.ConfigurationInfo configurationInfo;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public GetConfigurationResponse() {
        }
        
        public GetConfigurationResponse(SkidataFormsInfrastructureService.ConfigurationInfo configurationInfo) {
            this.configurationInfo = configurationInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersion", WrapperNamespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetVersionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/authenticationHeader")]
        public SkidataFormsInfrastructureService.AuthenticationHeader AuthenticationHeader;
        
        public GetVersionRequest() {
        }
        
        public GetVersionRequest(SkidataFormsInfrastructureService.AuthenticationHeader AuthenticationHeader) {
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersionResponse", WrapperNamespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetVersionResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.parkingvendor.example/InfrastructureServiceMessages", Order=0)]
        public string version;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public GetVersionResponse() {
        }
        
        public GetVersionResponse(string version) {
            this.version = version;
        }
    }
}
