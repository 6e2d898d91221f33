namespace SkidataFormsAuthenticationService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/contractor/dtaservice/v7/common")]
    public enum BarcodeSymbologyEnum : int {
        Standard_2Of5,
        Interleaved_2Of5,
        EAN,
        UPC,
        Code_39,
        Code_93,
        Code_128,
        DataMatrix_2D,
        MSI,
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/salesservicedata")]
    public enum OrientationEnum : int {
        RightToLeft,
        LeftToRight,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/salesservicedata")]
    public enum AlignmentEnum : int {
        Left,
        Center,
        Right,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/salesservicedata")]
    public enum FontSizeEnum : int {
        Small,
        Normal,
        Large,
        XLarge,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/authenticationservicedata")]
    public enum PrePaymentModeEnum : int {
        Flatrate,
        PaidUntil,
        Range,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.parkingvendor.example/salesservices/v3/authenticationservicedata")]
    public enum ArticleTypeEnum : int {
        Standard,
        PayOnEntry,
        LostTicket,
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://handheld.xss.parkingvendor.example/", ConfigurationName="SkidataFormsAuthenticationService.AuthenticationServiceBinding")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public interface AuthenticationServiceBinding {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/GetLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLoginInfoResponse> GetLoginInfoAsync(GetLoginInfoRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/Login", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginResponse1> LoginAsync(LoginRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/Logout", ReplyAction="*")]
        System.Threading.Tasks.Task<LogoutResponse> LogoutAsync(LogoutRequest request);
    }
}
