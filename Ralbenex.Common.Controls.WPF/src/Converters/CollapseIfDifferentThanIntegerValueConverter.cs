/*
 * Collapses an element when the value and the parameter resolve to different integers, and shows
 * it when they match. Boxed ints are used directly; anything else is parsed from ToString(), so a
 * XAML string parameter such as "3" works.
 */
using System;
using System.Windows;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfDifferentThanIntegerValueConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            int plop;
            if (value is int) plop = (int)value;
            else
            {
                // Null, or text that does not parse as an integer such as "abc", ends the check
                // early with Visible, so such input never hides the element.
                if (value == null) return Visibility.Visible;
                if (!int.TryParse(value.ToString(), out plop)) return Visibility.Visible;
            }

            int plopParam;
            if (param is int) plopParam = (int)param;
            else
            {
                if (param == null) return Visibility.Visible;
                if (!int.TryParse(param.ToString(), out plopParam)) return Visibility.Visible;
            }

            // Example: value 3 with parameter "5" gives 3 != 5 and so Collapsed; value "5" with
            // parameter 5 gives Visible.
            if (plop != plopParam) return Visibility.Collapsed; else return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
