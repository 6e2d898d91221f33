namespace SkidataFormsSalesService {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://handheld.xss.parkingvendor.example/", ConfigurationName="SkidataFormsSalesService.SalesServicePortBinding")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public interface SalesServicePortBinding {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/BeginEntryTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<BeginEntryTransactionResponse> BeginEntryTransactionAsync(BeginEntryTransactionRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/VoidEntryTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<VoidEntryTransactionResponse> VoidEntryTransactionAsync(VoidEntryTransactionRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/BeginPaymentTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<BeginPaymentTransactionResponse> BeginPaymentTransactionAsync(BeginPaymentTransactionRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/BeginPayOnEntryTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<BeginPayOnEntryTransactionResponse> BeginPayOnEntryTransactionAsync(BeginPayOnEntryTransactionRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/BookPayment", ReplyAction="*")]
        System.Threading.Tasks.Task<BookPaymentResponse> BookPaymentAsync(BookPaymentRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/BookValidation", ReplyAction="*")]
        System.Threading.Tasks.Task<BookValidationResponse> BookValidationAsync(BookValidationRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/CancelLastPayment", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelLastPaymentResponse> CancelLastPaymentAsync(CancelLastPaymentRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/InsertElectronicValidation", ReplyAction="*")]
        System.Threading.Tasks.Task<InsertElectronicValidationResponse> InsertElectronicValidationAsync(InsertElectronicValidationRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/ExecuteTransfer", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecuteTransferResponse> ExecuteTransferAsync(ExecuteTransferRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/CancelLastTransfer", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelLastTransferResponse> CancelLastTransferAsync(CancelLastTransferRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/GetReceipt", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceiptResponse> GetReceiptAsync(GetReceiptRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/GetReceiptByIdentification", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceiptByIdentificationResponse> GetReceiptByIdentificationAsync(GetReceiptByIdentificationRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/CommitTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<CommitTransactionResponse> CommitTransactionAsync(CommitTransactionRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/CancelTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelTransactionResponse> CancelTransactionAsync(CancelTransactionRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/StoreEvent", ReplyAction="*")]
        System.Threading.Tasks.Task<StoreEventResponse> StoreEventAsync(StoreEventRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/StoreSystemEvent", ReplyAction="*")]
        System.Threading.Tasks.Task<StoreSystemEventResponse> StoreSystemEventAsync(StoreSystemEventRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://handheld.xss.parkingvendor.example/ReadCard", ReplyAction="*")]
        System.Threading.Tasks.Task<ReadCardResponse> ReadCardAsync(ReadCardRequest request);
    }
}
