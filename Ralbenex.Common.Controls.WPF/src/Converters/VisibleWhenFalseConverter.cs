/*
 * Shows an element for false and collapses it for true. The unboxing cast throws for null or
 * non-boolean input, and ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class VisibleWhenFalseConverter : IValueConverter
    {
        public object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return (!(bool)value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
