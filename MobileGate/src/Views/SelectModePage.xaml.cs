/*
 * Builds the mode selection screen, where each of four buttons gets a command that passes
 * NavigateToModeAsync a page factory together with the SelectMode it belongs to. The entrance
 * button's target is chosen from access rights in the constructor, with transfer checked first,
 * then license plate, then plain ticket issue. Appearing again resets the shared current mode to
 * None.
 */
using MobileGate.Constants;
using MobileGate.Controls;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using MobileGate.Views.Entrance;
using MobileGate.Views.Functions;
using MobileGate.Views.Payment;
using MobileGate.Views.Transfer;
using MobileGate.Views.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectModePage : BaseContentPage
    {
        public SelectModePage()
        {
            InitializeComponent();
            viewModel = new ViewModels.SelectModusViewModel();
            BindingContext = viewModel;
            // Rights are read only here, so a later change in them does not rewire the buttons of
            // an existing page.
            if (FunctionAccessRight.Transfer)
            {
                entranceOrTransferButton.Command = new Command(() => { NavigateToModeAsync(() => { return new TransferPage(); }, SelectMode.Transfer); });
            }
            else
            {
                if (FunctionAccessRight.LicenseplateRequired)
                {
                    // Both non-transfer branches record IssueTicket as the mode and differ only in
                    // the first page opened.
                    entranceOrTransferButton.Command = new Command(() => { NavigateToModeAsync(() => { return new LicensePlate(); }, SelectMode.IssueTicket); });
                }
                else
                {
                    entranceOrTransferButton.Command = new Command(() => { NavigateToModeAsync(() => { return new IssueTicketPage(null); }, SelectMode.IssueTicket); });
                }
            }

            exitButton.Command = new Command(() => { NavigateToModeAsync(() => { return new PaymentPage(); }, SelectMode.Payment); });
            functionsButton.Command = new Command(() => { NavigateToModeAsync(() => { return new FunctionsPage(); }, SelectMode.Functions); });
            validationButton.Command = new Command(() => { NavigateToModeAsync(() => { return new MobileGate.Views.Validation.ValidationsPage(); }, SelectMode.Validation); });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, including when coming back from a mode page, so no
            // mode stays set while this screen is shown.
            Common.Current.CurrentMode = SelectMode.None;
        }
    }
}
