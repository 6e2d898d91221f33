using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Functions
{
    /// <summary>
    /// Reads the data of the ticket that belongs to a licence plate.
    /// </summary>
    public class ReadLicensePlateViewModel : BaseReadLicensePlateViewModel
    {
        protected override void ExecuteMethod()
        {
            ExecuteReadCard(new ReadCardRequest
            {
                ticketId = new LicensePlateIdentification
                {
                    LicenseNo = LicensePlateNo
                }
            });
        }
    }
}
