/*
 * Holds string keys for subscribed messages, one per event. The events include ticket issued,
 * successful validations and function runs, credit card payment, and an executed cancellation.
 * Each value equals its constant's name.
 */
namespace MobileGate.Constants
{
    public class SubscribingMessage
    {
        public const string TicketIssued = "TicketIssued";
        public const string ValidationExtCardSysSuc = "ValidationExtCardSysSuc";
        public const string ValidationLicenseSuc = "ValidationLicenseSuc";
        public const string ValidationBarcodeSuc = "ValidationBarcodeSuc";        
        public const string FunctionsExtCardSysSuc = "FunctionsExtCardSysSuc"; 
        public const string FunctionsnLicenseSuc = "FunctionsnLicenseSuc";        
        public const string FunctionsBarcodeSuc = "FunctionsBarcodeSuc";        
        public const string PayWithCreditCard= "PayWithCreditCard";
        public const string CancellationExecuted = "CancellationExecuted";
    }
}
