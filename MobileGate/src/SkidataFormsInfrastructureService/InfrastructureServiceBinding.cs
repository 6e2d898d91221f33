namespace SkidataFormsInfrastructureService {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://handheld.xss.parkingvendor.example/", ConfigurationName="SkidataFormsInfrastructureService.InfrastructureServiceBinding")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public interface InfrastructureServiceBinding {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/GetServerTime", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServerTimeResponse> GetServerTimeAsync(GetServerTimeRequest request);
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/GetConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetConfigurationResponse> GetConfigurationAsync(GetConfigurationRequest request);
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/GetVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetVersionResponse> GetVersionAsync(GetVersionRequest request);
    }
}
