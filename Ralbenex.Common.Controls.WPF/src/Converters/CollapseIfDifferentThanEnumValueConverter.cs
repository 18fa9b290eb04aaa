/*
 * Shows an element only when the bound enum value and the converter parameter have the same
 * integer value, and collapses it otherwise. A null value or parameter leaves it Visible, and
 * ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfDifferentThanEnumValueConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Visible;
            // Both must unbox to int, so a string parameter written in XAML throws
            // InvalidCastException.
            int plop = (int)value;
            int plopParam = (int)param;
            if (plop != plopParam) return Visibility.Collapsed; else return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
