/*
 * Shows an element only when the bound value is an empty IList. A non-empty list, null, and any
 * value that is not an IList collapse it. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Collections;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class VisibleIfNotAnyConverter : IValueConverter
    {
        public object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (!(value is IList)) return Visibility.Collapsed;
            var list = value as IList;
            if (list == null) return Visibility.Collapsed;
            else return list.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
