/*
 * Page for reading an external card system with a view model supplied by the caller; when that
 * view model reports non-empty PrintPages, it opens a page displaying that print data.
 */
using System.ComponentModel;
using System.Timers;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Functions;
using MobileGate.Views.Functions;
using Xamarin.Forms;

namespace MobileGate.Views.Functions
{
    public class ReadExtCardSystemPage : ExtCardSystemsPage
    {
        public ReadExtCardSystemPage(ExternalCardSystemViewModel vm) : base(vm)
        {

        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // The as-cast result is used without a null check, so viewModel must hold an
            // ExternalCardSystemViewModel whenever a PrintPages change arrives.
            ExternalCardSystemViewModel externalCardSystemViewModel = viewModel as ExternalCardSystemViewModel;
            if (e.PropertyName == nameof(BaseReadViewModel.PrintPages) && externalCardSystemViewModel.PrintPages != null && externalCardSystemViewModel.PrintPages.Length > 0)
            {
                NavigateAsync(() => new ShowPrintPageDataPage(externalCardSystemViewModel.PrintPages));
            }
        }
    }

}
