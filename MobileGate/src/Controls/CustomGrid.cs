using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Page grid with two equal rows: row 0 for the header (or the first row of tiles) and row 1
    /// for the input. OneRow keeps a single row for pages that show only a list of buttons.
    /// </summary>
    public class CustomGrid : Grid
    {
        public CustomGrid()
        {
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            VerticalOptions = LayoutOptions.FillAndExpand;
            Padding = new Thickness(16);
        }

        /// <summary>
        /// Handled in the property-changed callback, because compiled XAML sets the bindable
        /// property directly and never runs the CLR setter.
        /// </summary>
        public static readonly BindableProperty OneRowProperty = BindableProperty.
                               Create(propertyName: "OneRow",
                                returnType: typeof(bool),
                                declaringType: typeof(CustomGrid),
                                defaultValue: false,
                                defaultBindingMode: BindingMode.OneWay,
                                propertyChanged: OnOneRowChanged);

        public bool OneRow
        {
            get { return (bool)GetValue(OneRowProperty); }
            set { SetValue(OneRowProperty, value); }
        }

        static void OnOneRowChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (CustomGrid)bindable;
            if ((bool)newValue && grid.RowDefinitions.Count > 1)
            {
                grid.RowDefinitions.RemoveAt(1);
            }
        }
    }
}
