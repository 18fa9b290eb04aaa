/*
 * Shows an element only for a non-empty string. Null, "" and any non-string value collapse it. A
 * whitespace-only string counts as non-empty and stays Visible.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfNullOrEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return (value is string) ? (string.IsNullOrEmpty((value as string))) ? Visibility.Collapsed : Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
