using System.Windows.Input;
using MobileGate.Helper;
using MobileGate.Localization;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Functions
{
    /// <summary>
    /// Shows the data of a read ticket; the print command prints it and PrintDone closes the page.
    /// </summary>
    public class ShowPrintPageViewModel : BaseViewModel
    {
        private readonly PrintPage[] _pages;

        public ShowPrintPageViewModel(PrintPage[] pages)
        {
            _pages = pages;
            PrintCommand = new RelayCommand(PrintPages);
        }

        public ICommand PrintCommand { get; private set; }

        private bool _printDone;
        public bool PrintDone
        {
            get => _printDone;
            set => SetProperty(ref _printDone, value);
        }

        void PrintPages()
        {
            IsBusy = true;
            Print(_pages, LocalizedValues.TicketNotPrinted, () =>
            {
                PrintDone = true;
            });
        }
    }
}
