/*
 * Builds the side menu's entries and hands its list control to the hosting page, which subscribes
 * to selections. There are three fixed entries: the home page, the settings page and a logout
 * entry whose null target type marks it as an action rather than a page. On iOS the page also gets
 * a menu icon and extra top padding.
 */
using System.Collections.ObjectModel;
using MobileGate.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterDetailPageMaster : ContentPage
    {
        /// <summary>
        /// Public handle on the XAML list so the hosting page can attach its selection handler; it
        /// is assigned in the constructor.
        /// </summary>
        public ListView ModiListView;

        public MasterDetailPageMaster()
        {
            InitializeComponent();

            // The items are built before BindingContext is set because the property setter raises
            // no change notification, so the XAML binding must find the filled list when it
            // attaches.
            CreateModiMenuItems();

            BindingContext = this;
            // The named XAML list exists only after InitializeComponent, so this assignment must
            // follow it.
            ModiListView = ModiMenuItemsListView;

            if (Device.RuntimePlatform == Device.iOS)
            {
                Icon = "menu.png";
                mainStack.Padding = new Thickness(0, 8, 0, 0);
            }
        }

        public ObservableCollection<MasterDetailPageMenuItem> ModiMenuItems { get; private set;}

        private void CreateModiMenuItems()
        {
            // Id values 0 to 2 follow list order; the null target of the last entry is what the
            // host page checks to log out instead of navigating.
            ModiMenuItems = new ObservableCollection<MasterDetailPageMenuItem>(new[]
            {
                new MasterDetailPageMenuItem(typeof(SelectModePage)) { Id = 0, Title = LocalizedValues.Home, IconPfad="home.png" },
                new MasterDetailPageMenuItem(typeof(SettingsPage))  { Id = 1, Title = LocalizedValues.SettingsMasterDetailTitle, IconPfad="settings.png"},
                new MasterDetailPageMenuItem(null){ Id = 2, Title = LocalizedValues.Logout, IconPfad = "logout.png"}
            });
        }
    }
}
