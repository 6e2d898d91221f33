/*
 * Validation ticket entry page: when the view model raises a change for Identification, the page
 * opens electronic validations with that value.
 */
using System.ComponentModel;
using MobileGate.Localization;
using MobileGate.ViewModels.Validations;
using SkidataFormsSalesService;
using Xamarin.Forms;

namespace MobileGate.Views.Validation
{
    public class ReadTicketInputPage : BaseReadTicketInputPage
    {
        public ReadTicketInputPage()
            : base(new ReadTicketInputViewModel(), LocalizedValues.ValidationsTitle)
        {
            // Unsubscribing first keeps the override from being attached twice if it was already
            // attached.
            viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            if(e.PropertyName == nameof(ReadTicketInputViewModel.Identification))
            {
                // The cast holds because the constructor passed a ReadTicketInputViewModel to the
                // base.
                var vm = (ReadTicketInputViewModel)viewModel;
                NavigateAsync(() => new ElectronicValidationsPage(vm.Identification));
            }
        }
    }
}
