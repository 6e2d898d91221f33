using MobileGate.Models;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Transfer
{
    /// <summary>
    /// Transfers the car with a licence plate to this area.
    /// </summary>
    public class ReadLicensePlateViewModel : BaseReadLicensePlateViewModel
    {
        protected override void ExecuteMethod()
        {
            ExecuteTransfer(new LicensePlateIdentification
            {
                LicenseNo = LicensePlateNo
            }, () =>
            {
                Common.Current.CountTransfer++;
                LicensePlateNo = string.Empty;
            });
        }
    }
}
