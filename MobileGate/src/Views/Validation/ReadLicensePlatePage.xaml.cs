/*
 * Validation license plate page: it uses the shared plate input base with the validations caption
 * and opens electronic validations when the view model raises an Identification change.
 */
using System.ComponentModel;
using MobileGate.Localization;
using MobileGate.ViewModels.Validations;
using SkidataFormsSalesService;


namespace MobileGate.Views.Validation
{   
    public class ReadLicensePlatePage : BaseReadLicensePlateInputPage
    {
        public ReadLicensePlatePage()
            : base(new ReadLicensePlateViewModel(), LocalizedValues.ValidationsTitle)
        {
            viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Base handling runs first, so its reaction to each property change still happens
            // before any navigation.
            base.ViewModel_PropertyChanged(sender, e);

            if (e.PropertyName == nameof(ReadLicensePlateViewModel.Identification))
            {
                var vm = (ReadLicensePlateViewModel)viewModel;
                // The lambda reads vm.Identification only when NavigateAsync invokes it to build
                // the page.
                NavigateAsync(() => new ElectronicValidationsPage(vm.Identification));
            }
        }
    }
}
