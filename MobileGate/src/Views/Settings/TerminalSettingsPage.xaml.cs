/*
 * Settings page that creates its own terminal settings view model, binds the XAML to it, and calls
 * UpdateLocalDB on it each time the page disappears.
 */
using MobileGate.Constants;
using MobileGate.Localization;
using MobileGate.ViewModels.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TerminalSettingsPage : BaseContentPage
    {
        TerminalSettingsViewModel _settingsViewModel;

        public TerminalSettingsPage()
        {
            InitializeComponent();
            _settingsViewModel = new TerminalSettingsViewModel();
            // The typed field keeps direct access to UpdateLocalDB, while the inherited viewModel
            // field gets the same instance.
            viewModel = _settingsViewModel;
            BindingContext = viewModel;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _settingsViewModel.UpdateLocalDB();
        }
    }
}
