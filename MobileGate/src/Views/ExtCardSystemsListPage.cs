/*
 * Shows a selectable list of external card systems by giving the supplied card-system info to a
 * list view model and setting a localized title.
 */
using MobileGate.Localization;
using MobileGate.ViewModels;

namespace MobileGate.Views
{
    public class ExtCardSystemsListPage : ListViewCustomItemsPage
    {
        public ExtCardSystemsListPage(SkidataFormsAuthenticationService.ExternalCardSystemInfo externalCardSystemInfo) :
            base(new ExtCardSysListViewModel<CustomListItem>(externalCardSystemInfo), "")
        {
            Title = LocalizedValues.SelectExtCardSysTitle;
        }
    }
}
