/*
 * Base page that reacts to its view model's property changes: alerts become dialogs, the busy flag
 * disables or re-enables the page, and an expired session sends the user to the login page.
 * Navigation helpers build the next page through a caller-supplied factory and push it only if
 * building succeeded. If building fails, they log the exception and put an error alert on the same
 * view model, and the property handler then displays it. Derived pages must assign viewModel and
 * subscribe the handler before any of these paths run.
 */
using System;
using System.Threading.Tasks;
using MobileGate.Helper;
using MobileGate.Models;
using MobileGate.ViewModels;
using Xamarin.Forms;

namespace MobileGate.Views
{
    public class BaseContentPage : ContentPage
    {
        /// <summary>
        /// Assigned by derived pages; every method here dereferences it, so it must be set before
        /// notifications arrive or the page disappears.
        /// </summary>
        protected BaseViewModel viewModel;

        public BaseContentPage()
        {
            // A dynamic resource lets the background follow the "backgroundColor" entry if the
            // resource dictionary changes at runtime.
            SetDynamicResource(BackgroundColorProperty, "backgroundColor");
        }

        protected virtual async void ViewModel_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null AlertMessage is skipped, so clearing the message raises no dialog.
            if (e.PropertyName == "AlertMessage" && viewModel.AlertMessage != null)
            {
                await ShowViewModelAlertMessage();
            }

            if (e.PropertyName == "IsBusy")
            {
                if (viewModel.IsBusy)
                    DisableContentPage();
                else
                    EnableContentPage();
            }

            if (e.PropertyName == "SessionExpired")
                if (viewModel.SessionExpired)
                    MobileGateMasterDetailPage.ResetCommonInfo_GoToLoginPage();
        }

        public async Task ShowViewModelAlertMessage()
        {
            var alertMessage = viewModel.AlertMessage;

            if (alertMessage != null) await ShowMessage(alertMessage.Title, alertMessage.Message, alertMessage.Accept, alertMessage.Cancel, alertMessage.Callback);
        }

        public void DisableContentPage()
        {
            IsEnabled = false;
            Content.IsEnabled = false;
        }

        public void EnableContentPage()
        {
            IsEnabled = true;
            Content.IsEnabled = true;
        }

        async Task ShowMessage(string title, string message, string buttonTextAccept, string buttonTextCancel,
            Action<bool> callback = null)
        {
            bool result = false;
            message = FormatString.FormatAlertForIOS(message);

            // With no accept text a single-button alert is shown and result stays false; e.g.
            // Accept null and Cancel "OK" leads to callback(false).
            if (String.IsNullOrEmpty(buttonTextAccept))
            {
                await Application.Current.MainPage.DisplayAlert(title, message, buttonTextCancel);
            }
            else
            {
                result =
                    await Application.Current.MainPage.DisplayAlert(title, message, buttonTextAccept, buttonTextCancel);
            }

            if (callback != null)
            {
                // The callback gets true only when the two-button dialog was accepted.
                callback.Invoke(result);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clears the pending alert on leaving; the handler's null check keeps this assignment
            // from opening a dialog.
            viewModel.AlertMessage = null;
        }

        protected void NavigateAsync(Func<Page> func, bool deleteYourSelf = false)
        {
            var errorOccured = false;
            // Placeholder so page is definitely assigned; it is never pushed, because the push is
            // skipped when building failed.
            var page = new Page();
            try
            {
                page = func();
            }
            catch (Exception e)
            {
                errorOccured = true;
                ResponseOnBuildingPageError(e);
            }
            finally
            {
                // Runs after success or after a caught failure; the flag alone decides whether
                // anything is pushed.
                NavigateToPage(errorOccured, page, deleteYourSelf);
            }
        }

        private async void NavigateToPage(bool errorOccured, Page p, bool deleteYourSelf = false)
        {
            if (!errorOccured)
            {
                if (deleteYourSelf)
                {
                    // Removing the current page before the push means it is no longer in the back
                    // stack.
                    Navigation.RemovePage(this);
                }

                await Navigation.PushAsync(p, false);
            }
        }

        private void ResponseOnBuildingPageError(Exception e)
        {
            var exceptionMessage = e.Message ?? "";
            App.Logger.Fatal(Newtonsoft.Json.JsonConvert.SerializeObject(e));
            viewModel.AlertMessage = HelperClass.CreateErrorAlert(
                FormatString.AddSpace(Localization.LocalizedValues.CannotNavigateTxt, exceptionMessage));
            // Clearing busy lets the handler re-enable the page after a failed build.
            viewModel.IsBusy = false;
        }

        protected void NavigateToModeAsync(Func<Page> func, EnumTypes.SelectMode mode)
        {
            var errorOccured = false;
            var currentMode = Common.Current.CurrentMode;
            var page = new Page();
            try
            {
                // The mode is switched before the factory runs so the new page is built under it;
                // the catch restores the saved mode on failure.
                Common.Current.CurrentMode = mode;
                page = func();
            }
            catch (Exception e)
            {
                Common.Current.CurrentMode = currentMode;
                errorOccured = true;
                ResponseOnBuildingPageError(e);
            }
            finally
            {
                NavigateToPage(errorOccured, page);
            }
        }
    }
}
