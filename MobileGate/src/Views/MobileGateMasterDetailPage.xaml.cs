/*
 * Hosts the side menu and swaps the detail area. Choosing an entry either creates its page by
 * reflection in a new CustomNavigationPage, after disposing the old detail's view models, or logs
 * out through the authentication service. A successful logout rebuilds the shared Common state,
 * shows the login page and prints shift-end pages in the background, offering retries.
 */
using System;
using System.Threading.Tasks;
using MobileGate.Controls;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using SkidataFormsAuthenticationService;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileGateMasterDetailPage : MasterDetailPage
    {
        /// <summary>
        /// Points at the navigation of the latest detail page; this class sets it only at the end
        /// of a menu selection.
        /// </summary>
        public static INavigation MasterNavigation;

        public MobileGateMasterDetailPage() 
        {
            InitializeComponent();

           MasterPage.ModiListView.ItemSelected += ModiListView_ItemSelected;
        }

        /// <summary>
        /// It resets the shared state first, then disposes the current detail's view models, then
        /// replaces the main page; it reads the main page rather than an instance, so it works as a
        /// static.
        /// </summary>
        public static void ResetCommonInfo_GoToLoginPage()
        {
            ResetCommonInfo();
            ((Application.Current.MainPage as MasterDetailPage)?.Detail as CustomNavigationPage)?.DisposeViewModels();
            Application.Current.MainPage = new CustomNavigationPage(new LoginPage());
        }

        void ModiListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises this event again with null, and this check ends
            // that second pass.
            var item = e.SelectedItem as MasterDetailPageMenuItem;

            if (item == null)
                return;

            if (item.TargetType == null)
            {
                Logout();
            }
            else
            {
                // The target must be a Page with a public parameterless constructor, or creation
                // throws here.
                var page = (Page)Activator.CreateInstance(item.TargetType);
                page.Title = item.Title;

                (Detail as CustomNavigationPage)?.DisposeViewModels();
                Detail = new CustomNavigationPage(page);
            }

            IsPresented = false;
            // ItemSelected comes only for a row other than the selected one, so the row is
            // unselected to let the next tap on it work again.
            MasterPage.ModiListView.SelectedItem = null;
            // On the logout path Logout returns at its first await, so this still reads the old
            // detail.
            MasterNavigation = Detail.Navigation;
        }

        private async void Logout()
        {
            LogoutResponse response = await DependencyService.Get<IAuthenticationService>(DependencyFetchTarget.GlobalInstance).LogoutAsync();

            // On failure the user stays on the current page and the alert appends the service's
            // exception text.
            if (response.IsFaulted)
            {
                // Show error message
                await DisplayAlert(LocalizedValues.ErrorTxt, FormatString.AddSpace(LocalizedValues.CanNotLogoutTxt, response.ExceptionMessage), LocalizedValues.OkButtonTxt);
            }
            else
            {
                ResetCommonInfo_GoToLoginPage();

                // Printing starts after the login page is shown, so its alerts go to
                // Application.Current.MainPage rather than this page.
                Print(response.shiftEndPrintData);
            }
        }

        private void Print(PrintPage[] pages)
        {
            // A null message means printing succeeded; otherwise the alert is marshalled to the
            // main thread, and Retry calls Print again with the same pages until it succeeds or is
            // cancelled.
            Task.Run(() =>
            {
                AlertMessage message = null;
                //Print the supplied array of pages
                message = App.PrintService.Print(pages);
                if (message != null)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await Application.Current.MainPage.DisplayAlert(message.Title, FormatString.AddSpace(LocalizedValues.ShiftNotPrinted, message.Message), LocalizedValues.RetryPrintTxt, LocalizedValues.CancelButtonTxt))
                        {
                            Print(pages);
                        }
                    });
                }
            });
        }

        private static void ResetCommonInfo()
        {
            var commom = Common.Current;

            // Only version, printer, ticket format and terminal settings survive logout; every other
            // field starts fresh.
            Common.Current = new Common()
            {
                VersionResponse = commom.VersionResponse,
                DiscoveredPrinter = commom.DiscoveredPrinter,
                PrintBarcodeType = commom.PrintBarcodeType,
                TerminalSettings = commom.TerminalSettings
            };

            // The login info is reloaded into the new Common right after it is created, before the
            // caller shows the login page.
            Common.Current.LoginInfoRespone = DependencyService.Get<IAuthenticationService>(DependencyFetchTarget.GlobalInstance).GetLoginInfoAsync().Result;
        }
    }
}
