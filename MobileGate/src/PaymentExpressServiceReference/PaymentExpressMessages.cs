namespace PaymentExpressServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubmitTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubmitTransaction", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.SubmitTransactionRequestBody Body;
        
        public SubmitTransactionRequest() {
        }
        
        public SubmitTransactionRequest(PaymentExpressServiceReference.SubmitTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class SubmitTransactionRequestBody {
        
        public SubmitTransactionRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubmitTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubmitTransactionResponse", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.SubmitTransactionResponseBody Body;
        
        public SubmitTransactionResponse() {
        }
        
        public SubmitTransactionResponse(PaymentExpressServiceReference.SubmitTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class SubmitTransactionResponseBody {
        
        public SubmitTransactionResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubmitTransaction2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubmitTransaction2", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.SubmitTransaction2RequestBody Body;
        
        public SubmitTransaction2Request() {
        }
        
        public SubmitTransaction2Request(PaymentExpressServiceReference.SubmitTransaction2RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class SubmitTransaction2RequestBody {
        
        public SubmitTransaction2RequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubmitTransaction2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubmitTransaction2Response", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.SubmitTransaction2ResponseBody Body;
        
        public SubmitTransaction2Response() {
        }
        
        public SubmitTransaction2Response(PaymentExpressServiceReference.SubmitTransaction2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class SubmitTransaction2ResponseBody {
        
        public SubmitTransaction2ResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Check3dsEnrollmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Check3dsEnrollment", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.Check3dsEnrollmentRequestBody Body;
        
        public Check3dsEnrollmentRequest() {
        }
        
        public Check3dsEnrollmentRequest(PaymentExpressServiceReference.Check3dsEnrollmentRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class Check3dsEnrollmentRequestBody {
        
        public Check3dsEnrollmentRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Check3dsEnrollmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Check3dsEnrollmentResponse", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.Check3dsEnrollmentResponseBody Body;
        
        public Check3dsEnrollmentResponse() {
        }
        
        public Check3dsEnrollmentResponse(PaymentExpressServiceReference.Check3dsEnrollmentResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class Check3dsEnrollmentResponseBody {
        
        public Check3dsEnrollmentResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatus", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.GetStatusRequestBody Body;
        
        public GetStatusRequest() {
        }
        
        public GetStatusRequest(PaymentExpressServiceReference.GetStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class GetStatusRequestBody {
        
        public GetStatusRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusResponse", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.GetStatusResponseBody Body;
        
        public GetStatusResponse() {
        }
        
        public GetStatusResponse(PaymentExpressServiceReference.GetStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class GetStatusResponseBody {
        
        public GetStatusResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatus2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatus2", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.GetStatus2RequestBody Body;
        
        public GetStatus2Request() {
        }
        
        public GetStatus2Request(PaymentExpressServiceReference.GetStatus2RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class GetStatus2RequestBody {
        
        public GetStatus2RequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatus2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatus2Response", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.GetStatus2ResponseBody Body;
        
        public GetStatus2Response() {
        }
        
        public GetStatus2Response(PaymentExpressServiceReference.GetStatus2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class GetStatus2ResponseBody {
        
        public GetStatus2ResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCardRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCard", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.UpdateCardRequestBody Body;
        
        public UpdateCardRequest() {
        }
        
        public UpdateCardRequest(PaymentExpressServiceReference.UpdateCardRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class UpdateCardRequestBody {
        
        public UpdateCardRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCardResponse", Namespace="http://PaymentExpress.com", Order=0)]
        public PaymentExpressServiceReference.UpdateCardResponseBody Body;
        
        public UpdateCardResponse() {
        }
        
        public UpdateCardResponse(PaymentExpressServiceReference.UpdateCardResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://PaymentExpress.com")]
    public partial class UpdateCardResponseBody {
        
        public UpdateCardResponseBody() {
        }
    }
}
