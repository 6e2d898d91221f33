/*
 * Loading-page contract: initialize, optionally with a specific ContentPage, then show or hide.
 */
using Xamarin.Forms;

namespace MobileGate.Controls
{
    public interface ILodingPageService
    {
        void InitLoadingPage(ContentPage loadingIndicatorPage = null);
        void ShowLoadingPage();
        void HideLoadingPage();
    }
}
