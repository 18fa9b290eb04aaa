/*
 * Collapses an element when the bound enum value equals the parameter's integer value, and shows
 * it otherwise. A null value or parameter keeps it Visible, and ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfEqualsEnumValueConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Visible;
            // Both must unbox to int, so a string parameter throws InvalidCastException.
            int plop = (int)value;
            int plopParam = (int)param;
            if (plop == plopParam) return Visibility.Collapsed; else return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
