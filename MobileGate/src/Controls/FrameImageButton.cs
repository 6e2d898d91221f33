using System.Windows.Input;
using Xamarin.Forms;
using MobileGate.Constants;

namespace MobileGate.Controls
{
    /// <summary>
    /// Frame shown as a button: the image above the text (the mode tiles), or with
    /// TextCenteredImageOnRight the text centred and the image at the right edge (the pickers).
    /// The tap is handled by the platform renderer, which runs Command and switches the visual
    /// states "Clicked" and "Normal" that the styles fill in.
    /// </summary>
    public class FrameImageButton : Frame
    {
        private Image _image;
        private Label _label;

        public FrameImageButton()
        {
            _image = new Image();
            _label = new Label { HorizontalTextAlignment = TextAlignment.Center };

            var grid = new Grid { RowSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.Children.Add(_image, 0, 0);
            grid.Children.Add(_label, 0, 1);
            Content = grid;
        }

        #region Properties

        public static readonly BindableProperty TextProperty = BindableProperty.
                               Create(propertyName: "Text",
                                returnType: typeof(string),
                                declaringType: typeof(FrameImageButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameImageButton)b)._label.Text = (string)n);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// File-name strings (also from dynamic resources) are converted to an ImageSource.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.
                               Create(propertyName: "ImageSource",
                                returnType: typeof(ImageSource),
                                declaringType: typeof(FrameImageButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameImageButton)b)._image.Source = (ImageSource)n);

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Copied to the label only once set, so until then the label keeps the text colour of the
        /// implicit Label style.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.
                               Create(propertyName: "TextColor",
                                returnType: typeof(Color),
                                declaringType: typeof(FrameImageButton),
                                defaultValue: Color.Default,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: (b, o, n) => ((FrameImageButton)b)._label.TextColor = (Color)n);

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.
                               Create(propertyName: "Command",
                                returnType: typeof(ICommand),
                                declaringType: typeof(FrameImageButton),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// True puts image and text in one row: the text centred over the whole width, the image
        /// as a small icon at the right edge.
        /// </summary>
        public static readonly BindableProperty TextCenteredImageOnRightProperty = BindableProperty.
                               Create(propertyName: "TextCenteredImageOnRight",
                                returnType: typeof(bool),
                                declaringType: typeof(FrameImageButton),
                                defaultValue: false,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: OnTextCenteredImageOnRightChanged);

        public bool TextCenteredImageOnRight
        {
            get { return (bool)GetValue(TextCenteredImageOnRightProperty); }
            set { SetValue(TextCenteredImageOnRightProperty, value); }
        }

        static void OnTextCenteredImageOnRightChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var button = (FrameImageButton)bindable;
            if ((bool)newValue)
            {
                Grid.SetRow(button._label, 0);
                button._label.VerticalOptions = LayoutOptions.Center;
                button._image.HorizontalOptions = LayoutOptions.End;
                button._image.HeightRequest = ThemeConstants.IconRightScale;
                button._image.WidthRequest = ThemeConstants.IconRightScale;
            }
        }
        #endregion
    }
}
