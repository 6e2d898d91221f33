/*
 * Transfer license plate page that gives the shared base page a new view model and the transfer
 * caption.
 */
using MobileGate.Localization;
using MobileGate.ViewModels.Transfer;

namespace MobileGate.Views.Transfer
{
    public class ReadLicensePlatePage : BaseReadLicensePlateInputPage
    {
        public ReadLicensePlatePage()
            : base(new ReadLicensePlateViewModel(), LocalizedValues.TransferTxt)
        {
        }
    }
}
