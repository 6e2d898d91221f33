using System.Collections;
using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Expandable picker in a frame: a title above the current ItemText. A tap on them lists the
    /// items below (each shown by its ItemDisplay member); a tap on an item selects it and closes
    /// the list. Without items the list shows NoItemsInfoText.
    /// </summary>
    public class FrameExpandable : Frame
    {
        private Label _titleLabel;
        private Label _itemTextLabel;
        private StackLayout _itemsStack;

        public FrameExpandable()
        {
            _titleLabel = new Label();
            _titleLabel.SetDynamicResource(StyleProperty, "settingsDetailLblStyle");
            _itemTextLabel = new Label();

            var headerStack = new StackLayout { Spacing = 0, Children = { _titleLabel, _itemTextLabel } };
            var headerTap = new TapGestureRecognizer();
            headerTap.Tapped += (s, e) => ToggleItems();
            headerStack.GestureRecognizers.Add(headerTap);

            _itemsStack = new StackLayout { IsVisible = false };

            Content = new StackLayout { Children = { headerStack, _itemsStack } };
        }

        #region Events

        /// <summary>
        /// The rows are built each time the list opens, so they show the ItemsSource of that
        /// moment even when the source raised no change.
        /// </summary>
        private void ToggleItems()
        {
            if (!_itemsStack.IsVisible)
            {
                _itemsStack.Children.Clear();
                if (ItemsSource != null)
                {
                    foreach (var item in ItemsSource)
                    {
                        var itemLabel = new Label { BindingContext = item };
                        itemLabel.SetBinding(Label.TextProperty, ItemDisplay);
                        var itemTap = new TapGestureRecognizer();
                        itemTap.Tapped += (s, e) => SelectItem(item, itemLabel.Text);
                        itemLabel.GestureRecognizers.Add(itemTap);
                        _itemsStack.Children.Add(itemLabel);
                    }
                }
                if (_itemsStack.Children.Count == 0)
                {
                    _itemsStack.Children.Add(new Label { Text = NoItemsInfoText });
                }
            }
            _itemsStack.IsVisible = !_itemsStack.IsVisible;
        }

        /// <summary>
        /// SelectedItem is set first, so a TwoWay ItemText binding that goes through the selected
        /// item writes to the new item, not the old one.
        /// </summary>
        private void SelectItem(object item, string itemText)
        {
            SelectedItem = item;
            ItemText = itemText;
            _itemsStack.IsVisible = false;
        }
        #endregion

        #region Properties

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.
                               Create(propertyName: "ItemsSource",
                                returnType: typeof(IEnumerable),
                                declaringType: typeof(FrameExpandable),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly BindableProperty NoItemsInfoTextProperty = BindableProperty.
                               Create(propertyName: "NoItemsInfoText",
                                returnType: typeof(string),
                                declaringType: typeof(FrameExpandable),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay);

        public string NoItemsInfoText
        {
            get { return (string)GetValue(NoItemsInfoTextProperty); }
            set { SetValue(NoItemsInfoTextProperty, value); }
        }

        public static readonly BindableProperty TitleProperty = BindableProperty.
                               Create(propertyName: "Title",
                                returnType: typeof(string),
                                declaringType: typeof(FrameExpandable),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameExpandable)b)._titleLabel.Text = (string)n);

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Name of the item member shown in the list, e.g. "LastName".
        /// </summary>
        public static readonly BindableProperty ItemDisplayProperty = BindableProperty.
                               Create(propertyName: "ItemDisplay",
                                returnType: typeof(string),
                                declaringType: typeof(FrameExpandable),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay);

        public string ItemDisplay
        {
            get { return (string)GetValue(ItemDisplayProperty); }
            set { SetValue(ItemDisplayProperty, value); }
        }

        /// <summary>
        /// TwoWay by default: a OneWay binding would be dropped when a selection sets the text.
        /// </summary>
        public static readonly BindableProperty ItemTextProperty = BindableProperty.
                               Create(propertyName: "ItemText",
                                returnType: typeof(string),
                                declaringType: typeof(FrameExpandable),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.TwoWay,
                                propertyChanged: (b, o, n) => ((FrameExpandable)b)._itemTextLabel.Text = (string)n);

        public string ItemText
        {
            get { return (string)GetValue(ItemTextProperty); }
            set { SetValue(ItemTextProperty, value); }
        }

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.
                               Create(propertyName: "SelectedItem",
                                returnType: typeof(object),
                                declaringType: typeof(FrameExpandable),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.TwoWay);

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        #endregion
    }
}
