/*
 * Reads an external card system and, once the view model reports an Identification, opens the
 * electronic validations page for it.
 */
using System.ComponentModel;
using MobileGate.ViewModels.Validations;
using SkidataFormsSalesService;

namespace MobileGate.Views.Validation
{
    public class ReadExtCardSysPage : ExtCardSystemsPage
    {
        public ReadExtCardSysPage()
            : base(new ExternalCardSystemViewModel())
        {
            // Removing before adding keeps the handler from being subscribed twice, and removing
            // an absent handler does nothing.
            viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            // Only an Identification change navigates; any other property change stops after the
            // base handling.
            if (e.PropertyName == nameof(ExternalCardSystemViewModel.Identification))
            {
                var vm = (ExternalCardSystemViewModel)viewModel;
                NavigateAsync(() => new ElectronicValidationsPage(vm.Identification));
            }
        }
    }
}
