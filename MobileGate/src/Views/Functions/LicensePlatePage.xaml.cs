/*
 * Page for reading a license plate: it hands a new ReadLicensePlateViewModel and the localized
 * title to its base page, and opens a print data page once the view model publishes non-empty
 * PrintPages.
 */
using System.ComponentModel;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Functions;
using Xamarin.Forms;

namespace MobileGate.Views.Functions
{
    public class LicensePlatePage : BaseReadLicensePlateInputPage
    {
        public LicensePlatePage() : base(new ReadLicensePlateViewModel(), Localization.LocalizedValues.ReadLicensePlateTitle)
        {
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            ReadLicensePlateViewModel licensePlateViewModel = viewModel as ReadLicensePlateViewModel;
            // A null or zero-length PrintPages array is ignored, so clearing the value does not
            // navigate.
            if (e.PropertyName == nameof(BaseReadViewModel.PrintPages) && licensePlateViewModel.PrintPages != null && licensePlateViewModel.PrintPages.Length > 0)
            {
                NavigateAsync(() => new ShowPrintPageDataPage(licensePlateViewModel.PrintPages));
            }
        }

    }
}
