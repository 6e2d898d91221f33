/*
 * Converts between decimals and text for bindings. Convert turns a decimal into its string form
 * and ConvertBack parses text into a decimal. Any other value, or text that fails to parse, passes
 * through unchanged.
 */
using System;
using Xamarin.Forms;

namespace MobileGate.Controls.FormatConverter
{
    public class DecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is decimal)
                return value.ToString();

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (decimal.TryParse(value as string, out decimal decimalValue))
                return decimalValue;

            return value;
        }
    }
}
