/*
 * Joins a string sequence into one comma-separated text for display, and splits edited text back
 * into a List<string>.
 */
using System;
using System.Windows.Data;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class TextToListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var listString = value as IEnumerable<string>;
            if (listString == null) return null;
            // Example: {"a", "b"} becomes "a, b". A non-string sequence gives null.
            return string.Join(", ", listString.ToArray());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Slash, comma, period and space all separate items, and empty pieces are dropped. So
            // "a, b" returns to {"a", "b"} and "x/y.z" gives three items. Null input throws.
            return ((string)value).Split(new string[] { "/", ",", ".", " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
