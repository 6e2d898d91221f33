/*
 * Records whether the last successful transaction was a cancellation and whether it used a credit
 * card.
 */
namespace MobileGate.Models
{
    public class LastSuccededTransactionInfo
    {
        public bool Cancellation { get; set; }

        public bool ViaCreditCard { get; set; }
    }
}
