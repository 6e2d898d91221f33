/*
 * A labelled single-line text field laid out as a two-by-two grid, with the title in the left
 * cell, a borderless entry in the right cell, and a thin divider line under each. One
 * PropertyChanged handler pushes the bindable properties for title, placeholder, text and enabled
 * state into the child views. Typing in the entry writes back to EntryText, which binds two-way by
 * default, so edits reach the bound source. Turning IsTitleEntryEnabled off greys the title and
 * disables the whole control.
 */
using Xamarin.Forms;
using MobileGate.Constants;

namespace MobileGate.Controls
{
    public class EntryTextOneLine : Grid
    {
        /// <summary>
        /// Child views created once in the constructor and afterwards updated only from the
        /// bindable properties.
        /// </summary>
        private Label _titleLabel;
        private BorderlessEntry _entry;

        public EntryTextOneLine()
        {
            // _textStyle is a static field, so it is already built when the first instance is
            // constructed.
            _titleLabel = new Label() { Style = _textStyle };
            
            _entry = new BorderlessEntry
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                PlaceholderColor = ThemeConstants.GW20,
                TextColor = ThemeManager.GetTextColor()
            };

            // Only on iOS is the grid given 6 units of padding above and below.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Padding = new Thickness(0, 6, 0, 6);
            }
            ColumnSpacing = 0;
            // The title column gets 0.56 star against the entry's 1 star, so the title takes
            // 0.56/1.56, about 36%, of the width; on 312 units, that is 112 for the title and 200
            // for the entry.
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.56, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // Auto rows size to their content: the first to the taller of label and entry, the
            // second to the 0.75-high divider lines.
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            
            BoxView entryLine = new BoxView() { Style = _lineStyle, WidthRequest = this.Width };
            BoxView titleLine = new BoxView() { Style = _lineStyle, WidthRequest = this.Width };

            // Arguments are column then row, so title and entry share row 0 and each line sits in
            // row 1 beneath its own view.
            Children.Add(_titleLabel, 0, 0);
            Children.Add(_entry, 1, 0);
            Children.Add(entryLine, 1, 1);
            Children.Add(titleLine, 0, 1);

            // These two handlers form the loop between entry and property: typing sets EntryText,
            // and the resulting property change copies it back into the entry.
            _entry.TextChanged += _entry_TextChanged;
            PropertyChanged += EntryTextOneLine_PropertyChanged;
        }
        #region Events

        /// <summary>
        /// Each bindable property's change is forwarded by name to the matching child view; other
        /// names, such as those of the Grid's own properties, fall through untouched.
        /// </summary>
        private void EntryTextOneLine_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == TitleLabelTextProperty.PropertyName)
                _titleLabel.Text = TitleLabelText;
            else if (e.PropertyName == PlaceHolderTextProperty.PropertyName)
                _entry.Placeholder = PlaceHolderText;
            else if (e.PropertyName == EntryTextProperty.PropertyName)
            {
                // Every value is copied into the entry, an empty one too. When the entry itself
                // raised the change, the value written back equals its current text.
                _entry.Text = EntryText;
            }
            else if (e.PropertyName == IsTitleEntryEnabledProperty.PropertyName)
            {
                // Switched off, the title takes the placeholder grey and the whole control is
                // disabled; switched on again, both are restored.
                if (!IsTitleEntryEnabled)
                {
                    _titleLabel.TextColor = _entry.PlaceholderColor;
                    IsEnabled = false;
                }
                else
                {
                    _titleLabel.TextColor = Color.Default;
                    IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Runs for each change of the entry's text, whether typed or set from EntryText, and
        /// pushes the text into the bindable property and so into a two-way bound source.
        /// </summary>
        private void _entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            EntryText = _entry.Text;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Shared by every instance: the title hugs the left of its cell and is centred vertically.
        /// </summary>
        static Style _textStyle = new Style(typeof(Label))
        {
            Setters = {
                     new Setter{
                         Property = Label.HorizontalOptionsProperty,
                         Value = LayoutOptions.StartAndExpand
                     },
                     new Setter{
                         Property = Label.VerticalOptionsProperty,
                         Value = LayoutOptions.CenterAndExpand
                     },
                     new Setter{
                         Property = Label.HorizontalTextAlignmentProperty,
                         Value = TextAlignment.Start
                     }
                 }
        };
        /// <summary>
        /// Style shared by both divider lines: 0.75 units high and coloured with the theme's
        /// divider colour, which is read once when the type is initialised.
        /// </summary>
        static Style _lineStyle = new Style(typeof(BoxView))
        {
            Setters = {
                     new Setter{
                         Property = Label.HeightRequestProperty,
                         Value = 0.75
                     },
                        new Setter{
                         Property = Label.BackgroundColorProperty,
                         Value = ThemeManager.GetDividerLineColor()
                     },
                     new Setter{
                         Property = Label.VerticalOptionsProperty,
                         Value = LayoutOptions.CenterAndExpand
                     },
                     new Setter{
                         Property = Label.VerticalOptionsProperty,
                         Value = LayoutOptions.Start
                     }
                 }
        };
        /// <summary>
        /// Defaults to null, so the title stays empty until a value is set.
        /// </summary>
        public static readonly BindableProperty TitleLabelTextProperty = BindableProperty.
                                                                        Create(propertyName: "TitleLabelText",
                                                                         returnType: typeof(string),
                                                                         declaringType: typeof(EntryTextOneLine),
                                                                         defaultValue: null,
                                                                         defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// Defaults to true; the handler reacts only to a change, so a control that is never
        /// switched off keeps its normal colours.
        /// </summary>
        public static readonly BindableProperty IsTitleEntryEnabledProperty = BindableProperty.
                                                                        Create(propertyName: "IsTitleEntryEnabled",
                                                                         returnType: typeof(bool),
                                                                         declaringType: typeof(EntryTextOneLine),
                                                                         defaultValue: true,
                                                                         defaultBindingMode: BindingMode.OneWay);
        public string TitleLabelText
        {
            get { return (string)GetValue(TitleLabelTextProperty); }
            set { SetValue(TitleLabelTextProperty, value); }
        }

        public bool IsTitleEntryEnabled
        {
            get { return (bool)GetValue(IsTitleEntryEnabledProperty); }
            set { SetValue(IsTitleEntryEnabledProperty, value); }
        }

        /// <summary>
        /// Copied into the entry's Placeholder, which is drawn in GW20 while the entry is empty.
        /// </summary>
        public static readonly BindableProperty PlaceHolderTextProperty = BindableProperty.
                                                                       Create(propertyName: "PlaceHolderText",
                                                                        returnType: typeof(string),
                                                                        declaringType: typeof(EntryTextOneLine),
                                                                        defaultValue: null,
                                                                        defaultBindingMode: BindingMode.OneWay);

        public string PlaceHolderText
        {
            get { return (string)GetValue(PlaceHolderTextProperty); }
            set { SetValue(PlaceHolderTextProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default, so a binding that names no mode also receives the text typed
        /// into the entry.
        /// </summary>
        public static readonly BindableProperty EntryTextProperty = BindableProperty.
                                                                    Create(propertyName: "EntryText",
                                                                     returnType: typeof(string),
                                                                     declaringType: typeof(EntryTextOneLine),
                                                                     defaultValue: null,
                                                                     defaultBindingMode: BindingMode.TwoWay);

        public string EntryText
        {
            get { return (string)GetValue(EntryTextProperty); }
            set { SetValue(EntryTextProperty, value); }
        }
        #endregion
    }
}
