/*
 * Shows a page bound to the given view model and removes it from the navigation stack as soon as
 * that view model raises a change to IsBusy with the value false.
 */
using MobileGate.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListViewCustomItemsPage : BaseContentPage
    {
        //IsBusy set to false will pop current page
        public ListViewCustomItemsPage(BaseViewModel baseViewModel, string title = "")
        {
            InitializeComponent();

            // Must be set before subscribing, because the handler reads viewModel.IsBusy.
            viewModel = baseViewModel;
            this.BindingContext = baseViewModel;
            this.Title = title;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }


        //IsBusy false will exit current page
        protected async override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The base handling runs first for every property change.
            base.ViewModel_PropertyChanged(sender, e);
            if (e.PropertyName == "IsBusy")
            {
                if (!viewModel.IsBusy)
                {
                    // The page is popped without animation.
                    await Navigation.PopAsync(false);
                }
            }
        }
    }
}
