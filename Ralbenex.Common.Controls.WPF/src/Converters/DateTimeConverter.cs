/*
 * Formats a value as date text for display and parses text back into a DateTime. Input is read
 * through ToString() and DateTime.TryParse, which use the current culture rather than the culture
 * argument.
 */
using System;
using System.Windows.Data;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or blank input shows "-". Text that does not parse is returned unchanged.
            if (value == null || string.IsNullOrWhiteSpace(value.ToString())) return "-";
            DateTime date;
            if (!DateTime.TryParse(value.ToString(), out date)) return value.ToString();

            // With no parameter the output is the short date, " à ", then the short time. A
            // parameter is used as a custom format string.
            string valueToString = parameter == null ? date.ToShortDateString() + " à " + date.ToShortTimeString() : date.ToString(parameter.ToString());
            // The default DateTime renders as 01/01/0001 in day/month or month/day cultures. That
            // date part becomes "-", and any time part stays.
            if (!string.IsNullOrEmpty(valueToString)) valueToString = valueToString.Replace("01/01/0001", "-");
            return valueToString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime date = default(DateTime);
            if (value == null) return date;
            var str = value.ToString();
            // A failed parse leaves DateTime.MinValue, which is then returned.
            DateTime.TryParse(str, out date);
            return date;
        }
    }
}
