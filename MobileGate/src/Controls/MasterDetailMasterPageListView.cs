/*
 * Sets up the drawer menu list with a fixed row template, so pages need not provide one. Each row
 * binds an icon and a title to the properties of MasterDetailPageMenuItem named through nameof.
 * Icon size comes from ThemeConstants.SettingsIconScale.
 */
using Xamarin.Forms;
using MobileGate.Constants;
using MobileGate.Views;

namespace MobileGate.Controls
{
    /// <summary>
    /// Menu list of the navigation drawer. It brings its own row template: the entry's icon
    /// beside its title (MasterDetailPageMenuItem).
    /// </summary>
    public class MasterDetailMasterPageListView : ListView
    {
        public MasterDetailMasterPageListView()
        {
            // The factory runs for each row the list creates, so every row gets its own Image and
            // Label. Their bindings resolve against that row's item from ItemsSource.
            ItemTemplate = new DataTemplate(() =>
            {
                var icon = new Image
                {
                    HeightRequest = ThemeConstants.SettingsIconScale,
                    WidthRequest = ThemeConstants.SettingsIconScale,
                    VerticalOptions = LayoutOptions.Center
                };
                // nameof ties the binding paths to the menu item's property names, so renaming a
                // property there also updates the paths here.
                icon.SetBinding(Image.SourceProperty, nameof(MasterDetailPageMenuItem.IconPfad));

                var title = new Label { VerticalTextAlignment = TextAlignment.Center };
                title.SetBinding(Label.TextProperty, nameof(MasterDetailPageMenuItem.Title));

                return new ViewCell
                {
                    View = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Padding = new Thickness(16, 10),
                        Spacing = 16,
                        Children = { icon, title }
                    }
                };
            });
        }
    }
}
