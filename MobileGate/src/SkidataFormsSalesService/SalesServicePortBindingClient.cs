namespace SkidataFormsSalesService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SalesServicePortBindingClient : System.ServiceModel.ClientBase<SalesServicePortBinding>, SalesServicePortBinding
    {
        public SalesServicePortBindingClient() : 
                base(SalesServicePortBindingClient.GetDefaultBinding(), SalesServicePortBindingClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = EndpointConfiguration.SalesServicePortBinding.ToString();
        }

        public SalesServicePortBindingClient(EndpointConfiguration endpointConfiguration) : 
                base(SalesServicePortBindingClient.GetBindingForEndpoint(endpointConfiguration), SalesServicePortBindingClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public SalesServicePortBindingClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(SalesServicePortBindingClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public SalesServicePortBindingClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(SalesServicePortBindingClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public SalesServicePortBindingClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BeginEntryTransactionResponse> SalesServicePortBinding.BeginEntryTransactionAsync(BeginEntryTransactionRequest request)
        {
            return base.Channel.BeginEntryTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<BeginEntryTransactionResponse> BeginEntryTransactionAsync(AuthenticationHeader AuthenticationHeader, int articleID, string licensePlate, bool autoCommit)
        {
            BeginEntryTransactionRequest inValue = new BeginEntryTransactionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.articleID = articleID;
            inValue.licensePlate = licensePlate;
            inValue.autoCommit = autoCommit;
            return ((SalesServicePortBinding)(this)).BeginEntryTransactionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidEntryTransactionResponse> SalesServicePortBinding.VoidEntryTransactionAsync(VoidEntryTransactionRequest request)
        {
            return base.Channel.VoidEntryTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<VoidEntryTransactionResponse> VoidEntryTransactionAsync(AuthenticationHeader AuthenticationHeader, Identification ticketId)
        {
            VoidEntryTransactionRequest inValue = new VoidEntryTransactionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ticketId = ticketId;
            return ((SalesServicePortBinding)(this)).VoidEntryTransactionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BeginPaymentTransactionResponse> SalesServicePortBinding.BeginPaymentTransactionAsync(BeginPaymentTransactionRequest request)
        {
            return base.Channel.BeginPaymentTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<BeginPaymentTransactionResponse> BeginPaymentTransactionAsync(AuthenticationHeader AuthenticationHeader, Identification ticketId)
        {
            BeginPaymentTransactionRequest inValue = new BeginPaymentTransactionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ticketId = ticketId;
            return ((SalesServicePortBinding)(this)).BeginPaymentTransactionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BeginPayOnEntryTransactionResponse> SalesServicePortBinding.BeginPayOnEntryTransactionAsync(BeginPayOnEntryTransactionRequest request)
        {
            return base.Channel.BeginPayOnEntryTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<BeginPayOnEntryTransactionResponse> BeginPayOnEntryTransactionAsync(AuthenticationHeader AuthenticationHeader, int articleID, string licensePlate, PrePaymentModeEnum prePaymentMode, System.DateTime prePaymentUntil, int prePaymentRange)
        {
            BeginPayOnEntryTransactionRequest inValue = new BeginPayOnEntryTransactionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.articleID = articleID;
            inValue.licensePlate = licensePlate;
            inValue.prePaymentMode = prePaymentMode;
            inValue.prePaymentUntil = prePaymentUntil;
            inValue.prePaymentRange = prePaymentRange;
            return ((SalesServicePortBinding)(this)).BeginPayOnEntryTransactionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BookPaymentResponse> SalesServicePortBinding.BookPaymentAsync(BookPaymentRequest request)
        {
            return base.Channel.BookPaymentAsync(request);
        }

        public System.Threading.Tasks.Task<BookPaymentResponse> BookPaymentAsync(AuthenticationHeader AuthenticationHeader, string transactionId, PaymentItem paymentItem, bool autoCommit, bool getReceipt)
        {
            BookPaymentRequest inValue = new BookPaymentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.transactionId = transactionId;
            inValue.paymentItem = paymentItem;
            inValue.autoCommit = autoCommit;
            inValue.getReceipt = getReceipt;
            return ((SalesServicePortBinding)(this)).BookPaymentAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BookValidationResponse> SalesServicePortBinding.BookValidationAsync(BookValidationRequest request)
        {
            return base.Channel.BookValidationAsync(request);
        }

        public System.Threading.Tasks.Task<BookValidationResponse> BookValidationAsync(AuthenticationHeader AuthenticationHeader, string transactionId, int validationId)
        {
            BookValidationRequest inValue = new BookValidationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.transactionId = transactionId;
            inValue.validationId = validationId;
            return ((SalesServicePortBinding)(this)).BookValidationAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelLastPaymentResponse> SalesServicePortBinding.CancelLastPaymentAsync(CancelLastPaymentRequest request)
        {
            return base.Channel.CancelLastPaymentAsync(request);
        }

        public System.Threading.Tasks.Task<CancelLastPaymentResponse> CancelLastPaymentAsync(AuthenticationHeader AuthenticationHeader)
        {
            CancelLastPaymentRequest inValue = new CancelLastPaymentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((SalesServicePortBinding)(this)).CancelLastPaymentAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InsertElectronicValidationResponse> SalesServicePortBinding.InsertElectronicValidationAsync(InsertElectronicValidationRequest request)
        {
            return base.Channel.InsertElectronicValidationAsync(request);
        }

        public System.Threading.Tasks.Task<InsertElectronicValidationResponse> InsertElectronicValidationAsync(AuthenticationHeader AuthenticationHeader, int validationId, Identification ticketId)
        {
            InsertElectronicValidationRequest inValue = new InsertElectronicValidationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.validationId = validationId;
            inValue.ticketId = ticketId;
            return ((SalesServicePortBinding)(this)).InsertElectronicValidationAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ExecuteTransferResponse> SalesServicePortBinding.ExecuteTransferAsync(ExecuteTransferRequest request)
        {
            return base.Channel.ExecuteTransferAsync(request);
        }

        public System.Threading.Tasks.Task<ExecuteTransferResponse> ExecuteTransferAsync(AuthenticationHeader AuthenticationHeader, Identification ticketId)
        {
            ExecuteTransferRequest inValue = new ExecuteTransferRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ticketId = ticketId;
            return ((SalesServicePortBinding)(this)).ExecuteTransferAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelLastTransferResponse> SalesServicePortBinding.CancelLastTransferAsync(CancelLastTransferRequest request)
        {
            return base.Channel.CancelLastTransferAsync(request);
        }

        public System.Threading.Tasks.Task<CancelLastTransferResponse> CancelLastTransferAsync(AuthenticationHeader AuthenticationHeader)
        {
            CancelLastTransferRequest inValue = new CancelLastTransferRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((SalesServicePortBinding)(this)).CancelLastTransferAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceiptResponse> SalesServicePortBinding.GetReceiptAsync(GetReceiptRequest request)
        {
            return base.Channel.GetReceiptAsync(request);
        }

        public System.Threading.Tasks.Task<GetReceiptResponse> GetReceiptAsync(AuthenticationHeader AuthenticationHeader, string transactionId)
        {
            GetReceiptRequest inValue = new GetReceiptRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.transactionId = transactionId;
            return ((SalesServicePortBinding)(this)).GetReceiptAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceiptByIdentificationResponse> SalesServicePortBinding.GetReceiptByIdentificationAsync(GetReceiptByIdentificationRequest request)
        {
            return base.Channel.GetReceiptByIdentificationAsync(request);
        }

        public System.Threading.Tasks.Task<GetReceiptByIdentificationResponse> GetReceiptByIdentificationAsync(AuthenticationHeader AuthenticationHeader, Identification ticketId)
        {
            GetReceiptByIdentificationRequest inValue = new GetReceiptByIdentificationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ticketId = ticketId;
            return ((SalesServicePortBinding)(this)).GetReceiptByIdentificationAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CommitTransactionResponse> SalesServicePortBinding.CommitTransactionAsync(CommitTransactionRequest request)
        {
            return base.Channel.CommitTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<CommitTransactionResponse> CommitTransactionAsync(AuthenticationHeader AuthenticationHeader, string transactionId)
        {
            CommitTransactionRequest inValue = new CommitTransactionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.transactionId = transactionId;
            return ((SalesServicePortBinding)(this)).CommitTransactionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelTransactionResponse> SalesServicePortBinding.CancelTransactionAsync(CancelTransactionRequest request)
        {
            return base.Channel.CancelTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<CancelTransactionResponse> CancelTransactionAsync(AuthenticationHeader AuthenticationHeader, string transactionId)
        {
            CancelTransactionRequest inValue = new CancelTransactionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.transactionId = transactionId;
            return ((SalesServicePortBinding)(this)).CancelTransactionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<StoreEventResponse> SalesServicePortBinding.StoreEventAsync(StoreEventRequest request)
        {
            return base.Channel.StoreEventAsync(request);
        }

        public System.Threading.Tasks.Task<StoreEventResponse> StoreEventAsync(AuthenticationHeader AuthenticationHeader, EventEnum eventEnum, string text)
        {
            StoreEventRequest inValue = new StoreEventRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.eventEnum = eventEnum;
            inValue.text = text;
            return ((SalesServicePortBinding)(this)).StoreEventAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<StoreSystemEventResponse> SalesServicePortBinding.StoreSystemEventAsync(StoreSystemEventRequest request)
        {
            return base.Channel.StoreSystemEventAsync(request);
        }

        public System.Threading.Tasks.Task<StoreSystemEventResponse> StoreSystemEventAsync(AuthenticationHeader AuthenticationHeader, int unrNumber, string text)
        {
            StoreSystemEventRequest inValue = new StoreSystemEventRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.unrNumber = unrNumber;
            inValue.text = text;
            return ((SalesServicePortBinding)(this)).StoreSystemEventAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadCardResponse> SalesServicePortBinding.ReadCardAsync(ReadCardRequest request)
        {
            return base.Channel.ReadCardAsync(request);
        }

        public System.Threading.Tasks.Task<ReadCardResponse> ReadCardAsync(AuthenticationHeader AuthenticationHeader, Identification ticketId)
        {
            ReadCardRequest inValue = new ReadCardRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ticketId = ticketId;
            return ((SalesServicePortBinding)(this)).ReadCardAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.SalesServicePortBinding))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.SalesServicePortBinding))
            {
                return new System.ServiceModel.EndpointAddress("https://192.168.137.135/ExternalDeviceWS/V3/SalesService.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return SalesServicePortBindingClient.GetBindingForEndpoint(EndpointConfiguration.SalesServicePortBinding);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return SalesServicePortBindingClient.GetEndpointAddress(EndpointConfiguration.SalesServicePortBinding);
        }
        
        public enum EndpointConfiguration
        {
            
            SalesServicePortBinding,
        }
    }
}
