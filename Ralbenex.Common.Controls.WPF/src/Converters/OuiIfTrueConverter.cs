/*
 * Shows a boolean as the text "Oui" for true and "Non" for false. The unboxing cast throws for
 * null or non-boolean input, and ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class OuiIfTrueConverter : IValueConverter
    {
        public object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return ((bool)value != false) ? "Oui" : "Non";
        }

        public object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
