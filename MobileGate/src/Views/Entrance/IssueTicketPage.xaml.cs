/*
 * Runs ticket issuing for one license plate: the constructor builds the issue-ticket view model,
 * binds it and wires the articles button. The page then reacts to view model property changes,
 * opening payment once a pay-on-entry transaction response is set and popping back when
 * GoBackToLicensePlate turns true. The upper part's timer is started on appearing and stopped on
 * disappearing.
 */
using MobileGate.Controls;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.ViewModels;
using MobileGate.ViewModels.IssueTicket;
using MobileGate.Views.Payment;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static MobileGate.Localization.LocalizedValues;
using Page = Xamarin.Forms.Page;

namespace MobileGate.Views.Entrance
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IssueTicketPage : BaseContentPage
    {
        private IssueTicketViewModel _issueTicketViewModel;

        public IssueTicketPage(string licensePlate)
        {
            InitializeComponent();
            _issueTicketViewModel = new IssueTicketViewModel(licensePlate);
            viewModel = _issueTicketViewModel;

            BindingContext = viewModel;           
            viewModel.PropertyChanged += ViewModel_PropertyChanged;          

            // The lambda reads SelectedArticleInfo on each click, so the articles page gets the
            // article selected at that moment.
            articlesButton.Command = new Command(() => NavigateAsync(() => new ArticlesPage(_issueTicketViewModel.SelectedArticleInfo)));
        }

        protected override async void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // The null check skips notifications that leave the response unset, so payment only
            // opens with a transaction to pay.
            if (e.PropertyName == nameof(IssueTicketViewModel.BeginPayOnEntryTransactionResponse) && _issueTicketViewModel.BeginPayOnEntryTransactionResponse != null)
            {
                NavigateAsync(() => new PaymentExecutionPage(_issueTicketViewModel.BeginPayOnEntryTransactionResponse.payOnEntryTransactionInfo), FunctionAccessRight.LicenseplateRequired);
            }

            if (e.PropertyName == nameof(IssueTicketViewModel.GoBackToLicensePlate) && _issueTicketViewModel.GoBackToLicensePlate)
            {
                await Navigation.PopAsync();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            upperPartIssueTicket.StartTimer();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            upperPartIssueTicket.StopTimer();
        }
    }
}
