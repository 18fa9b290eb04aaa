/*
 * Multi-binding converter that shows an element only when every bound value is the boolean true.
 * ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Linq;
using System.Collections.Generic;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class VisibleIfAllTrue : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            List<bool> boolValues = values.OfType<bool>().ToList();
            // Any non-boolean value, such as null or DependencyProperty.UnsetValue while a binding
            // is unresolved, makes the counts differ and collapses the element. With zero values
            // both counts are 0 and All is true, so the result is Visible.
            if (boolValues.Count() != values.Count())
            {
                return Visibility.Collapsed;
            }

            return boolValues.All(o => o == true) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
