using System.ComponentModel;
using MobileGate.Controls;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Functions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Functions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FunctionsPage : BaseContentPage
    {
        FunctionViewModel _functionViewModel;
        public FunctionsPage()
        {
            InitializeComponent();

            _functionViewModel = new FunctionViewModel();
            viewModel = _functionViewModel;
            BindingContext = viewModel;

            // Replaces the CancelLastTransaction command bound in XAML, so this button opens the
            // ticket reader instead of cancelling.
            readTicketBtn.Command = new Command(() =>
            {
                NavigateAsync(() => new ReadTickePage());
            });
            // The override only forwards to the base, so this subscription adds no page-specific
            // handling yet.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
        }


    }
}
