/*
 * Builds a server settings page bound to a new ServerSettingsViewModel and subscribes to its
 * property changes. If the view model reports a user already logged in, it disables the connection
 * button and the page content.
 */
using MobileGate.ViewModels.Settings;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Settings {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class ServerSettingsPage : BaseContentPage {
        ServerSettingsViewModel _svm;

        public ServerSettingsPage () {
            InitializeComponent ();
            _svm = new ServerSettingsViewModel ();
            viewModel = _svm;
            BindingContext = viewModel;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // This check runs once, at construction, so a later login does not disable the page
            // here.
            if (_svm.AlreadyUserLoggedIn) {
                DisablePageAndButton ();
            }
        }

        protected override void ViewModel_PropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            base.ViewModel_PropertyChanged (sender, e);
        }

        void DisablePageAndButton () {
            connectionButton.IsEnabled = false;
            DisableContentPage ();
        }

    }
}
