/*
 * Converts a boolean to itself or to its negation, using the same rule in both directions.
 * IsOpposite selects negation and starts true, so by default true becomes false and false becomes
 * true. Null or any non-boolean input yields false in both directions.
 */
using System;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class BooleanConverter : ValueConverter
    {
        public bool IsOpposite { get; set; }

        public BooleanConverter()
        {
            // Setting IsOpposite to false in XAML turns both methods into a pass-through, so a
            // round trip returns the original value.
            IsOpposite = true;
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var convertedValue = false;
            if (value is bool)
            {
                bool dValue = (bool)value;
                convertedValue = IsOpposite ? !dValue : dValue;
            }

            return convertedValue;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var convertedValue = false;
            if (value is bool)
            {
                bool dValue = (bool)value;
                convertedValue = IsOpposite ? !dValue : dValue;
            }

            return convertedValue;
        }
    }
}
