/*
 * Returns true when the value is non-null and its ToString() is not empty. So "" gives false,
 * while whitespace, 0 or false give true. ConvertBack returns null.
 */
using System;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class TrueIfNotNullConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return value != null && value.ToString() != string.Empty;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
