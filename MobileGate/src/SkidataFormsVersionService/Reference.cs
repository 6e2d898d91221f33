namespace SkidataFormsVersionService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/versionservice/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EDWSVersionInfo {
        
        private string nameField;
        
        private string versionField;
        
        private EDWSWebserviceInfo[] webserviceInfosField;
        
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
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WebserviceInfos", IsNullable=true, Order=2)]
        public EDWSWebserviceInfo[] WebserviceInfos {
            get {
                return this.webserviceInfosField;
            }
            set {
                this.webserviceInfosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/versionservice/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EDWSWebserviceInfo {
        
        private string nameField;
        
        private string versionField;
        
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
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEDWSVersions", WrapperNamespace="http://handheld.xss.parkingvendor.example/VersionServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetEDWSVersionsRequest {
        
        public GetEDWSVersionsRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEDWSVersionsResponse", WrapperNamespace="http://handheld.xss.parkingvendor.example/VersionServiceMessages", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetEDWSVersionsResponse : MobileGate.SkidataPartialClasses.IServiceMessage {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EDWSVersionInfo", Namespace="http://www.parkingvendor.example/versionservice/data")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://handheld.xss.parkingvendor.example/VersionServiceMessages", Order=0)]
        public SkidataFormsVersionService.EDWSVersionInfo[] GetEDWSVersionsResult;

        public string ExceptionMessage { get; set; }
        public bool IsFaulted { get; set; }

        public GetEDWSVersionsResponse() {
        }
        
        public GetEDWSVersionsResponse(SkidataFormsVersionService.EDWSVersionInfo[] GetEDWSVersionsResult) {
            this.GetEDWSVersionsResult = GetEDWSVersionsResult;
        }
    }
}
