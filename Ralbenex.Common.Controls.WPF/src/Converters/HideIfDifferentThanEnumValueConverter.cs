/*
 * Shows an element only when the bound enum value equals the parameter as integers. Otherwise the
 * element is Hidden, so it keeps its layout space, unlike the Collapse converters. A null value or
 * parameter also hides it.
 */
using System;
using System.Windows;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class HideIfDifferentThanEnumValueConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Hidden;
            int plop = (int)value;
            int plopParam = (int)param;
            if (plop != plopParam) return Visibility.Hidden; else return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
