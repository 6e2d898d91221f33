/*
 * Code-behind for the license plate entry page. It creates a LicensePlateViewModel, binds it as
 * the page's context, and navigates to IssueTicketPage with the plate once the view model's
 * EnteredLicensePlate becomes true.
 */
using System.ComponentModel;
using MobileGate.Helper;
using MobileGate.ViewModels.IssueTicket;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Entrance
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LicensePlate : BaseContentPage
    {
        private LicensePlateViewModel _licensePlateViewModel;

        public LicensePlate()
        {
            InitializeComponent();

            _licensePlateViewModel = new LicensePlateViewModel();
            viewModel = _licensePlateViewModel;
            BindingContext = viewModel;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;

            // On Android the stack spacing is set to zero; other platforms keep the value from the
            // XAML.
            if (Device.RuntimePlatform == Device.Android)
            {
                stackForCustomRatioGrid.Spacing = 0;
            }
        }


        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            // Only a change to true triggers navigation, and a change back to false is ignored.
            if (e.PropertyName == nameof(_licensePlateViewModel.EnteredLicensePlate) && _licensePlateViewModel.EnteredLicensePlate)
                NavigateAsync(() => new IssueTicketPage(_licensePlateViewModel.LicensePlate), false);
        }
       
        /// <summary>
        /// The send check is refreshed and the timer started each time the page appears. The timer
        /// is stopped again when the page disappears.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _licensePlateViewModel.CanSendLicensePlate();
            upperPartIssueTicket.StartTimer();

            
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            
            upperPartIssueTicket.StopTimer();
        }

    }
}
