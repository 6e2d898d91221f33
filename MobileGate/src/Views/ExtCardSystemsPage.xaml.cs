/*
 * Binds the page to an external card system view model and opens a list page for choosing a
 * system. On appearing it copies the globally selected system into the view model, starts the
 * ticket panel's timer and enlarges the execute button. On disappearing it undoes the enlargement
 * and stops the timer.
 */
using System.ComponentModel;
using MobileGate.Constants;
using MobileGate.Models;
using MobileGate.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExtCardSystemsPage : BaseContentPage
    {
        private BaseExtCardSystemViewModel _vm;
        private double _btnScale;

        public ExtCardSystemsPage(BaseExtCardSystemViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            viewModel = _vm;
            BindingContext = viewModel;
            Title = vm.Title;
            // The lambda reads the selection when the page is created for navigation, not when
            // this constructor runs.
            extCardSysListBtn.Command = new Command(() => NavigateAsync(() => new ExtCardSystemsListPage(vm.SelectedExtCardSystem), false));
            viewModel.PropertyChanged += ViewModel_PropertyChanged;

            mainStack.Spacing = ThemeConstants.MainBtnPadding.Top + 6;
            if(Device.RuntimePlatform == Device.Android)
            {
                extCardSysListBtn.Margin = new Thickness(0, -6, 0, 0);
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var extSys = Common.Current.SelectedExtCardSys;
            // With no global selection, the view model keeps its current system.
            if (extSys != null)
			{
                _vm.SelectedExtCardSystem = extSys;
            }
            upperPartIssueTicket.StartTimer();

            // The amount is stored so that OnDisappearing removes exactly what was added. For
            // example, a content height of 20 adds 60, and 60 is taken off later.
            _btnScale = extCardSysListBtn.Content.Height * 3;
            executeBtn.HeightRequest = executeBtn.Height + _btnScale;

        }

		protected override void OnDisappearing()
		{
            executeBtn.HeightRequest = executeBtn.Height - _btnScale;
            base.OnDisappearing();
			upperPartIssueTicket.StopTimer();
        }
	}
}
