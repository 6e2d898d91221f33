/*
 * Hosts a BaseReadLicensePlateViewModel under a caller-given title and routes its property changes
 * into the base page's alert, busy and session handling. A timer on the upperPartValFunc element
 * runs only while the page is visible: it starts on appearing and stops on disappearing.
 */
using MobileGate.ViewModels;
using Localization = MobileGate.Localization.LocalizedValues;
using MobileGate.Controls;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseReadLicensePlateInputPage : BaseContentPage
    {
        public BaseReadLicensePlateInputPage(BaseReadLicensePlateViewModel readLicensePlateViewModel, string title)
        {
            InitializeComponent();

            viewModel = readLicensePlateViewModel;
            BindingContext = viewModel;
            Title = title;

            // The notification passes through the override below to the base handler.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;

            // On Android the stack layout's spacing between children is set to zero.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                stackLayout.Spacing = 0;
            }
        }

        protected override void ViewModel_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            upperPartValFunc.StartTimer();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            upperPartValFunc.StopTimer();
        }
    }
}
