/*
 * Builds a card-style button from three labels stacked in the Frame's content. Each text property
 * copies its value into its own label from a property-changed callback, and TextColor copies one
 * colour into all three labels. Command has no callback and is only stored, so whatever runs it
 * must read it from the property. The controls are created in the constructor and the callbacks
 * only change them, so properties can be set in any order after construction.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Frame shown as a button with a title and up to two description lines. The tap is handled by
    /// the platform renderer, which runs Command and switches the visual states "Clicked" and
    /// "Normal" that the styles fill in.
    /// </summary>
    public class FrameTextButton : Frame
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so the callbacks always write into
        /// the same labels that make up Content.
        /// </summary>
        private Label _textLabel;
        private Label _secondTextLabel;
        private Label _thirdTextLabel;

        public FrameTextButton()
        {
            // Only the title label is bold; the two description labels keep the default weight.
            _textLabel = new Label { FontAttributes = FontAttributes.Bold };
            _secondTextLabel = new Label();
            _thirdTextLabel = new Label();

            // All three labels always stay children of the stack, even when SecondText or
            // ThirdText is never set, so the spacing of 2 still applies around an empty line.
            Content = new StackLayout
            {
                Spacing = 2,
                Children = { _textLabel, _secondTextLabel, _thirdTextLabel }
            };
        }

        #region Properties

        /// <summary>
        /// The callback runs only when the value changes. Label and property both start at null, so
        /// setting null again changes nothing and needs no handling.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.
                               Create(propertyName: "Text",
                                returnType: typeof(string),
                                declaringType: typeof(FrameTextButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameTextButton)b)._textLabel.Text = (string)n);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty SecondTextProperty = BindableProperty.
                               Create(propertyName: "SecondText",
                                returnType: typeof(string),
                                declaringType: typeof(FrameTextButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameTextButton)b)._secondTextLabel.Text = (string)n);

        public string SecondText
        {
            get { return (string)GetValue(SecondTextProperty); }
            set { SetValue(SecondTextProperty, value); }
        }

        public static readonly BindableProperty ThirdTextProperty = BindableProperty.
                               Create(propertyName: "ThirdText",
                                returnType: typeof(string),
                                declaringType: typeof(FrameTextButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameTextButton)b)._thirdTextLabel.Text = (string)n);

        public string ThirdText
        {
            get { return (string)GetValue(ThirdTextProperty); }
            set { SetValue(ThirdTextProperty, value); }
        }

        /// <summary>
        /// Copied to the three labels only once set, so until then they keep the text colour of
        /// the implicit Label style.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.
                               Create(propertyName: "TextColor",
                                returnType: typeof(Color),
                                declaringType: typeof(FrameTextButton),
                                defaultValue: Color.Default,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: OnTextColorChanged);

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        /// <summary>
        /// No property-changed callback: setting Command changes nothing in the layout, it only
        /// stores the value for the tap handling.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.
                               Create(propertyName: "Command",
                                returnType: typeof(ICommand),
                                declaringType: typeof(FrameTextButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// The same colour goes to all three labels, so the title and the description lines cannot
        /// be coloured separately. Once set, even back to Color.Default, the colour is a local
        /// value on each label and takes precedence over the implicit Label style.
        /// </summary>
        static void OnTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var button = (FrameTextButton)bindable;
            button._textLabel.TextColor = (Color)newValue;
            button._secondTextLabel.TextColor = (Color)newValue;
            button._thirdTextLabel.TextColor = (Color)newValue;
        }
        #endregion
    }
}
