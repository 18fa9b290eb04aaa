/*
 * Returns false when the bound enum value and the parameter have the same integer value, and true
 * otherwise, including when either one is null. Both must unbox to int, and ConvertBack returns
 * null.
 */
using System;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class FalseIfEqualsEnumValueConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return true;
            int plop = (int)value;
            int plopParam = (int)param;
            return !(plop == plopParam);
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
