namespace PaymentExpressServiceReference {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://PaymentExpress.com", ConfigurationName="PaymentExpressServiceReference.PaymentExpressWSSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public interface PaymentExpressWSSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://PaymentExpress.com/SubmitTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<SubmitTransactionResponse> SubmitTransactionAsync(SubmitTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://PaymentExpress.com/SubmitTransaction2", ReplyAction="*")]
        System.Threading.Tasks.Task<SubmitTransaction2Response> SubmitTransaction2Async(SubmitTransaction2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://PaymentExpress.com/Check3dsEnrollment", ReplyAction="*")]
        System.Threading.Tasks.Task<Check3dsEnrollmentResponse> Check3dsEnrollmentAsync(Check3dsEnrollmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://PaymentExpress.com/GetStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetStatusResponse> GetStatusAsync(GetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://PaymentExpress.com/GetStatus2", ReplyAction="*")]
        System.Threading.Tasks.Task<GetStatus2Response> GetStatus2Async(GetStatus2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://PaymentExpress.com/UpdateCard", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateCardResponse> UpdateCardAsync(UpdateCardRequest request);
    }
}
