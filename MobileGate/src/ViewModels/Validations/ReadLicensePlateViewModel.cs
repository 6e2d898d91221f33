using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Validations
{
    /// <summary>
    /// Identifies a ticket by its licence plate; the page then opens the validations for it.
    /// </summary>
    public class ReadLicensePlateViewModel : BaseReadLicensePlateViewModel
    {
        private Identification _identification;
        public Identification Identification
        {
            get => _identification;
            set => SetProperty(ref _identification, value);
        }

        protected override void ExecuteMethod()
        {
            Identification = new LicensePlateIdentification
            {
                LicenseNo = LicensePlateNo
            };
        }
    }
}
