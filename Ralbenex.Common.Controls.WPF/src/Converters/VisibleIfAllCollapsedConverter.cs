/*
 * Multi-binding converter that shows an element only when every bound Visibility is Collapsed.
 * Values that are not a Visibility are skipped, so an input with no Visibility values, such as all
 * UnsetValue, yields Visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Linq;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class VisibleIfAllCollapsedConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var visibilityValues = values.OfType<Visibility>().ToList();

            // Example: {Collapsed, Collapsed} gives Visible; {Collapsed, Hidden} gives Collapsed.
            return visibilityValues.All(o => o == Visibility.Collapsed) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
