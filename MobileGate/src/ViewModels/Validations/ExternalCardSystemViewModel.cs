using MobileGate.Localization;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Validations
{
    /// <summary>
    /// Identifies a card of an external card system; the page then opens the validations for it.
    /// </summary>
    public class ExternalCardSystemViewModel : BaseExtCardSystemViewModel
    {
        public ExternalCardSystemViewModel()
            : base(LocalizedValues.ValidationsTitle)
        {
        }

        private Identification _identification;
        public Identification Identification
        {
            get => _identification;
            set => SetProperty(ref _identification, value);
        }

        protected override void ExecuteMethod()
        {
            Identification = new GenericIdentification
            {
                Identificator = Identificator,
                ExternalCardSystemId = SelectedExtCardSystem.ExternalCardSystemId
            };
        }
    }
}
