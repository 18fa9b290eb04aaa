/*
 * Returns true when the bound enum value's integer equals the parameter, and also when either one
 * is null. ConvertBack returns null.
 */
using System;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class TrueIfEqualsEnumValueConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return true;

            var plop = (int)value;
            // An enum parameter is unboxed, and a string is parsed with int.Parse, which throws on
            // non-numeric text such as a member name. Any other type leaves 0, so the value is
            // compared with zero.
            var plopParam = 0;
            if (param is Enum) plopParam = (int)param;
            else if (param is string) plopParam = int.Parse(param.ToString());

            return plop == plopParam;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
