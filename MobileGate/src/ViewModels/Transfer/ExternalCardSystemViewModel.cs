using MobileGate.Localization;
using MobileGate.Models;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Transfer
{
    /// <summary>
    /// Transfers the car with a card of an external card system to this area.
    /// </summary>
    public class ExternalCardSystemViewModel : BaseExtCardSystemViewModel
    {
        public ExternalCardSystemViewModel()
            : base(LocalizedValues.TransferTxt)
        {
        }

        protected override void ExecuteMethod()
        {
            ExecuteTransfer(new GenericIdentification
            {
                Identificator = Identificator,
                ExternalCardSystemId = SelectedExtCardSystem.ExternalCardSystemId
            }, () =>
            {
                Common.Current.CountTransfer++;
                Identificator = string.Empty;
            });
        }
    }
}
