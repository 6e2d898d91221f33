/*
 * Holds two bindable values, a selected item and a list of items, for the control's XAML to show.
 * Both are stored in the Xamarin.Forms bindable property store rather than in fields, and neither
 * has a change callback, so setting them runs no code here.
 */
using MobileGate.Constants;
using MobileGate.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomListView : ContentView
    {
        /// <summary>
        /// The default binding mode is OneWay, so a binding only pushes the source value in; a
        /// value set on the control is not written back to the source.
        /// </summary>
        public static readonly BindableProperty SelectedCustomItemProperty =
            BindableProperty.Create("SelectedCustomItem", typeof(CustomListItem), typeof(CustomListView),
            propertyChanged: null, defaultValue: null, defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty CustomItemsProperty =
            BindableProperty.Create("CustomItems", typeof(List<CustomListItem>), typeof(CustomListView),
            propertyChanged: null, defaultValue: null, defaultBindingMode: BindingMode.OneWay);

        public CustomListView()
        {
            InitializeComponent();
        }

        public CustomListItem SelectedCustomItem
        {
            // Before anything is set, the default is null, and the cast passes null through.
            get { return (CustomListItem)GetValue(SelectedCustomItemProperty); }
            set { SetValue(SelectedCustomItemProperty, value); }
        }

        public List<CustomListItem> CustomItems
        {
            // Handing over a new list raises a property change, but adding to the same list does
            // not.
            get { return (List<CustomListItem>)GetValue(CustomItemsProperty); }
            set { SetValue(CustomItemsProperty, value); }
        }
    }
}
