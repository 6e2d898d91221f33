/*
 * Page for reading a parking ticket: a fresh ReadTicketViewModel and the localized title go to the
 * base input page, and a non-empty PrintPages result opens a page showing the print data.
 */
using System.ComponentModel;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Functions;
using Xamarin.Forms;

namespace MobileGate.Views.Functions
{
    public class ReadTicketInputPage : BaseReadTicketInputPage
    {
        public ReadTicketInputPage() : base(new ReadTicketViewModel(),Localization.LocalizedValues.ReadParkTicket)
        {
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            ReadTicketViewModel readTicketInputViewModel = viewModel as ReadTicketViewModel;
            // Other property names short-circuit before the as-cast result is dereferenced.
            if (e.PropertyName == nameof(BaseReadViewModel.PrintPages) && readTicketInputViewModel.PrintPages != null && readTicketInputViewModel.PrintPages.Length > 0)
            {
                NavigateAsync(() => new ShowPrintPageDataPage(readTicketInputViewModel.PrintPages));
            }
        }
    }
}
