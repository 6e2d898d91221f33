/*
 * Login screen page that creates and binds its view model, sends taps on the settings icon or its
 * surrounding stack to the settings page, and recomputes layout sizes from the page's width and
 * height on every size change. View-model property changes drive navigation: a "LoginResponse"
 * change replaces the app's main page, and a "GoToSettings" change opens settings when the flag is
 * true. Appearing refreshes the view model, and disappearing clears the settings flag.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileGate.ViewModels;
using MobileGate.Services;
using MobileGate.Controls;
using MobileGate.Constants;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : BaseContentPage
    {
        #region Fields
        LoginViewModel _loginViewModel;
        #endregion

        #region C-tor
        public LoginPage()
        {         
            InitializeComponent();

            _loginViewModel = new LoginViewModel();
            // The inherited viewModel field and the binding context share this instance, while the
            // typed _loginViewModel reference gives access to GoToSettings and Update.
            viewModel = _loginViewModel;
            BindingContext = viewModel;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;

            NavigationPage.SetHasNavigationBar(this, false);
            this.BackgroundColor = ThemeConstants.YNeutral_SkidataYellow;

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (s, e) =>
            {
                NavigateAsync(() => { return new SettingsPage(); }, false);
            };
            settingsImage.GestureRecognizers.Add(tapGestureRecognizer);

            //Layout-Optimization
            SizeChanged += Page_SizeChanged;
            // The same recognizer is attached to both elements, so a tap on either opens the
            // settings page.
            settingsTapStack.GestureRecognizers.Add(tapGestureRecognizer);
        }

        /// <summary>
        /// This method optimizes the Layout according to the global screen size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double widthValue = (sender as LoginPage).Width;
            //Set Layout From StackLayout
            loginStack.WidthRequest = widthValue * ThemeConstants.MainContentDisplayRatio;
            //Set Side paddings
            double sidePadding = widthValue * ThemeConstants.MainContentPadding;

            loginStack.Padding = new Thickness(sidePadding, 0, sidePadding, 0);

            double heightValue = (sender as LoginPage).Height;

            // Five percent of the page height, e.g. a height of 800 gives 40.
            double bottomPadding = heightValue * 0.05;

            int spaceToMove = 15;
            int additionalSpaceToGoTop = Device.RuntimePlatform == Device.iOS ? 14 : 10;
            settingsButtonOuterStack.Padding = new Thickness(sidePadding, additionalSpaceToGoTop, sidePadding, bottomPadding);

            int additionalSpaceToGoBottom = Device.RuntimePlatform == Device.iOS ? 20 : 7;

            // loginStack's top and bottom padding are both 0 here because they were just reset
            // above, so this yields a top of 20 on iOS or 7 elsewhere, and a bottom of 15.
            settingsTapStack.Padding = new Thickness(0, loginStack.Padding.Top + additionalSpaceToGoBottom, 0,
                                                        loginStack.Padding.Bottom + spaceToMove);
            //Set Padding for Layout
            loginStack.Padding = new Thickness(sidePadding, bottomPadding + spaceToMove, sidePadding, 0);
        }
        #endregion

        #region Overrides
        protected override void ViewModel_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            if (e.PropertyName == "LoginResponse")
            {
                // Swapping the root page drops the login page from navigation instead of pushing
                // on top of it.
                App.Current.MainPage = new MobileGateMasterDetailPage();
            }
            else if (e.PropertyName == "GoToSettings")
            {
                if (_loginViewModel.GoToSettings)
                {
                    NavigateAsync(() => { return new SettingsPage(); }, false);
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this._loginViewModel.Update();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this._loginViewModel.GoToSettings = false;
        }
        #endregion
    }
}
