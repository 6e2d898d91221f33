/*
 * A grid that splits its height between two star-sized rows in a 60 to 40 ratio, fills the
 * available height and takes the theme's main button padding; setting OnlyOneColumn to true
 * through its property adds a single star-width column.
 */
using Xamarin.Forms;
using MobileGate.Constants;

namespace MobileGate.Controls
{
    public class CustomRowRatioGrid : Grid
    {
        public CustomRowRatioGrid()
        {
            // Star heights share the space in proportion to their weights, so 0.6 and 0.4 of a 1.0
            // total give the rows 60% and 40% of the height left after padding; on 500 units, that
            // is 300 and 200.
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.6, GridUnitType.Star) });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.4, GridUnitType.Star) });
            VerticalOptions = LayoutOptions.FillAndExpand;
            Padding = ThemeConstants.MainBtnPadding;
        }

        /// <summary>
        /// Defaults to false and binds one way; the column is added by the CLR setter below, not by
        /// a property-changed callback.
        /// </summary>
        public static readonly BindableProperty OnlyOneColumnProperty = BindableProperty.
                               Create(propertyName: "OnlyOneColumn",
                                returnType: typeof(bool),
                                declaringType: typeof(CustomRowRatioGrid),
                                defaultValue: false,
                                defaultBindingMode: BindingMode.OneWay);

        public bool OnlyOneColumn
        {
            get { return (bool)GetValue(OnlyOneColumnProperty); }
            set
            {
                SetValue(OnlyOneColumnProperty, value);
                // Only a true value adds a column; false leaves any existing column definitions in
                // place.
                if (value)
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                }
            }
        }
    }
}
