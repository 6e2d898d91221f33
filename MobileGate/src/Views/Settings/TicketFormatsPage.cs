/*
 * Barcode format settings page that reuses the generic custom-item list page, passing a ticket
 * format view model and a localized title.
 */
using MobileGate.Localization;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Settings;
using Xamarin.Forms;

namespace MobileGate.Views.Settings
{
    public class TicketFormatsPage : ListViewCustomItemsPage
    {
        public TicketFormatsPage()
            : base(new TicketFormatViewModel<CustomListItem>(), LocalizedValues.SettingsBarcodeFormatTitle)
        { 
        }
    }
}
