using System;
using System.Windows;
using System.Globalization;

namespace Ralbenex.Common.Controls.WPF.Converters
{
    public class CollapseIfNotOfTypeConverter : ValueConverter
    {
        public override object Convert(object value, Type typeTarget, object param, CultureInfo culture)
        {
            if (value == null || param == null) return Visibility.Visible;
            // IsAssignableFrom matches the exact parameter type, its subclasses and
            // implemented interfaces. The parameter must be a Type.
            if (((Type)param).IsAssignableFrom(value.GetType())) return Visibility.Visible;
            else return Visibility.Collapsed;
        }

        public override object ConvertBack(object value, Type typeTarget, object param, CultureInfo culture)
        {
            return null;
        }
    }
}
