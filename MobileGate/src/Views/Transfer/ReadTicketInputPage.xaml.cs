/*
 * Transfer ticket entry page that gives the shared base page a new ReadTicketViewModel and the
 * transfer caption.
 */
using MobileGate.Localization;
using MobileGate.ViewModels.Transfer;
using Xamarin.Forms;

namespace MobileGate.Views.Transfer
{
    public class ReadTicketInputPage : BaseReadTicketInputPage
    {
        public ReadTicketInputPage()
            : base(new ReadTicketViewModel(), LocalizedValues.TransferTxt)
        {            
        }
    }
}
