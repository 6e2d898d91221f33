/*
 * Page listing validations through a ValidationViewModel of CustomListItem. Its Finish toolbar
 * item runs the view model's BackCommand, and when ReturnBackFlag turns true the page removes the
 * page beneath it and pops itself, landing two levels back.
 */
using System;
using System.ComponentModel;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Payment;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileGate.Localization;

namespace MobileGate.Views.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidationsPage : BaseContentPage
    {
        private ValidationViewModel<CustomListItem> _validationViewModel;
        public ValidationsPage()
        {
            InitializeComponent();
            _validationViewModel = new ValidationViewModel<CustomListItem>();
            viewModel = _validationViewModel;
            BindingContext = viewModel;

            var finishButton = new ToolbarItem { Name = LocalizedValues.FinishBtnText, Command = _validationViewModel.BackCommand };
            ToolbarItems.Add(finishButton);

            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            if (e.PropertyName == nameof(ValidationViewModel<CustomListItem>.ReturnBackFlag) && _validationViewModel.ReturnBackFlag)
            {
                RetrunBackToPaymentScreen();
            }
        }

        private async void RetrunBackToPaymentScreen()
        {
            // The loop body runs once (b is only 1) and removes the page directly beneath this
            // one; with stack [A, B, C, Validations], index 2 removes C, leaving [A, B,
            // Validations].
            for (int b = 1; b < 2; b++)
            {
                Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
            }
            // Popping without animation then returns to B.
            await Navigation.PopAsync(false);
        }
    }
}
