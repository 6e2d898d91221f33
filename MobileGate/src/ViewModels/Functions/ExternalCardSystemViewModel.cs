/*
 * Sends ExecuteReadCard a read-card request that names the card by its Identificator together with
 * the id of the selected external card system.
 */
using MobileGate.Localization;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Functions
{
    /// <summary>
    /// Reads the data of a card of an external card system.
    /// </summary>
    public class ExternalCardSystemViewModel : BaseExtCardSystemViewModel
    {
        public ExternalCardSystemViewModel()
            : base(LocalizedValues.ExtCardSystemText)
        {
        }

        protected override void ExecuteMethod()
        {
            // Unlike ReadTicketViewModel, this passes no action to renew a scan.
            ExecuteReadCard(new ReadCardRequest
            {
                ticketId = new GenericIdentification
                {
                    Identificator = Identificator,
                    ExternalCardSystemId = SelectedExtCardSystem.ExternalCardSystemId
                }
            });
        }
    }
}
