/*
 * Shows an element only when the bound value is an IList holding at least one item. Null, an empty
 * list, and values that are IEnumerable but not IList all collapse it. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Collections;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class VisibleIfAnyConverter : IValueConverter
    {
        public object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (!(value is IList)) return Visibility.Collapsed;
            var list = value as IList;
            if (list == null) return Visibility.Collapsed;
            else return list.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
